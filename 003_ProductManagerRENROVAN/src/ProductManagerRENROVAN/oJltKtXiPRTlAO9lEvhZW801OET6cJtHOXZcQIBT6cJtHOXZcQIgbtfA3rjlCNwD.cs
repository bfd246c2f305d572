/*
 * Supplies fixed text as public string constants, each value spelled exactly like its identifier,
 * in three blocks of 10, 27 and 30 members. Because they are const, the C# compiler copies each
 * value into the code that reads it, so a change here reaches another assembly only after that
 * assembly is rebuilt. The members do not refer to one another, there is no shared state and there
 * is no call order to keep.
 */
namespace ProductManagerRENROVAN
{
    // The code's hidden string table; each member holds its own name. Members used by FormMain.
    public static class oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD
    {
        /// <summary>
        /// First block, ten members, in ordinal order of their names (capital letters before lower
        /// case), so a new member goes where that order puts it. Each literal must stay equal to
        /// its identifier character for character. A rename that changes only the name leaves the
        /// old text in the string, and the two then no longer match.
        /// </summary>
        public const string Bnx3YBS7nOKBEF6S8iOc8QysUIF6S8iOc8QysU_tbrVOBULcag6AoY8BFnJL97YA = "Bnx3YBS7nOKBEF6S8iOc8QysUIF6S8iOc8QysU_tbrVOBULcag6AoY8BFnJL97YA";
        public const string IUWzWpjHDNLT_IUWzWpjHDNLTIqK0KldZ4PMT5_mHgPtDj5oZhOAmHgPtDj5oZhA = "IUWzWpjHDNLT_IUWzWpjHDNLTIqK0KldZ4PMT5_mHgPtDj5oZhOAmHgPtDj5oZhA";
        public const string S7BlCANIxYF1BW4pS1DCIa6xwIW4pS1DCIa6xw_dZL9mAv5AibbAZtyrdcm6OHdA = "S7BlCANIxYF1BW4pS1DCIa6xwIW4pS1DCIa6xw_dZL9mAv5AibbAZtyrdcm6OHdA";
        public const string TR7OuMtNZePjHNmnUvavNwDQAINmnUvavNwDQA_pEIo1M0BpolHAtavWVxWCRNTA = "TR7OuMtNZePjHNmnUvavNwDQAINmnUvavNwDQA_pEIo1M0BpolHAtavWVxWCRNTA";
        public const string Ztyrdcm6OHdWCfMVCePVJcsv8IkiqHQSgJyT4S_kiqHQSgJyT4SAP9fdIPR6n2jA = "Ztyrdcm6OHdWCfMVCePVJcsv8IkiqHQSgJyT4S_kiqHQSgJyT4SAP9fdIPR6n2jA";
        public const string c8T0b9ZMdVWXGc8T0b9ZMdVWXIcAOMWyY9PT39_hxd2LaMBL1q3Ahxd2LaMBL1qA = "c8T0b9ZMdVWXGc8T0b9ZMdVWXIcAOMWyY9PT39_hxd2LaMBL1q3Ahxd2LaMBL1qA";
        public const string hWhJ7AG7NdRzDhWhJ7AG7NdRzIsyo1sQzKBDSe_wJYkjOoKbQmYAwJYkjOoKbQmA = "hWhJ7AG7NdRzDhWhJ7AG7NdRzIsyo1sQzKBDSe_wJYkjOoKbQmYAwJYkjOoKbQmA";
        public const string oY8BFnJL97Y1FOOiXyaw8M6yhIULJco9r9mJ9b_ULJco9r9mJ9bAgCZwSbOMxIeA = "oY8BFnJL97Y1FOOiXyaw8M6yhIULJco9r9mJ9b_ULJco9r9mJ9bAgCZwSbOMxIeA";
        public const string rBkLxLyDqkb2JrBkLxLyDqkb2ILfmh784PfK9J_RSbNOkTP6tvcARSbNOkTP6tvA = "rBkLxLyDqkb2JrBkLxLyDqkb2ILfmh784PfK9J_RSbNOkTP6tvcARSbNOkTP6tvA";
        public const string tavWVxWCRNTaIn1SEclbO7ytDICNtvSLPOYZF6_CNtvSLPOYZF6AwqcGQ7qCk8YA = "tavWVxWCRNTaIn1SEclbO7ytDICNtvSLPOYZF6_CNtvSLPOYZF6AwqcGQ7qCk8YA";

