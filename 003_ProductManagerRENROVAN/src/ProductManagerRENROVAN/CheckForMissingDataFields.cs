using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    class CheckForMissingDataFields
    {
        public static bool HasMissingData()
        {
            // A fresh list on every call, so entries from an earlier check never linger.
            Info.IncompleteProducts = new List<string>();
            for (int i = 0; i < Info.Products.Length; i++)
            {
                // Only columns 2 to 6 count as required; 0 and 1 are copied into the entry but
                // never checked.
                if (Info.Products[i][2] == "" ||
                    Info.Products[i][3] == "" ||
                    Info.Products[i][4] == "" ||
                    Info.Products[i][5] == "" ||
                    Info.Products[i][6] == "")
                {
                    // Each entry is seven fields wrapped in double quotes and joined by commas;
                    // quotes inside a value are not escaped.
                    Info.IncompleteProducts.Add("\"" +
                        Info.Products[i][0] + "\",\"" +
                        Info.Products[i][1] + "\",\"" +
                        Info.Products[i][2] + "\",\"" +
                        Info.Products[i][3] + "\",\"" +
                        Info.Products[i][4] + "\",\"" +
                        Info.Products[i][5] + "\",\"" +
                        Info.Products[i][6] + "\""
                    );
                }


            }

            // Both branches store the same count, so zero is recorded when nothing is missing.
            if (Info.IncompleteProducts.Count > 0)
            {
                Info.ProductsWithIncompleteData = Info.IncompleteProducts.Count;
                return true;
            }
            Info.ProductsWithIncompleteData = Info.IncompleteProducts.Count;
            return false;
        }
    }
}
