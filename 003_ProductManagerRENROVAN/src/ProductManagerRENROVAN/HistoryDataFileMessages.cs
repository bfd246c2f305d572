namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Answers of History.CreateHistorySnapshot that FormMain (FormMain.ToolsAndOptions.cs) tells the user about.
    /// </summary>
    class HistoryDataFileMessages
    {
        // The newest snapshot already holds the same rows, so no file was written.
        public const string SnapshotEquals = "identical_history_file_exists";
        // A snapshot was already made today (History gives no such answer; it writes one per call).
        public const string SnapshotFileAlreadyMade = "snapshot_file_already_made";
    }
}