        /// <summary>
        /// Second block, 27 members, also in ordinal name order. Identifiers in one class are
        /// unique and each value equals its identifier, so no two constants here share a value.
        /// They can therefore serve together as case labels of one switch on a string without a
        /// duplicate-label error.
        /// </summary>
        public const string EjnRBZYHZ4hjKJ1E608iHDgYACJ1E608iHDgYACpXdTlaOUPGxGAlTOYc8DUoq9A = "EjnRBZYHZ4hjKJ1E608iHDgYACJ1E608iHDgYACpXdTlaOUPGxGAlTOYc8DUoq9A";
        public const string MOlLrCdPr4hzGMOlLrCdPr4hzCnGGhOzeEu3GeCiCuNYboEXFxYAiCuNYboEXFxA = "MOlLrCdPr4hzGMOlLrCdPr4hzCnGGhOzeEu3GeCiCuNYboEXFxYAiCuNYboEXFxA";
        public const string OMNlZkzWnLmFBiiySjKpWNXT8DiiySjKpWNXT8Ct9X9O6RKBWsQAxWorEKcKb4GA = "OMNlZkzWnLmFBiiySjKpWNXT8DiiySjKpWNXT8Ct9X9O6RKBWsQAxWorEKcKb4GA";
        public const string P7j94eP9UVSLCkTnXoRhM5UrTCgwZbf0WMW2GtCgwZbf0WMW2GtAZPwwbRl9ifXA = "P7j94eP9UVSLCkTnXoRhM5UrTCgwZbf0WMW2GtCgwZbf0WMW2GtAZPwwbRl9ifXA";
        public const string Q6WJc6sL9RwCDQ6WJc6sL9RwCDPbz2VXTYM0WqCUY0kK6YYmci7AUY0kK6YYmciA = "Q6WJc6sL9RwCDQ6WJc6sL9RwCDPbz2VXTYM0WqCUY0kK6YYmci7AUY0kK6YYmciA";
        public const string RiXPPIUGy1HSHg1o5FtIGcDwkBg1o5FtIGcDwkCrWgSyhx3OCdNAvTgXoHr4MOcA = "RiXPPIUGy1HSHg1o5FtIGcDwkBg1o5FtIGcDwkCrWgSyhx3OCdNAvTgXoHr4MOcA";
        public const string SBrWs3VP6BRnIifeFDUncJnTRDeciv33wcjMmKCeciv33wcjMmKAbTQHQr8RuxKA = "SBrWs3VP6BRnIifeFDUncJnTRDeciv33wcjMmKCeciv33wcjMmKAbTQHQr8RuxKA";
        public const string VomDxygFvc40IjIkZ4nbSkbigCQdcFSNlS18RbCQdcFSNlS18RbAg5tbf9KGElAA = "VomDxygFvc40IjIkZ4nbSkbigCQdcFSNlS18RbCQdcFSNlS18RbAg5tbf9KGElAA";
        public const string W3R5ZOHR2EcBHaAvQOb6RSRdUCaAvQOb6RSRdUCZVa7rOqFfPw6AVomDxygFvc4A = "W3R5ZOHR2EcBHaAvQOb6RSRdUCaAvQOb6RSRdUCZVa7rOqFfPw6AVomDxygFvc4A";
        public const string Y3iz7ZfVOBq2_Y3iz7ZfVOBq2DgZDKrLSJc9RJClsrPiwHJyMQcAlsrPiwHJyMQA = "Y3iz7ZfVOBq2_Y3iz7ZfVOBq2DgZDKrLSJc9RJClsrPiwHJyMQcAlsrPiwHJyMQA";
        public const string aRqfjWoFBsMEGaRqfjWoFBsMEBftMzYIT2NURsCjEy3hWd3n2iBAjEy3hWd3n2iA = "aRqfjWoFBsMEGaRqfjWoFBsMEBftMzYIT2NURsCjEy3hWd3n2iBAjEy3hWd3n2iA";
        public const string dlO0l0uBsEcTDdlO0l0uBsEcTCXDtMLpBNhoB5CSZ62BPAN4OwOASZ62BPAN4OwA = "dlO0l0uBsEcTDdlO0l0uBsEcTCXDtMLpBNhoB5CSZ62BPAN4OwOASZ62BPAN4OwA";
        public const string fOp4vuYMxCqOEbLB8uWNMdmAhDbLB8uWNMdmAhCdCgW0IsZPMQKAi8LBWWwZLwLA = "fOp4vuYMxCqOEbLB8uWNMdmAhDbLB8uWNMdmAhCdCgW0IsZPMQKAi8LBWWwZLwLA";
        public const string gVVqTTPJ7eXoLUxACQFq6KEwTBOIeGxTx7koBMCOIeGxTx7koBMAom8d7F3KvPcA = "gVVqTTPJ7eXoLUxACQFq6KEwTBOIeGxTx7koBMCOIeGxTx7koBMAom8d7F3KvPcA";
        public const string hLhl1U05ltMyKdhKRV3W6pUrGBdhKRV3W6pUrGCc8X9craJe2iXAgVVqTTPJ7eXA = "hLhl1U05ltMyKdhKRV3W6pUrGBdhKRV3W6pUrGCc8X9craJe2iXAgVVqTTPJ7eXA";
        public const string i8LBWWwZLwLFFSAXYbI1NZYTtDAxVcStVNw6hBCAxVcStVNw6hBAqRAxoicap5FA = "i8LBWWwZLwLFFSAXYbI1NZYTtDAxVcStVNw6hBCAxVcStVNw6hBAqRAxoicap5FA";
        public const string kRSgVN9GeKmXJkRSgVN9GeKmXCwuwAm9tTpvL9CyE34umjTlWs3AyE34umjTlWsA = "kRSgVN9GeKmXJkRSgVN9GeKmXCwuwAm9tTpvL9CyE34umjTlWs3AyE34umjTlWsA";
        public const string lTOYc8DUoq9ZLTKTsfxwIxSdCCXGYaoYnIaAW6CXGYaoYnIaAW6Ac72IHLUVAT4A = "lTOYc8DUoq9ZLTKTsfxwIxSdCCXGYaoYnIaAW6CXGYaoYnIaAW6Ac72IHLUVAT4A";
        public const string m0kOuDkBHzX1EqMHUmPaChaiwCqMHUmPaChaiwCjpaoVDhOs9rbAn9SWforOikAA = "m0kOuDkBHzX1EqMHUmPaChaiwCqMHUmPaChaiwCjpaoVDhOs9rbAn9SWforOikAA";
        public const string n9SWforOikAVFzePEScEDWKn7CvbbvIC3DGuLRCvbbvIC3DGuLRAHT5GxTnPUWSA = "n9SWforOikAVFzePEScEDWKn7CvbbvIC3DGuLRCvbbvIC3DGuLRAHT5GxTnPUWSA";
        public const string p30yLgM5P6SmJp30yLgM5P6SmBNYpKtUtI8j0RCTs9Ov3uIZInKATs9Ov3uIZInA = "p30yLgM5P6SmJp30yLgM5P6SmBNYpKtUtI8j0RCTs9Ov3uIZInKATs9Ov3uIZInA";
        public const string t5QINqTKfyXJ_t5QINqTKfyXJCmaJ1jfe7Ta5aCBXxjZET8J8rrABXxjZET8J8rA = "t5QINqTKfyXJ_t5QINqTKfyXJCmaJ1jfe7Ta5aCBXxjZET8J8rrABXxjZET8J8rA";
        public const string umf0yHRaRHxkGumf0yHRaRHxkDoE9N64pO7GbNCDao2PIzOYTdHADao2PIzOYTdA = "umf0yHRaRHxkGumf0yHRaRHxkDoE9N64pO7GbNCDao2PIzOYTdHADao2PIzOYTdA";
        public const string v1KPi45bkSvvHqNxUYhSbq04DDqNxUYhSbq04DCMqUpjUfPfcjUASBrWs3VP6BRA = "v1KPi45bkSvvHqNxUYhSbq04DDqNxUYhSbq04DCMqUpjUfPfcjUASBrWs3VP6BRA";
        public const string vTgXoHr4MOcHIpJprR3OHaNxvBEGWZbHaHxa5DCEGWZbHaHxa5DAu6zIW4X4oZhA = "vTgXoHr4MOcHIpJprR3OHaNxvBEGWZbHaHxa5DCEGWZbHaHxa5DAu6zIW4X4oZhA";
        public const string wNU3i1QLX7SWBsKs7qFxLuKnPCsKs7qFxLuKnPCKBdVF168rJn2AP7j94eP9UVSA = "wNU3i1QLX7SWBsKs7qFxLuKnPCsKs7qFxLuKnPCKBdVF168rJn2AP7j94eP9UVSA";
        public const string xWorEKcKb4G4CCyhCx7VXnhYMDGJfHQjKXQGcfCGJfHQjKXQGcfAsnqdTXvLcq9A = "xWorEKcKb4G4CCyhCx7VXnhYMDGJfHQjKXQGcfCGJfHQjKXQGcfAsnqdTXvLcq9A";

