namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Search-box marker (FormMain.btnSearch_Click).
    /// </summary>
    public static class Helpers
    {
        public static class Cached
        {
            // Word of a name search after which the words are handed to Search as the AND words; a "+" also checks the AND mode.
            public const string RENROVANAutoOriginFormat = "+";
        }
    }
}
