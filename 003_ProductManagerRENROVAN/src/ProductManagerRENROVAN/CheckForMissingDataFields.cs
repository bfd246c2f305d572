using System;
using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    class CheckForMissingDataFields
    {
        /// <summary>
        /// Puts the library data that Download Product Data saved in ProdLib (order date, order number,
        /// DIM ready, licence, bundle: its columns 2 to 6, under the same padded id) into columns 2 to 6
        /// of each loaded row, then counts the rows still incomplete.
        /// </summary>
        public static bool UpdateProductTable()
        {
            foreach (string[] row in Legacy.ProductTable)
            {
                string[] library = prodLib.ReadSingleProdLib(row[0], -1).Split(new[] { "\",\"" }, StringSplitOptions.None);
                if (library.Length == 7)
                {
                    Array.Copy(library, 2, row, 2, 5);
                }
            }
            return HasMissingData();
        }

        public static bool HasMissingData()
        {
            // A fresh list on every call, so entries from an earlier check never linger.
            Globals.productsWithMissingData = new List<string>();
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
                    Globals.productsWithMissingData.Add("\"" +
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
            if (Globals.productsWithMissingData.Count > 0)
            {
                Legacy.ProductsWithIncompleteData = Globals.productsWithMissingData.Count;
                return true;
            }
            Legacy.ProductsWithIncompleteData = Globals.productsWithMissingData.Count;
            return false;
        }
    }
}