        /// <summary>
        /// Third block, 30 members. Comparing a string with these values through == or
        /// string.Equals without options is ordinal and case-sensitive. A text that differs from a
        /// member only in letter case does not match it.
        /// </summary>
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
        public const string hkDc3tknCKbHJhkDc3tknCKbHAsCeKQhXbOJyvCxYM0eHibQW6DAxYM0eHibQW6A = "hkDc3tknCKbHJhkDc3tknCKbHAsCeKQhXbOJyvCxYM0eHibQW6DAxYM0eHibQW6A";
        public const string BAVMd3OnzVgUKFLXSnHEQb3TmAFLXSnHEQb3TmCto1nK3xcNf1PAo8hU9gnTNEQA = "BAVMd3OnzVgUKFLXSnHEQb3TmAFLXSnHEQb3TmCto1nK3xcNf1PAo8hU9gnTNEQA";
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
        /// <summary>
        /// Last member. Nothing in the class counts or lists its members, so adding one needs only
        /// a new const line whose value equals its name.
        /// </summary>
        public const string yhmOq97U47uGBwAa3ilOUUjDZAwAa3ilOUUjDZCHVvRZZhghJaCALRRVj8XgttZA = "yhmOq97U47uGBwAa3ilOUUjDZAwAa3ilOUUjDZCHVvRZZhghJaCALRRVj8XgttZA";
    }
}
