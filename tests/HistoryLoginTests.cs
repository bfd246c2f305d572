/*
 * Runs the login dialog, the saved-login file, Get History, snapshot writing and rotation, Load
 * Saved History, hidden products and the history viewer through their own forms and handlers,
 * called by name with the Reflect and User helpers. Each test works in its own ProgramFolder and,
 * where the store matters, against a StoreStub whose base URL the folder receives. Static state
 * such as Legacy.ProductTable is set by the test just before the handler that reads it. Where a
 * check reads back what the program wrote, it uses the CleanHistoryFiles classes, so the file
 * formats the two programs share are checked from both sides.
 */
extern alias pm;
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using pm::ProductManagerRENROVAN;
using AppSettings = pm::ProductManagerRENROVAN.AppSettings;
using Legacy = pm::Legacy;
using Timer = System.Windows.Forms.Timer;
using static Tests.Reflect;
using static Tests.User;

namespace Tests
{
    // Login, saved login, Get History, the history snapshot and its backup copy, Load Saved History and
    // List All after a restart, hidden products and Read History, each through the
    // form and handler that the program runs for it; 001's own classes read what 003 writes.
    public class HistoryLoginTests
    {
        /// <summary>
        /// A complete ten-field saved row for the given SKU and name; the other eight fields are
        /// the same fixed values in every row.
        /// </summary>
        private static string[] Row(string sku, string name) => new[] { sku, name, "2023-03-14", "500001", "Renrovan Studio", "n/a", "2023-03-14", "", "", "" };

        [Fact]
        public void LoginRefusesAWrongPasswordAndKeepsTheSessionOfAGoodOne()
        {
            using (var store = new StoreStub())
            using (new ProgramFolder(store.BaseUrl))
            using (var boxes = new MessageBoxes())
            {
                AppSettings.LoadSettings();
                var wrong = new LoginForm();
                Press(wrong, "wrong-pass", "buttonLogIn_Click");
                Assert.False(wrong.LoginOkay);
                // A refused password leaves LoginOkay false and shows the login-failed message
                // from HelpLinks.
                Assert.Contains(HelpLinks.loginFailedMessage, boxes.Texts);

                var good = new LoginForm();
                Press(good, "store-pass-1", "buttonLogIn_Click");
                Assert.True(good.LoginOkay);
                // The session cookie sits in the one container that the other store requests use.
                Assert.True(CheckIfLoggedIn.IsLoggedIn(false));
                // a check that can't reach the store is no sign-in, whatever page the last one read
                AppSettings.StoreBaseUrl = "http://127.0.0.1:1";
                Assert.False(CheckIfLoggedIn.IsLoggedIn(false));
            }
        }

        [Fact]
        public void SavedLoginIsReadByTheNextDialogAndThePasswordOnlyWhenTheUserAgrees()
        {
            using (var folder = new ProgramFolder())
            using (var boxes = new MessageBoxes())
            {
                // The reply No declines saving the password, so the next dialog fills in the user
                // name only.
                boxes.Answer = DialogResult.No;
                Press(new LoginForm(), "store-pass-1", "buttonSaveLogin_Click");
                var next = new LoginForm();
                Assert.Equal("customer@example.com", Get<TextBox>(next, "textBox_InputUserName").Text);
                Assert.Equal("", Get<TextBox>(next, "textBox_InputPassword").Text);

                boxes.Answer = DialogResult.Yes;
                Press(new LoginForm(), "store-pass-1", "buttonSaveLogin_Click");
                // After a Yes, login.dat does not hold the password as plain text, yet the next
                // dialog fills it in.
                Assert.DoesNotContain("store-pass-1", File.ReadAllText(Path.Combine(folder.Path, "login.dat")));
                Assert.Equal("store-pass-1", Get<TextBox>(new LoginForm(), "textBox_InputPassword").Text);

                // a later refusal drops the saved password again
                boxes.Answer = DialogResult.No;
                Press(new LoginForm(), "store-pass-1", "buttonSaveLogin_Click");
                Assert.Equal("", Get<TextBox>(new LoginForm(), "textBox_InputPassword").Text);

                // a cut-off login file opens the dialog with what it holds
                string file = Path.Combine(folder.Path, "login.dat");
                // Keeping only the file's first line leaves the user name but no password.
                File.WriteAllLines(file, File.ReadAllLines(file).Take(1));
                var cut = new LoginForm();
                Assert.Equal("customer@example.com", Get<TextBox>(cut, "textBox_InputUserName").Text);
                Assert.Equal("", Get<TextBox>(cut, "textBox_InputPassword").Text);
            }
        }

