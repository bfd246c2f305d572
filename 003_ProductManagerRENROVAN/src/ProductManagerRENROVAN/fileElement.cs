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
        /// The loaded product rows: the same list as FormMain.ProductList.
        /// </summary>
        public static string[][] productInfo
        {
            get { return FormMain.ProductList; }
            set { FormMain.ProductList = value; }
        }

        public static int propNum;
        public static string[][] poductInfoLibrary;
        public static string[][] productInfo2;
        public static string[][] plibInfo;
        public static IEnumerable<string> removal;
    }
}
