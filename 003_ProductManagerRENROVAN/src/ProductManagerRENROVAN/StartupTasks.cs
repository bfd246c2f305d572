namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Start-up work that FormMain's Load runs first: the registration check, which sets
    /// FormMain.FormText (the window title) and CurrentUser.
    /// </summary>
    public static class StartupTasks
    {
        public static void Run()
        {
            LicenseChecker.CheckRegistration();
        }
    }
}
