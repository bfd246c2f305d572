/*
 * Exercises the main window by building FormMain in a temporary ProgramFolder, calling its private
 * handlers by name with Call and reading controls back with Get. Message box texts collect in
 * MessageBoxes, and its Answer property sets the reply that confirmation questions receive.
 * AppSettings values are static and outlive each form, so NewProcess resets them before a window
 * is built wherever a test relies on start-up defaults, and again after a restart. Start writes
 * the saved data folder into pms.ini, shows the form and pumps until the status label is filled.
 * Watch answers any dialog a handler opens modally.
 */
extern alias pm;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.Win32;
using pm::ProductManagerRENROVAN;
using Xunit;
using AppSettings = pm::ProductManagerRENROVAN.AppSettings;
using UpdatesForm = pm::UpdatesForm;
using static Tests.Reflect;

namespace Tests
{
    // The start-up sequence, the settings tab across a restart,
    // the update check against the store stand-in, the Misc tab and the menus, through FormMain's handlers.
    public class MainWindowTests
    {
        /// <summary>
        /// Builds the path of an ini file in the settings subfolder, e.g. Settings(folder,
        /// "pms.ini") gives &lt;folder&gt;/settings/pms.ini.
        /// </summary>
        private static string Settings(ProgramFolder folder, string file)
        {
            return Path.Combine(folder.Path, "settings", file);
        }

        /// <summary>
        /// CallerFilePath fills source with this file's compile-time path, so the stubs folder
        /// resolves as tests/../stubs whatever the working directory is.
        /// </summary>
        private static string StubsFolder([CallerFilePath] string source = "")
        {
            return Path.Combine(Path.GetDirectoryName(source), "..", "stubs");
        }

        // Handles the first dialog of type T that a job opens (its modal loop keeps this timer ticking), then closes it.
        private static Timer Watch<T>(Action<T> handle) where T : Form
        {
            // Polls every 100 ms with a Windows Forms timer, which ticks only while a message loop
            // is running.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog == null) return;
                // Stopped before handle runs, so a handler that pumps messages cannot re-enter the
                // tick and handle the same dialog a second time.
                timer.Stop();
                handle(dialog);
                // Closing ends the dialog's modal loop, which lets the handler that opened it
                // return.
                dialog.Close();
            };
            timer.Start();
            // Returned for a using block: when no T dialog ever appears, disposing the timer is
            // what stops the polling.
            return timer;
        }

        // A new process starts with the holder's defaults, which earlier tests may have changed.
        private static void NewProcess()
        {
            // Null data source and network file mean nothing loaded yet; the update flag is held
            // as text.
            AppSettings.DataSourceType = null;
            AppSettings.CheckForUpdatesOnProgramStart = "False";
            AppSettings.NetworkLibraryFile = null;
        }

