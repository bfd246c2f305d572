/*
 * Calls the tray program's main form handlers by name: buttons, timer, tray icon and closing. The
 * first test follows a script file through activation, two timer ticks and stopping, and counts
 * its runs in a marker file. The second hides the form and brings it back through the tray icon
 * and the close handler.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using LocateProductNetworkDs;
using Xunit;
using static Tests.Reflect;

namespace Tests
{
    // The tray program's watch-and-run and its tray icon, driven through its own handlers.
    public class LocateProductNetworkDsTests
    {
        [Fact]
        public void ActivateDeletesStaleFileRunsANewerFileOnceAndStops()
        {
            // The watched file sits beside the program and exists before activation, so the test
            // can see activation delete it.
            string script = Path.Combine(Application.StartupPath, "locate product.dsa");
            // A unique temp file; each run of the script appends one line to it.
            string marker = Path.Combine(Path.GetTempPath(), "n1-" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(script, "stale");
            using (var form = new FormMain())
            {
                Call(form, "ButtonActivateStop_Click");
                Assert.False(File.Exists(script));
                Assert.True(Get<System.Windows.Forms.Timer>(form, "timer").Enabled);

                // An executable stands in for the file association that starts RENROVAN Studio.
                File.WriteAllText(script, "#!/bin/sh\necho run >> '" + marker + "'\n");
                // chmod and the shebang make the file run as a shell script, so this test needs a
                // Unix-like system.
                Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
                // Two ticks on an unchanged file must start it only once.
                Call(form, "Timer_Tick");
                Call(form, "Timer_Tick");
                // Waits up to five seconds (50 × 100 ms) for the first run, then 300 ms more so
                // that a second run would have had time to write.
                for (int i = 0; i < 50 && !File.Exists(marker); i++) Thread.Sleep(100);
                Thread.Sleep(300);
                Assert.Equal(new[] { "run" }, File.ReadAllLines(marker));

                Call(form, "ButtonActivateStop_Click");
                Assert.False(Get<System.Windows.Forms.Timer>(form, "timer").Enabled);
                Assert.Equal("Activate", Get<Button>(form, "buttonActivateStop").Text);
            }
            File.Delete(marker);
            File.Delete(script);
        }

        [Fact]
        public void HideAndCloseGoToTrayAndTheIconRestores()
        {
            using (var form = new FormMain())
            {
                form.Show();
                Call(form, "ButtonHide_Click");
                Assert.False(form.Visible);
                Call(form, "NotifyIcon_Click");
                Assert.True(form.Visible);

                var closing = new FormClosingEventArgs(CloseReason.UserClosing, false);
                Call(form, "FormMain_FormClosing", closing);
                // A close by the user is cancelled, and the form is hidden instead.
                Assert.True(closing.Cancel);
                Assert.False(form.Visible);
            }
        }
    }
}
