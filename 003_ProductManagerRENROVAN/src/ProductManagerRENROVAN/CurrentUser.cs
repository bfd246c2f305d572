namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Registration state of the user, set by LicenseChecker.CheckRegistration. The name and
    /// e-mail are kept in Legacy.UserName and Legacy.UserEmail.
    /// </summary>
    public static class CurrentUser
    {
        public static bool IsRegistered;
    }
}
