using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

#pragma warning disable IDE1006 // Naming Styles
namespace LocateProductNetworkDs
{
    /// <inheritdoc/>
    /// <summary>
    /// Main form.
    /// </summary>
    public partial class FormMain : Form
    {
        /// <inheritdoc/>
        /// <summary>
        /// Program title.
        /// </summary>
        public static string ProgramName = "Locate Product in RENROVAN Studio";

        // Signal to close the program.
        private bool _closeProgram;

        // File to run received from RENROVAN Studio.
        private string _fileToRun = "locate product.dsa";
        /// <summary>
        /// Both start at DateTime.MinValue, so the first file found after launch always runs. They
        /// are never reset on stop, so a file whose write time is unchanged does not run again.
        /// </summary>
        private DateTime currentFileWriteTime;
        private DateTime lastFileWriteTime;

        /// <inheritdoc/>
        /// <summary>
        /// Constructor.
        /// </summary>
        public FormMain()
        {
            InitializeComponent();
        }

        /// <inheritdoc/>
        /// <summary>
        /// When the dialog box of the program is shown, add a tray icon.
        /// </summary>
        private void FormMain_Shown(object sender, EventArgs e)
        {
            // Display the tray icon.
            notifyIcon.Visible = true;
            progressBar.Style = ProgressBarStyle.Continuous;
        }

        /// <inheritdoc/>
        /// <summary>
        /// When the icon in the tray is clicked on, restore the program.
        /// </summary>
        private void NotifyIcon_Click(object sender, EventArgs e)
        {
            Show();
            WindowState = FormWindowState.Normal;
            // Marquee shows only while polling, since SendToTray always leaves the bar static.
            if (timer.Enabled)
            {
                progressBar.Style = ProgressBarStyle.Marquee;
            }
        }

        /// <inheritdoc/>
        /// <summary>
        /// When a resize event is called.
        /// </summary>
        private void FormMain_Resize(object sender, EventArgs e)
        {
            // When minimized, don't show the taskbar button.
            if (WindowState == FormWindowState.Minimized)
            {
                // Minimizing hides the form rather than leaving a taskbar button.
                SendToTray();
            }
        }

        /// <inheritdoc/>
        /// <summary>
        /// Close program from X button.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Is X button used to close dialog box?
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // Is program close not signalled?
                if (!_closeProgram)
                {
                    // Cancel closing of program.
                    e.Cancel = true;
                    // Send to tray.
                    SendToTray();
                }
            }
        }

        /// <inheritdoc/>
        /// <summary>
        /// When the button Hide is clicked on.
        /// </summary>
        private void ButtonHide_Click(object sender, EventArgs e)
        {
            SendToTray();
        }

        /// <summary>
        /// Hiding keeps the form alive, so the timer keeps polling while it sits in the tray.
        /// </summary>
        private void SendToTray()
        {
            // Remove from taskbar.
            Hide();
            // Display the tray icon.
            notifyIcon.Visible = true;
            progressBar.Style = ProgressBarStyle.Continuous;
        }

        private void ButtonActivateStop_Click(object sender, EventArgs e)
        {
            // Delete the existing file from a previous run.
            if (File.Exists(Path.Combine(Application.StartupPath, _fileToRun)))
            {
                File.Delete(Path.Combine(Application.StartupPath, _fileToRun));
                // Blocks the UI thread for one second; timer ticks and clicks wait until it
                // returns.
                Thread.Sleep(1000);
            }
            // Get current status of program.
            if (timer.Enabled)
            {
                // Program is running, so stop the program.
                timer.Stop();
                buttonActivateStop.Text = "Activate";
                progressBar.Style = ProgressBarStyle.Continuous;
            }
            else
            {
                // Program is not running, so start the program.
                timer.Start();
                buttonActivateStop.Text = "Stop";
                progressBar.Style = ProgressBarStyle.Marquee;
            }
        }

        /// <summary>
        /// A Windows Forms timer raises this on the UI thread every 2000 ms, so ticks never overlap
        /// and may safely touch controls.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Is file present indicating RENROVAN Studio wants something to be done?
            if (File.Exists(Path.Combine(Application.StartupPath, _fileToRun)))
            {
                // The full path to the file.
                var pathToFile = Path.Combine(Application.StartupPath, _fileToRun);
                // Get timestamp of the file to be compared.
                currentFileWriteTime = File.GetLastWriteTime(pathToFile);

                // Is the file newer than the previous file?
                if (currentFileWriteTime > lastFileWriteTime)
                {
                    // Get latest file write time.
                    lastFileWriteTime = currentFileWriteTime;

                    // Any exception from Process.Start, such as no program being associated with
                    // the file type, stops polling and is shown. The write time is already
                    // recorded, so the same file is not run again after reactivation unless it is
                    // rewritten.
                    try
                    {
                        // Is the file to run present in the program folder?
                        if (File.Exists(pathToFile))
                        {
                            // Run file.
                            Process.Start(pathToFile);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Stop the program.
                        StopIfError();
                        // Display error message.
                        MessageBox.Show(ex.Message, ProgramName);
                    }
                }
            }
        }

        /// <summary>
        /// Restores the window first so the error message is seen.
        /// </summary>
        private void StopIfError()
        {
            // Restore the program from the tray.
            NotifyIcon_Click(null, null);
            // Stop the program.
            timer.Stop();
            buttonActivateStop.Text = "Start";
            progressBar.Style = ProgressBarStyle.Continuous;
        }

        private void ButtonExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Do you want to exit program?", ProgramName, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Must be set before Close, or FormClosing cancels the close and sends the form to
                // the tray.
                _closeProgram = true;
                // Close program.
                Close();
            }
        }
    }
}
#pragma warning restore IDE1006 // Naming Styles
