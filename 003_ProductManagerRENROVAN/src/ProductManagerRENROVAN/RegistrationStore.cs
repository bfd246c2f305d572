namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Stand-in for the product's registration store, whose place and format the code does not
    /// hold. It always answers that no registration is stored, so LicenseChecker keeps the
    /// program in demo mode.
    /// </summary>
    public static class RegistrationStore
    {
        /// <summary>
        /// {name, e-mail, product code} of the stored registration, or null when there is none.
        /// </summary>
        public static string[] ReadRegistration()
        {
            return null;
        }
    }
}