        // The main window as the program starts and shows it, with the program folder as its saved product data folder.
        private static FormMain Start(ProgramFolder folder)
        {
            NewProcess();
            // Appending leaves any lines already in pms.ini in place; the CRLF ending keeps a
            // following appended line separate.
            File.AppendAllText(Settings(folder, "pms.ini"), "productDataFolder=" + folder.Path + "\r\n");
            var form = new FormMain();
            form.Show();
            // Pumps for up to 60000 ms until the status label has text, which marks that start-up
            // has applied the saved folder; a timeout fails the test here.
            Assert.True(Pump.Until(() => Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductDataFolder").Text != "", 60000));
            return form;
        }

        [Fact]
        public void StartShowsTheDemoTitleCreatesFoldersAndIniFilesAndReadsTheSavedDataFolder()
        {
            using (var folder = new ProgramFolder())
            using (var boxes = new MessageBoxes())
            {
                using (var form = Start(folder))
                {
                    // The title carries the version and the demo limit; the About box is later
                    // expected to show it unchanged.
                    Assert.Equal("Product Manager for RENROVAN3D  -  v100  -  Demo Mode (250 Product Limit)", form.Text);
                    Assert.Equal("Product Data Folder: " + folder.Path, Get<ToolStripStatusLabel>(form, "toolStripStatusLabelProductDataFolder").Text);
                    // Start-up creates each of these subfolders under the program folder.
                    foreach (string sub in new[] { "settings", "logs", "data", "his", "upd" })
                    {
                        Assert.True(Directory.Exists(Path.Combine(folder.Path, sub)), sub);
                    }
                    // A fresh jtro.ini holds a zero offset and no line ending.
                    Assert.Equal("JsonTotalRecordsOffset=0", File.ReadAllText(Settings(folder, "jtro.ini")));
                    Assert.True(File.Exists(Settings(folder, "pdu.ini")));
                    Assert.Equal(File.ReadAllText(Path.Combine(folder.Path, "misc", "template.html")), AppSettings.HtmlTemplate);
                    // The last line of error.log ends with the start-up entry.
                    Assert.EndsWith("program started", File.ReadAllLines(Path.Combine(folder.Path, "error.log")).Last());
                    // A normal start raises no message box.
                    Assert.Empty(boxes.Texts);

                    // About raises exactly one box, whose text equals the window title.
                    Call(form, "aboutToolStripMenuItem_Click");
                    Assert.Equal(new[] { form.Text }, boxes.Texts);
                }
            }
        }

        [Fact]
        public void SettingsChangedOnTheSettingsTabAreThereAfterExitAndARestart()
        {
            using (var folder = new ProgramFolder())
            using (new MessageBoxes())
            {
                // Declared outside the first session so the bounds it sets can be compared after
                // the restart.
                System.Drawing.Rectangle bounds;
                using (var form = Start(folder))
                {
                    var check = Get<CheckBox>(form, "checkBoxCheckForUpdatesOnProgramStart");
                    Assert.False(check.Checked);
                    check.Checked = true;
                    // Setting Checked from code raises CheckedChanged but not Click, so the Click
                    // handler that saves the setting is called explicitly.
                    Call(form, "checkBoxCheckForUpdatesOnStartup_Click");
                    Get<RadioButton>(form, "radioButtonDataSourceDatabase").Checked = true;
                    Call(form, "radioButtonDataSourceDatabase_Click");
                    // The chained assignment keeps the same rectangle for the comparison after the
                    // restart.
                    form.Bounds = bounds = new System.Drawing.Rectangle(40, 30, 900, 700);
                    // Exit writes the session's settings, window bounds included, and logs the
                    // closing line checked below.
                    Call(form, "exitToolStripMenuItem_Click");
                    Assert.EndsWith("Program ended .....", File.ReadAllLines(Path.Combine(folder.Path, "error.log")).Last());
                }

                // Resets the statics as a new process would, so whatever the second window shows
                // must come from the files.
                NewProcess();
                // Written between the sessions to prove load reads them: offset 7 should reach the
                // NumericUpDown and the path the network file label.
                File.WriteAllText(Settings(folder, "jtro.ini"), "JsonTotalRecordsOffset=7");
                File.WriteAllText(Settings(folder, "locate product remote.ini"), "/net/studio\r\n");
                using (var form = new FormMain())
                {
                    // formMain_Load is called directly instead of Show, so the load runs
                    // synchronously with no pumping.
                    Call(form, "formMain_Load");
                    Assert.True(Get<CheckBox>(form, "checkBoxCheckForUpdatesOnProgramStart").Checked);
                    Assert.True(Get<RadioButton>(form, "radioButtonDataSourceDatabase").Checked);
                    // Choosing the Database radio button is stored as the data source type
                    // ImportedFiles.
                    Assert.Equal("ImportedFiles", AppSettings.DataSourceType);
                    Assert.Equal(7, Get<NumericUpDown>(form, "numericUpDownJsonTotalRecordsOffset").Value);
                    Assert.Equal(bounds, form.Bounds);
                    Assert.Equal("Network File: /net/studio", Get<Label>(form, "labelNetworkFile").Text);
                }
                // Resets again so the values this load set do not leak into later tests.
                NewProcess();
                // The offset control's handler saved the loaded value beside the program folder, under a hidden name.
                File.Delete(folder.Path + oJltKtXiPRTlAO9lEvhZW801OET6cJtHOXZcQIBT6cJtHOXZcQIgbtfA3rjlCNwD.v1KPi45bkSvvHqNxUYhSbq04DDqNxUYhSbq04DCMqUpjUfPfcjUASBrWs3VP6BRA);
            }
        }

        [Fact]
        public void CheckForUpdatesWithTheSameVersionOpensNoDialog()
        {
            using (var store = new StoreStub())
            using (var folder = new ProgramFolder(store.BaseUrl))
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                // Set only if an UpdatesForm opens during the check.
                bool opened = false;
                Call(form, "formMain_Load");
                // The watcher lives only around the check; it is disposed with opened still false
                // when no dialog appears.
                using (Watch<UpdatesForm>(dialog => opened = true))
                {
                    Call(form, "checkForUpdatesToolStripMenuItem_Click");
                }
                Assert.False(opened);
                Assert.Equal(new[] { "You're using the latest version..." }, boxes.Texts);
            }
        }

        [Fact]
        public void ANewerVersionOnStartOpensTheDialogAndDownloadZipSavesTheFile()
        {
            // A copy of the store's product list with its version raised from v100 to v101, one
            // above the v100 in the window title, so the store reports a newer release.
            string data = Path.GetTempFileName();
            File.WriteAllText(data, File.ReadAllText(Path.Combine(StubsFolder(), "StoreServer", "products.json")).Replace("\"v100\"", "\"v101\""));
            using (var store = new StoreStub(data))
            using (var folder = new ProgramFolder(store.BaseUrl))
            using (var boxes = new MessageBoxes())
            {
                // Turns on the check at start-up, so showing the window is what triggers it.
                File.AppendAllText(Settings(folder, "pms.ini"), "CheckForUpdatesOnStartup=True\r\n");
                Exception opening = null;
                // The button ends the program after it opens the program folder in explorer; with no
                // explorer on PATH that start fails first, which leaves the test host running.
                Timer watch = Watch<UpdatesForm>(dialog =>
                {
                    string path = Environment.GetEnvironmentVariable("PATH");
                    // Keeps every PATH entry except the directories holding explorer.exe, split
                    // and joined on ':' as on a Unix host.
                    Environment.SetEnvironmentVariable("PATH", string.Join(":", path.Split(':').Where(p => !File.Exists(Path.Combine(p, "explorer.exe")))));
                    // Call wraps the handler's exception in TargetInvocationException; the inner
                    // exception is kept for the assertion after the dialog closes.
                    try { Call(dialog, "btnDownloadUpdate_Click"); }
                    catch (TargetInvocationException e) { opening = e.InnerException; }
                    finally { Environment.SetEnvironmentVariable("PATH", path); }
                });
                using (watch)
                {
                    // Showing the window runs the start-up check, which opens the dialog that
                    // Watch handles; the window is disposed straight after.
                    Start(folder).Dispose();
                }
                NewProcess();
                // The failed start of explorer surfaces as a Win32Exception, after the download
                // has already succeeded.
                Assert.IsType<Win32Exception>(opening);
                Assert.StartsWith("File successfully downloaded", boxes.Texts.Single());
                // The saved zip's length must equal the size UpdatesForm exposes as ZipFileSize.
                Assert.Equal(UpdatesForm.ZipFileSize, new FileInfo(Path.Combine(folder.Path, "pm-renrovan-v101.zip")).Length);
            }
            // The temporary product list outlives the store and is removed last.
            File.Delete(data);
        }

        [Fact]
        public void AnUnreachableUpdateServerIsReported()
        {
            // Port 1 on the loopback address is used for the update server so the connection
            // attempt fails.
            using (var folder = new ProgramFolder("http://127.0.0.1:1"))
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                Call(form, "formMain_Load");
                Call(form, "checkForUpdatesToolStripMenuItem_Click");
                Assert.Equal(new[] { "Could not access Update Server..." }, boxes.Texts);
            }
        }

