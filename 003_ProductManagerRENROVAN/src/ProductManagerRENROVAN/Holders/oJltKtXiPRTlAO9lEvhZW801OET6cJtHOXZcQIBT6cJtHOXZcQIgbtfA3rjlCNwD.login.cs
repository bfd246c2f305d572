namespace ProductManagerRENROVAN
{
    // The code's hidden string table; each member holds its own name. Members used by FormMain (ProductManagerRENROVAN/d.cs: GetAnyMissingProductData, LogIn) and Form1.cs.
    public static partial class oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD
    {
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
    }
}
