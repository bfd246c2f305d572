namespace ProductManagerRENROVAN
{
    /// <summary>
    /// The download list split for FormCopyInstallFiles: [i][0] product id, [i][1] name.
    /// </summary>
    public static class ProductManager
    {
        public static string[][] distributionInfo;
    }
}
