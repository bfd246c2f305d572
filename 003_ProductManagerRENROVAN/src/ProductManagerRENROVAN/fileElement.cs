using System.Collections.Generic;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Buffers that prodLib reads and fills: the row being edited (same column order as ProdLib:
    /// ProductId, ProductName, OrderDate, OrderNumber, DimReady, LicenseType, Bundle; for ProdGrp
    /// GroupId, GroupName, Tags, Comments, Unused) and the row sets of the tables.
    /// </summary>
    public static class fileElement
    {
        public static string editId;
        public static string editName;
        public static string editField2;
        public static string editField3;
        public static string editField4;
        public static string editField5;
        public static string editField6;
        public static string editMembers;

        /// <summary>
        /// The loaded product rows with all ten history fields (Main's ten columns): Legacy.ProductTable.
        /// </summary>
        public static string[][] productInfo
        {
            get { return Legacy.ProductTable; }
            set { Legacy.ProductTable = value; }
        }

        public static int propNum;
        public static string[][] productInfoLibrary;
        public static string[][] productInfo2;
        public static string[][] plibInfo;
        public static IEnumerable<string> removal;
    }
}
