namespace ProductManagerRENROVAN
{
    /// <summary>
    /// The current run of FormMain.GetHistoryData: StringTable.ActionFullHistory or StringTable.ActionCompleteLibrary.
    /// </summary>
    public static class ProgramState
    {
        public static string Action;
    }
}
