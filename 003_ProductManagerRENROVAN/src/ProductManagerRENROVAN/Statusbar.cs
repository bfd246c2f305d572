using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    /// <summary>
    /// Status line of the restore jobs (RestoreData.cs). The form that runs them (FormManageProductData)
    /// hands in its progress label; the restores may run on its background worker, so the text is
    /// set through Invoke.
    /// </summary>
    static class Statusbar
    {
        public static Label StatusLabel;

        public static void StatusbarClear() { Show(""); }
        public static void StatusbarBackupDataLoaded() { Show("Backup data loaded..."); }
        public static void StatusbarBackupDataStructured() { Show("Backup data structured..."); }
        public static void StatusbarHistoryDataLoaded() { Show("History data loaded..."); }
        public static void StatusbarHistoryDataStructured() { Show("History data structured..."); }
        public static void StatusbarRestoreDone() { Show("Restore done!"); }

        private static void Show(string text)
        {
            StatusLabel.Invoke(new MethodInvoker(delegate { StatusLabel.Text = text; }));
        }
    }
}
