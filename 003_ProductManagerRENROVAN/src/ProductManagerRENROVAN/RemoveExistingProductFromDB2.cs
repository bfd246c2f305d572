namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Puts the scraped library item (ProductData) into the library table in place of any row
    /// with the same SKU; GetRenrovanLibraryPageData calls it after saving a library page.
    /// </summary>
    class RemoveExistingProductFromDB2
    {
        public static void RemoveExistingProductFromDB2_Run()
        {
            fileElement.editId = ProductData.ProductItemSku;
            fileElement.editName = ProductData.ProductItemRenrovanProductName;
            fileElement.editField2 = ProductData.ProductItemDateEntitlementExpires;
            fileElement.editField3 = ProductData.ProductItemVersionNr;
            fileElement.editField4 = ProductData.ProductItemLicenseType;
            fileElement.editField5 = ProductData.ProductItemLicenseTypeHumanReadable;
            fileElement.editField6 = ProductData.ProductItemIsBundleLicense;
            // REPLACE INTO removes the existing row of this SKU and inserts the new one.
            prodLib.replaceProductInLib();
        }
    }
}