        [Fact]
        public void GetHistoryStopsWhenTheLoginIsCancelledAndListsTheHistoryAfterALogin()
        {
            using (var store = new StoreStub())
            using (new ProgramFolder(store.BaseUrl))
            using (new MessageBoxes())
            using (var main = new FormMain())
            using (OnDialog<FormListProductDataFields>(f => f.Close()))
            {
                AppSettings.LoadSettings();
                // These statics are reset here because this test builds its folder directly,
                // without the Folder helper of the list tests.
                FormMain.responseData = "";
                FormMain.hiddenAssetsListMap = null; // nothing hidden in this program folder
                Legacy.ProductTable = null;
                // A cancelled login must stop Get History before any table is loaded.
                using (OnDialog<LoginForm>(f => Press(f, "store-pass-1", "buttonCancel_Click")))
                    Call(main, "buttonGetHistoryData_Click");
                Assert.Null(Legacy.ProductTable);

                using (OnDialog<LoginForm>(f => Press(f, "store-pass-1", "buttonLogIn_Click")))
                    Call(main, "buttonGetHistoryData_Click");
                // After a real login, the stub's five products are in the table and the list view
                // shows them.
                Assert.Equal(5, Legacy.ProductTable.Length);
                Assert.Contains("Forest Cabin", Get<ListView>(main, "listViewProducts").Items.Cast<ListViewItem>().Select(i => i.Text));
            }
        }

        [Fact]
        public void SnapshotIsReadBy001AndCopiedToTheBackupFolder()
        {
            using (var folder = new ProgramFolder())
            using (new MessageBoxes())
            using (var main = new FormMain())
            {
                string backup = Path.Combine(folder.Path, "backup");
                Directory.CreateDirectory(backup);
                // The backup path is set only around CreateHistorySnapshot and put back to Not Set
                // right after, since AppSettings is shared with later tests.
                AppSettings.PathBackupFolder = backup;
                Legacy.ProductTable = new[] { Row("010001", "Forest Cabin"), Row("010002", "Victorian Dress") };
                Assert.Equal("history_snapshot_created", Invoke(main, "CreateHistorySnapshot"));
                AppSettings.PathBackupFolder = "Not Set";

                // Single requires exactly one .his file in the his folder, and the next check
                // requires exactly one in the backup folder.
                string his = Directory.GetFiles(Path.Combine(folder.Path, "his"), "*.his").Single();
                Assert.Single(Directory.GetFiles(backup, "*.his"));
                // The other program's reader must find two rows, with the second one matching
                // field for field what was written.
                string[][] rows = CleanHistoryFiles.HistoryData.LoadSavedHistory(his, out int count);
                Assert.Equal(2, count);
                Assert.Equal(Legacy.ProductTable[1], rows[1]);
            }
        }

        [Fact]
        public void SnapshotKeepsOneCurrentAndOnePreviousFileAndSkipsAnUnchangedHistory()
        {
            using (var folder = new ProgramFolder())
            {
                string his = folder.Path + "\\his";
                Legacy.ProductTable = new[] { Row("010001", "Forest Cabin"), Row("010002", "Victorian Dress") };
                Assert.Equal("history_snapshot_created", History.CreateHistorySnapshot(his, 1));
                // A second call on the same table writes nothing and reports that an identical
                // file exists.
                Assert.Equal("identical_history_file_exists", History.CreateHistorySnapshot(his, 1));
                Thread.Sleep(1000); // snapshots are named by the second
                Assert.Equal("history_snapshot_created", History.CreateHistorySnapshot(his, 2));
                Thread.Sleep(1000);
                Assert.Equal("history_snapshot_created", History.CreateHistorySnapshot(his, 1));
                // After three written snapshots the folder holds exactly three files, ending in
                // .his, .old and .prv.
                Assert.Equal(new[] { ".his", ".old", ".prv" }, Directory.GetFiles(Path.Combine(folder.Path, "his")).Select(Path.GetExtension).OrderBy(x => x));
            }
        }

