using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    class CheckForMissingDataFields
    {
        public static bool HasMissingData()
        {
            // A fresh list on every call, so entries from an earlier check never linger.
            Globals.productsWithSomeData = new List<string>();
            for (int i = 0; i < Legacy.ProductTable.Length; i++)
            {
                // Only columns 2 to 6 count as required; 0 and 1 are copied into the entry but
                // never checked.
                if (Legacy.ProductTable[i][2] == "" ||
                    Legacy.ProductTable[i][3] == "" ||
                    Legacy.ProductTable[i][4] == "" ||
                    Legacy.ProductTable[i][5] == "" ||
                    Legacy.ProductTable[i][6] == "")
                {
                    // Each entry is seven fields wrapped in double quotes and joined by commas;
                    // quotes inside a value are not escaped.
                    Globals.productsWithSomeData.Add("\"" +
                        Legacy.ProductTable[i][0] + "\",\"" +
                        Legacy.ProductTable[i][1] + "\",\"" +
                        Legacy.ProductTable[i][2] + "\",\"" +
                        Legacy.ProductTable[i][3] + "\",\"" +
                        Legacy.ProductTable[i][4] + "\",\"" +
                        Legacy.ProductTable[i][5] + "\",\"" +
                        Legacy.ProductTable[i][6] + "\""
                    );
                }


            }

            // Both branches store the same count, so zero is recorded when nothing is missing.
            if (Globals.productsWithSomeData.Count > 0)
            {
                Legacy.ProductsWithIncompleteData = Globals.productsWithSomeData.Count;
                return true;
            }
            Legacy.ProductsWithIncompleteData = Globals.productsWithSomeData.Count;
            return false;
        }
    }
}
