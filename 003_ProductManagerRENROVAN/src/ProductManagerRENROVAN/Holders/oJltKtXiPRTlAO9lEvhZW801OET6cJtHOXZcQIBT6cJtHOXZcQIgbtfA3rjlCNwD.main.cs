namespace ProductManagerRENROVAN
{
    // The code's hidden string table; each member holds its own name. Members used by FormMain (ProductManagerRENROVAN/d.4.cs).
    public static partial class oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD
    {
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
    }
}
