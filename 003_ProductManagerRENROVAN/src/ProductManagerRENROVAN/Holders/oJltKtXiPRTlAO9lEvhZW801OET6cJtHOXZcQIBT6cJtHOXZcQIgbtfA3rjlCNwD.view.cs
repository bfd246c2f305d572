namespace ProductManagerRENROVAN
{
    // The code's hidden string table; each member holds its own name. Members used by FormMain (ProductManagerRENROVAN/d.3.cs).
    public static partial class oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD
    {
        public const string D2e4n6v0mQBIEHANndjl1AMxCBHANndjl1AMxCCrUU6eWWECxXqAnoYCQ5gEcYhA = "D2e4n6v0mQBIEHANndjl1AMxCBHANndjl1AMxCCrUU6eWWECxXqAnoYCQ5gEcYhA";
        public const string I4wHRjQYRUg7GI4wHRjQYRUg7AqZZApWIke3tOCmWniy56lxf1hAmWniy56lxf1A = "I4wHRjQYRUg7GI4wHRjQYRUg7AqZZApWIke3tOCmWniy56lxf1hAmWniy56lxf1A";
        public const string KktAX849fnCZ_KktAX849fnCZBoDPLaZoyqNcCCkYv1P8fzkxY5AkYv1P8fzkxYA = "KktAX849fnCZ_KktAX849fnCZBoDPLaZoyqNcCCkYv1P8fzkxY5AkYv1P8fzkxYA";
        public const string LRRVj8XgttZ5CQIuqNZkViV7lAjF5YE8uV32t1CjF5YE8uV32t1AV5lGxwBhG1UA = "LRRVj8XgttZ5CQIuqNZkViV7lAjF5YE8uV32t1CjF5YE8uV32t1AV5lGxwBhG1UA";
        public const string NUaphCvvhCvYImxvBaz86V9dB_hHPGkbN6HMbUChHPGkbN6HMbUAXmtcMNjvULxA = "NUaphCvvhCvYImxvBaz86V9dB_hHPGkbN6HMbUChHPGkbN6HMbUAXmtcMNjvULxA";
        public const string SMj16WqZlFlKHXJd6P5hZ0oNEAXJd6P5hZ0oNECd9sThualDPPsAZ6U8YVlmdzjA = "SMj16WqZlFlKHXJd6P5hZ0oNEAXJd6P5hZ0oNECd9sThualDPPsAZ6U8YVlmdzjA";
        public const string T1g3zFR0mLbABNzgmqTb0ovYI_NzgmqTb0ovYICpTp5PFWpdX6ZAuQXBaqKq84sA = "T1g3zFR0mLbABNzgmqTb0ovYI_NzgmqTb0ovYICpTp5PFWpdX6ZAuQXBaqKq84sA";
        public const string U0aNqwcBYY5lBYLmTzYnBE6s2BYLmTzYnBE6s2CbpjQ5LJzR5SJAX9dVRY8ApImA = "U0aNqwcBYY5lBYLmTzYnBE6s2BYLmTzYnBE6s2CbpjQ5LJzR5SJAX9dVRY8ApImA";
        public const string X9dVRY8ApImcChesDgLsCwHnFBmbTuWwiCZTR8CmbTuWwiCZTR8ATSwFkkZA0SrA = "X9dVRY8ApImcChesDgLsCwHnFBmbTuWwiCZTR8CmbTuWwiCZTR8ATSwFkkZA0SrA";
        public const string Z6U8YVlmdzj9IgbxVjILaobIRAkv2asVBam9vkCkv2asVBam9vkAPOQuDItma8eA = "Z6U8YVlmdzj9IgbxVjILaobIRAkv2asVBam9vkCkv2asVBam9vkAPOQuDItma8eA";
        public const string a2GxQY0igElcDa2GxQY0igElcAaXbITKlWrDoFCWrPNcYaWjPP8AWrPNcYaWjPPA = "a2GxQY0igElcDa2GxQY0igElcAaXbITKlWrDoFCWrPNcYaWjPP8AWrPNcYaWjPPA";
        public const string b46ICbYwsY60Jb46ICbYwsY60_Yak0wNj7tXhgCUWGjnys7W4TaAUWGjnys7W4TA = "b46ICbYwsY60Jb46ICbYwsY60_Yak0wNj7tXhgCUWGjnys7W4TaAUWGjnys7W4TA";
        public const string cNzJg3HAPaWo_cNzJg3HAPaWo_dEWfRryo99vTChBpLGTqpalCMAhBpLGTqpalCA = "cNzJg3HAPaWo_cNzJg3HAPaWo_dEWfRryo99vTChBpLGTqpalCMAhBpLGTqpalCA";
        public const string eSeWw0V3TKxOFWI8r9ocs6vY1_RFnYAPStXWhwCRFnYAPStXWhwAn5IHkCo4j5sA = "eSeWw0V3TKxOFWI8r9ocs6vY1_RFnYAPStXWhwCRFnYAPStXWhwAn5IHkCo4j5sA";
        public const string iKSjVLhiXOpQEngaPKvqjFaI4AngaPKvqjFaI4CA747vkFXSZVLAkUkptJ3Xq7eA = "iKSjVLhiXOpQEngaPKvqjFaI4AngaPKvqjFaI4CA747vkFXSZVLAkUkptJ3Xq7eA";
        public const string jO3KtKj0P0H4DjO3KtKj0P0H4BuFngC6MDddXLCyCDM1KCDyCdeAyCDM1KCDyCdA = "jO3KtKj0P0H4DjO3KtKj0P0H4BuFngC6MDddXLCyCDM1KCDyCdeAyCDM1KCDyCdA";
        public const string jhYPeRsrYbWYEe0U4U0wsv9dS_e0U4U0wsv9dSCaVTSnR23qmC4AeSeWw0V3TKxA = "jhYPeRsrYbWYEe0U4U0wsv9dS_e0U4U0wsv9dSCaVTSnR23qmC4AeSeWw0V3TKxA";
        public const string kNb2UnDw3h0DKoJR7eM1xTGQX_oJR7eM1xTGQXChBRUU9m8grM9Am6b9JNc8uSqA = "kNb2UnDw3h0DKoJR7eM1xTGQX_oJR7eM1xTGQXChBRUU9m8grM9Am6b9JNc8uSqA";
        public const string kUkptJ3Xq7eeFvwF906QjwkDHAzHtFWKekYJyCCzHtFWKekYJyCAElObb6eY1tZA = "kUkptJ3Xq7eeFvwF906QjwkDHAzHtFWKekYJyCCzHtFWKekYJyCAElObb6eY1tZA";
        public const string m6b9JNc8uSq3Lxc5Ww9gxj1ij_xvkbsmpy2cWACxvkbsmpy2cWAAGPFvTZG9FCwA = "m6b9JNc8uSq3Lxc5Ww9gxj1ij_xvkbsmpy2cWACxvkbsmpy2cWAAGPFvTZG9FCwA";
        public const string noYCQ5gEcYh7FRH2YIXR1Q7sOBWdhE85F2nj0hCWdhE85F2nj0hAe4CasuyFbImA = "noYCQ5gEcYh7FRH2YIXR1Q7sOBWdhE85F2nj0hCWdhE85F2nj0hAe4CasuyFbImA";
        public const string o8hU9gnTNEQJLOdCCtUUQbpNyAUaqtk2eoyPqGCUaqtk2eoyPqGAgRLEXUTAQAjA = "o8hU9gnTNEQJLOdCCtUUQbpNyAUaqtk2eoyPqGCUaqtk2eoyPqGAgRLEXUTAQAjA";
        public const string pOtdoMUTtNp3_pOtdoMUTtNp3AiscyH9nfsykjCnCk16MxfVZVAAnCk16MxfVZVA = "pOtdoMUTtNp3_pOtdoMUTtNp3AiscyH9nfsykjCnCk16MxfVZVAAnCk16MxfVZVA";
        public const string r2wxaPz4rh0VGr2wxaPz4rh0V_kYTJhD5tgHm7CorsNpQRu5qNRAorsNpQRu5qNA = "r2wxaPz4rh0VGr2wxaPz4rh0V_kYTJhD5tgHm7CorsNpQRu5qNRAorsNpQRu5qNA";
        public const string rP9ewEYreSRLDrP9ewEYreSRL_Lshz21Z2SPqTCRDJ2UeO2KTHtARDJ2UeO2KTHA = "rP9ewEYreSRLDrP9ewEYreSRL_Lshz21Z2SPqTCRDJ2UeO2KTHtARDJ2UeO2KTHA";
        public const string uQXBaqKq84srCnGyXXev1L3TW_CcADNEt1lGmPCCcADNEt1lGmPAv3qas1AqwFQA = "uQXBaqKq84srCnGyXXev1L3TW_CcADNEt1lGmPCCcADNEt1lGmPAv3qas1AqwFQA";
        public const string yLdkGcg5ISR3HugjP5CV5i0jy_ugjP5CV5i0jyCI8m8pcmutAHeANUaphCvvhCvA = "yLdkGcg5ISR3HugjP5CV5i0jy_ugjP5CV5i0jyCI8m8pcmutAHeANUaphCvvhCvA";
        public const string yhmOq97U47uGBwAa3ilOUUjDZAwAa3ilOUUjDZCHVvRZZhghJaCALRRVj8XgttZA = "yhmOq97U47uGBwAa3ilOUUjDZAwAa3ilOUUjDZCHVvRZZhghJaCALRRVj8XgttZA";
    }
}
