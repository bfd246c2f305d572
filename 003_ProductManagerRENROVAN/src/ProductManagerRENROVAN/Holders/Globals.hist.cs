using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    public static partial class Globals
    {
        // Products with an empty column 2..6, each row as "\"f0\",\"f1\",...,\"f6\""; filled by CheckForMissingDataFields.HasMissingData, listed by FormListProductDataFields.
        public static List<string> productsWithSomeData;
    }
}
