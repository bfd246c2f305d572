namespace ProductManagerRENROVAN
{
    public static partial class HelpLinks
    {
        // Online help page opened from the Help menu (FormMain onlineHelpToolStripMenuItem_Click).
        public static string OnlineHelpUrl = "https://www.productvendor.example/help/";
    }
}
