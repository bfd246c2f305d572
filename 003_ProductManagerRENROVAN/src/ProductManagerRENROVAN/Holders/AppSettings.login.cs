namespace ProductManagerRENROVAN
{
    public static partial class AppSettings
    {
        // Login e-mail and password as sent in the login POST (URL-encoded); set and read by LoginForm.
        public static string email;
        public static string password;
        // Set by Ctrl+click on Load Saved History: the missing-data list is rebuilt after the next download; FormMain (Form1.cs).
        public static bool PruneHistoryLogOnNextLoad;
        // Rows of the loaded history counted by LoadSavedHistory (FormMain, Form1.cs), and the text it shows when there are none.
        public static int HistoryListCount;
        public static string HistoryListCSV = "No saved history. Use Get History to download your purchase history.";
    }
}
