using System;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    static class Program
    {

        #region Console:
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // A named mutex keeps a single instance running; it is held until Application.Run
            // returns and the using block disposes it.
            using (System.Threading.Mutex mutex = new System.Threading.Mutex(false, MutexName))
            {
                // A zero timeout makes the check fail at once when another instance holds the
                // mutex.
                if (!mutex.WaitOne(0, false))
                {
                    MessageBox.Show("Another instance of this program is already running", FormMain.ApplicationTitle);
                    return;
                }
                GC.Collect();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
            }
        }
        #endregion

        private static string MutexName = "c0a76b5a-1hab-45c5-b9z9-d694faa6etc3";

        /// <summary>
        /// Message shown when the store cannot be reached (FormMain: history download, login check).
        /// </summary>
        public static string NoInternetMessage = "No internet connection.";
    }

}