        [Fact]
        public void LoadSavedHistoryAndListAllAfterARestartListTheSnapshot()
        {
            using (var folder = new ProgramFolder())
            using (var boxes = new MessageBoxes())
            using (var main = new FormMain())
            {
                var list = Get<ListView>(main, "listViewProducts");
                AppSettings.InitializeFolders();
                Legacy.ProductTable = null;
                // With no snapshot yet, Load Saved History shows a message whose text is
                // AppSettings.HistoryListCSV.
                Call(main, "buttonLoadSavedHistory_Click");
                Assert.Contains(AppSettings.HistoryListCSV, boxes.Texts);

                // The rows are saved out of name order; the list must show them sorted by name.
                Legacy.ProductTable = new[] { Row("010002", "Victorian Dress"), Row("010001", "Forest Cabin") };
                History.CreateHistorySnapshot(folder.Path + "\\his", 2);
                Legacy.ProductTable = null; // the next start
                Call(main, "buttonLoadSavedHistory_Click");
                Assert.Equal(new[] { "Forest Cabin", "Victorian Dress" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));

                // With the table cleared again, List All alone brings the snapshot's two rows into
                // the list.
                Legacy.ProductTable = null;
                Call(main, "buttonListAllItems_Click");
                Assert.Equal(2, list.Items.Count);
            }
        }

        [Fact]
        public void CheckedProductsAreHiddenInTheFileThat001ReadsAndReopeningShowsNoUnsavedChange()
        {
            using (var folder = new ProgramFolder())
            using (new MessageBoxes())
            using (var main = new FormMain())
            {
                var list = Get<ListView>(main, "listViewProducts");
                // Checkboxes are turned on so that the added row can be checked before the menu
                // handler runs.
                list.CheckBoxes = true;
                list.Items.Add(new ListViewItem(new[] { "Forest Cabin", "010001" })).Checked = true;
                // The second lambda holds the dialog back until its initialized field reads yes;
                // only then is Save Changes pressed and the dialog closed.
                using (OnDialog<FormManageHiddenProducts>(f => { Call(f, "buttonSaveChanges_Click"); f.Close(); }, f => Get<string>(f, "initialized") == "yes"))
                    Call(main, "addCheckedProductsToHiddenProductsListToolStripMenuItem_Click");
                Assert.Equal("\"010001\",\"Forest Cabin\",\"hidden\"", File.ReadAllLines(Path.Combine(folder.Path, "settings", "hidden.txt")).Single());

                bool saveOffered = true;
                // Reopened on the saved file, the dialog must keep Save Changes disabled, which
                // means nothing is unsaved.
                using (OnDialog<FormManageHiddenProducts>(f => { saveOffered = Get<Button>(f, "buttonSaveChanges").Enabled; f.Close(); }, f => Get<string>(f, "initialized") == "yes"))
                    Call(main, "manageHiddenProductsToolStripMenuItem_Click");
                Assert.False(saveOffered);

                FormManageHiddenProducts.LoadHiddenProducts();
                // The program's own map holds the SKU as 10001, while 001's list below holds
                // 010001 as written in the file.
                Assert.Equal("10001", FormMain.hiddenAssetsListMap.Single()[0]);
                Directory.CreateDirectory(Path.Combine(folder.Path, "logs"));
                // 001's settings are pointed at this folder and its hidden file, and a logs folder
                // is created before 001's reader runs.
                CleanHistoryFiles.AppSettings.AppPath = folder.Path;
                CleanHistoryFiles.AppSettings.HiddenProductsFile = folder.Path + "\\settings\\hidden.txt";
                CleanHistoryFiles.HistoryData.GetHiddenFilesData();
                Assert.Equal(new[] { "010001" }, CleanHistoryFiles.AppSettings.HideProductsList);
            }
        }

        [Fact]
        public void ReadHistoryShowsTheDecryptedSnapshot()
        {
            using (var folder = new ProgramFolder())
            using (var form = new FormReadHistory())
            {
                Legacy.ProductTable = new[] { Row("010001", "Forest Cabin") };
                History.CreateHistorySnapshot(folder.Path + "\\his", 1);
                form.Show();
                // Selecting the first history file and calling list_Click must put the decrypted
                // snapshot text into the content box.
                Get<ListView>(form, "listViewHistoryFiles").Items[0].Selected = true;
                Call(form, "list_Click");
                Assert.Contains("\"010001\",\"Forest Cabin\"", Get<TextBox>(form, "textBoxHistoryFileContent").Text);
            }
        }
    }
}
