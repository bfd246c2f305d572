namespace ProductManagerRENROVAN
{
    /// <summary>
    /// The one record of a scraped library item: GetRenrovanLibraryPageData fills it from the
    /// library page, and the database update reads it afterwards.
    /// </summary>
    static class ProductData
    {
        public static string ProductItemSku;                        // SKU of the item
        public static string ProductItemRenrovanProductName;        // product name
        public static string ProductItemDateEntitlementExpires;     // purchase date "yyyy-MM-dd  HH:mm:ss", " - n/a -" when missing
        public static string ProductItemVersionNr;                  // order id, 9-digit padded, " - n/a -" when missing
        public static string ProductItemLicenseType;                // "yes"/"no": install manager ready
        public static string ProductItemLicenseTypeHumanReadable;   // licence codes "IA 3D ST ED"
        public static string ProductItemIsBundleLicense;            // "yes"/"no"
        public static string ProductItemRenrovanLibraryPageData;    // extracted library page HTML
    }
}