        [Fact]
        public void TestFormShowsEachDownloadLogLineAndItsMiddle()
        {
            using (var folder = new ProgramFolder())
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                Directory.CreateDirectory(Path.Combine(folder.Path, "logs"));
                // One line with a file name before the '|' and one too short for the extraction;
                // the short one ends in an ArgumentOutOfRangeException.
                File.WriteAllLines(Path.Combine(folder.Path, "logs", "dl.txt"), new[] { "2026-01-01 10:00:00 promo_1.jpg|", "short" });
                using (Watch<FormTest>(test => Call(test, "buttonPicRegexTest_Click")))
                {
                    Call(form, "buttonTestForm_Click");
                }
                // Each line yields a box of the line and its length (the first is 32 characters,
                // "short" is 5), and the first line also yields the extracted name.
                Assert.Equal(new[] { "2026-01-01 10:00:00 promo_1.jpg|\r\n32", "promo_1.jpg", "short\r\n5" }, boxes.Texts.Take(3));
                Assert.Contains("ArgumentOutOfRangeException", boxes.Texts[3]);
            }
        }

        [Fact]
        public void ClearIeSessionAndBrowserCompatibilityReachTheirWindowsCalls()
        {
            using (var form = new FormMain())
            {
                // Clearing the session fails with DllNotFoundException naming wininet, which shows
                // the native call was reached.
                var error = Assert.Throws<TargetInvocationException>(() => Call(form, "buttonClearIeCache_Click"));
                Assert.Contains("wininet", Assert.IsType<DllNotFoundException>(error.InnerException).Message);
                Call(form, "buttonSetBrowserCompatibility_Click");
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Main\FeatureControl\FEATURE_BROWSER_EMULATION"))
                {
                    // The value is stored under the running executable's file name in the current
                    // user's FEATURE_BROWSER_EMULATION key.
                    Assert.Equal(11001, key.GetValue(Path.GetFileName(Application.ExecutablePath)));
                }
            }
        }

        [Fact]
        public void OpenDeletedFolderHandsTheSavedFolderToExplorer()
        {
            // A unique records folder per run, deleted once the test ends.
            string records = Path.Combine(Path.GetTempPath(), "rec-" + Guid.NewGuid().ToString("N"));
            string path = Environment.GetEnvironmentVariable("PATH");
            using (var folder = new ProgramFolder())
            using (var boxes = new MessageBoxes())
            using (var form = new FormMain())
            {
                // With no ptdf.ini the handler only reports that the folder is not set.
                Call(form, "openDeletedFolderToolStripMenuItem_Click");
                Assert.Equal(new[] { "The folder for deleted files is not set or cannot be located." }, boxes.Texts);

                File.WriteAllText(Settings(folder, "ptdf.ini"), "PathToDeletedFiles=" + folder.Path);
                // The stubs bin directory goes first on PATH so its explorer is found before any
                // other; STUB_RECORDS gives the records folder where its log appears.
                Environment.SetEnvironmentVariable("PATH", Path.Combine(StubsFolder(), "bin") + ":" + path);
                Environment.SetEnvironmentVariable("STUB_RECORDS", records);
                try { Call(form, "openDeletedFolderToolStripMenuItem_Click"); }
                finally { Environment.SetEnvironmentVariable("PATH", path); }
                string log = Path.Combine(records, "explorer.log");
                // The program is started without waiting for it, so the test pumps until its log
                // has content.
                Assert.True(Pump.Until(() => File.Exists(log) && File.ReadAllText(log).Length > 0));
                // explorer receives the saved folder path as its argument.
                Assert.Equal(new[] { "explorer [" + folder.Path + "]" }, File.ReadAllLines(log));
            }
            Directory.Delete(records, true);
        }

        [Fact]
        public void DeleteProductFolderAsksAndDeletesOnlyOnYes()
        {
            using (var folder = new ProgramFolder())
            using (var boxes = new MessageBoxes())
            using (var form = Start(folder))
            {
                // The expected path uses backslashes, as the confirmation text shows it.
                string product = folder.Path + "\\000101";
                var list = Get<ListView>(form, "listViewProducts");
                // The second column holds the SKU that the handler turns into the folder path.
                list.Items.Add(new ListViewItem(new[] { "Forest Cabin", "000101" })).Selected = true;

                // The first call runs before the folder exists, so it reports the folder missing
                // without asking.
                Call(form, "deleteProductFolderToolStripMenuItem_Click");
                Directory.CreateDirectory(product + "\\mf");
                boxes.Answer = DialogResult.No;
                Call(form, "deleteProductFolderToolStripMenuItem_Click");
                Assert.True(Directory.Exists(product));
                boxes.Answer = DialogResult.Yes;
                Call(form, "deleteProductFolderToolStripMenuItem_Click");
                Assert.False(Directory.Exists(product));
                // Three boxes in order: the missing folder, then one question for each of the No
                // and Yes calls.
                Assert.Equal(new[] { "The product folder cannot be located.", "Delete product folder " + product + "?", "Delete product folder " + product + "?" }, boxes.Texts);
            }
        }
    }
}
