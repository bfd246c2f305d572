using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Holder of the promotion SKUs that the main window's "promo SKU list" button puts into the
    /// search box.
    /// </summary>
    static class CImportAll
    {
        public static List<string> PromotionSkus;    // promotion SKUs, leading zeros allowed
    }
}
