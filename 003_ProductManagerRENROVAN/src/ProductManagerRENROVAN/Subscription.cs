namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Subscription state read by FormMain's Load: true ends the program. The code names no
    /// expiry date, so nothing here sets it.
    /// </summary>
    public static class Subscription
    {
        public static bool Ended;
    }
}
