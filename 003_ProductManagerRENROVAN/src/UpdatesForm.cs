/*
 * Checks for a newer program version and offers to download it. CheckForUpdates picks the first
 * reachable of two update servers, downloads an info page into the upd folder and reads the
 * version, file names and sizes from a marker comment in it. If that version is newer, it opens
 * this form, which shows the saved page. The buttons then download the zip or the installer from
 * the same server and check its size. The static fields are shared state: CheckForUpdates must
 * fill them before any button on the form is used.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using ProductManagerRENROVAN;

public class UpdatesForm : Form
{
    /// <summary>
    /// Set from the info page's marker line; the button handlers use the names to build the
    /// download URL and local path, and the sizes to check the result.
    /// </summary>
    public static string LatestZipFileName;
    public static long ZipFileSize;
    public static string InstallerFileName;
    public static long InstallerFileSize;

    /// <summary>
    /// Read again on every use, so it always reflects the current AppSettings value.
    /// </summary>
    static string strAppPath => AppSettings.ApplicationPath;
    public static string updateServer1 = "https://primary-updates.example/software/pm-renrovan/updates/";
    public static string updateServer2 = "https://www.secondary-updates.example/software/pm-renrovan/updates/";
    /// <summary>
    /// Empty until CheckForUpdates picks a server; the download and browser buttons build their
    /// URLs from it.
    /// </summary>
    public static string ActiveUpdateServer = "";
    public static string UpdateInfoFileName = "updates.html";

    IContainer components;
    Button btnSkipUpdate;
    Button btnViewInBrowser;
    Button btnAutoInstall;
    Button btnDownloadUpdate;
    public WebBrowser UpdatesBrowser;

    public UpdatesForm()
    {
        InitializeComponent();
    }

    private void frmUpdates_Load(object sender,
        EventArgs e)
    {
        // Shows the local copy saved by CheckForUpdates; if there is none, the browser stays
        // blank.
        if (File.Exists(strAppPath + @"\upd\" + UpdateInfoFileName))
        {
            UpdatesBrowser.Navigate(strAppPath + @"\upd\" + UpdateInfoFileName);
        }
    }


    /// <summary>
    /// checkMode "manual" also reports when no newer version exists; any other value stays silent
    /// in that case.
    /// </summary>
    public static void CheckForUpdates(
        string checkMode)
    {
        // The converted values overwrite the fields, so a second call passes the already converted
        // value to AtBaseAddress.
        updateServer1 = AppSettings.AtBaseAddress(updateServer1);
        updateServer2 = AppSettings.AtBaseAddress(updateServer2);
        ActiveUpdateServer = updateServer1;
        // The second server is tried only when the first is not reachable; if neither is, the
        // check stops with a message.
        if (!CheckIfUrlIsAccessible.IsReachableUri(updateServer1))
        {
            if (!CheckIfUrlIsAccessible.IsReachableUri(updateServer2))
            {
                MessageBox.Show("Could not access Update Server...",
                    FormMain.ApplicationTitle);
                return;
            }

            ActiveUpdateServer = updateServer2;
        }

        string strVersion = FormMain.ApplicationVersion;

        // Holding exactly Shift (no other modifier) loads the test info page instead of the normal
        // one.
        if (ModifierKeys == Keys.Shift)
        {
            UpdateInfoFileName = "updates_test.html";
        }
        else
        {
            UpdateInfoFileName = "updates.html";
        }

        try
        {
            // Removes earlier "update*" files, which include both info page names, so a stale copy
            // cannot pass the File.Exists check after a failed download.
            foreach (string fileToDelete in Directory.GetFiles(strAppPath + "\\upd\\", "update*",
                         SearchOption.TopDirectoryOnly))
            {
                File.Delete(fileToDelete);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show(ex.ToString());
        }

        Uri URL = new Uri(ActiveUpdateServer +
                          UpdateInfoFileName);
        WebClient client = new WebClient();
        try
        {
            // Download errors are swallowed here; the later File.Exists and zero-length checks
            // report them instead.
            client.DownloadFileAsync(URL,
                strAppPath + "\\upd\\" + UpdateInfoFileName);
            while (client.IsBusy)
            {
                // Mono ends the download through the UI thread's message loop, so it runs here.
                Application.DoEvents();
                Thread.Sleep(500);
            }
        }
        catch (Exception)
        {
        }

        client.Dispose();

        if (File.Exists(strAppPath + "\\upd\\" + UpdateInfoFileName))
        {
            FileInfo fi = new FileInfo(strAppPath + "\\upd\\" +
                                       UpdateInfoFileName);
            // An empty file counts as a failed check, so no parsing is tried.
            if (fi.Length == 0)
            {
                MessageBox.Show("Error: Update Check failed.\r\n\r\nPlease report this issue if it continues.",
                    FormMain.ApplicationTitle);
                return;
            }

            StreamReader objReader = new StreamReader(strAppPath + "\\upd\\" +
                                                      UpdateInfoFileName);
            while (objReader.Peek() >= 0)
            {
                string strLine = objReader.ReadLine();
                // Only lines longer than 30 characters that begin with the marker are parsed.
                // Split on single spaces, words[3] is the version, words[4] and [5] the zip name
                // and size, and words[6] and [7] the installer name and size.
                if (strLine.Length > 30 && strLine.Substring(0, 21) == "<!-- current version:")
                {
                    string[] words = strLine.Split(' ');
                    // The first character of each version is dropped before comparing as integers:
                    // a page version "v12" and a program version "v11" give 12 - 11 = 1, which
                    // opens the form.
                    string strFileVersion = words[3].Trim().Substring(1, words[3].Trim().Length - 1);
                    strVersion = strVersion.Substring(1, strVersion.Length - 1);
                    int versionDifference = Convert.ToInt32(strFileVersion) - Convert.ToInt32(strVersion);
                    LatestZipFileName = words[4].Trim();
                    InstallerFileName = words[6].Trim();
                    ZipFileSize =
                        Convert.ToInt64(words[5].Trim());
                    InstallerFileSize =
                        Convert.ToInt64(words[7].Trim());

                    if (versionDifference >= 1)
                    {
                        // The reader is closed before the modal dialog opens, and the loop ends
                        // after it.
                        objReader.Close();
                        UpdatesForm f = new UpdatesForm();
                        f.ShowDialog();
                        break;
                    }

                    if (checkMode == "manual")
                    {
                        MessageBox.Show("You're using the latest version...",
                            FormMain.ApplicationTitle);
                    }
                }
            }

            objReader.Close();
        }
        else
        {
            MessageBox.Show("Update Info File missing...",
                FormMain.ApplicationTitle);
        }
    }

    private void btnDownloadUpdate_Click(object sender,
        EventArgs e)
    {
        // The name comes from the downloaded page and is joined onto the application folder, so
        // empty names, "." and ".." and any character the platform forbids in a file name end the
        // program.
        if (!IsPlainFileName(LatestZipFileName))
        {
            MessageBox.Show(
                "There was a problem downloading the file, please restart program and try again.\r\n\r\nIf problems continues, please contact support.\r\n\r\nClick OK to close program.",
                FormMain.ApplicationTitle);
            Environment.Exit(0);
        }

        string strFileName =
            strAppPath + "\\" + LatestZipFileName;

        Uri URL = new Uri(ActiveUpdateServer +
                          LatestZipFileName);
        WebClient client = new WebClient();
        client.DownloadFileAsync(URL, strFileName);
        while (client.IsBusy)
        {
            // Mono ends the download through the UI thread's message loop, so it runs here.
            Application.DoEvents();
            Thread.Sleep(500);
        }

        client.Dispose();

        if (File.Exists(strFileName))
        {
            FileInfo fi = new FileInfo(strFileName);
            // Success means the byte count equals the size given on the info page; on a mismatch
            // the handler returns without exiting.
            if (Convert.ToInt32(fi.Length) == ZipFileSize)
            {
                MessageBox.Show(
                    "File successfully downloaded to current program folder.\r\n\r\nClick OK to close program and open program folder.",
                    FormMain.ApplicationTitle);
            }
            else
            {
                MessageBox.Show(
                    "Error - file appears to be corrupted - please try again.\r\n\r\nIf the problem continues, please contact support...",
                    FormMain.ApplicationTitle);
                return;
            }

            if (Directory.Exists(strAppPath))
            {
                // Opens the application folder in Explorer so the downloaded zip can be found.
                new System.Diagnostics.Process
                { StartInfo = { FileName = "explorer.exe", Arguments = "\"" + strAppPath + "\"" } }.Start();
            }
        }
        else
        {
            MessageBox.Show(
                "There was a problem downloading the file, please restart program and try again.\r\n\r\nIf problems continues, please contact support.\r\n\r\nClick OK to close program.",
                FormMain.ApplicationTitle);
        }

        // Reached after success or after a missing file; the program ends in both cases.
        Environment.Exit(0);
    }

    private void btnAutoInstall_Click(object sender,
        EventArgs e)
    {
        // Same check as for the zip: the installer name from the page must be a single plain file
        // name.
        if (!IsPlainFileName(InstallerFileName))
        {
            MessageBox.Show(
                "There was a problem downloading the file, please restart program and try again.\r\n\r\nIf problems continues, please contact support.\r\n\r\nClick OK to close program.",
                FormMain.ApplicationTitle);
            Environment.Exit(0);
        }

        string strFileName = strAppPath + "\\" + InstallerFileName;

        Uri URL = new Uri(ActiveUpdateServer +
                          InstallerFileName);
        WebClient client = new WebClient();
        client.DownloadFileAsync(URL, strFileName);
        while (client.IsBusy)
        {
            // Mono ends the download through the UI thread's message loop, so it runs here.
            Application.DoEvents();
            Thread.Sleep(500);
        }

        client.Dispose();

        if (File.Exists(strFileName))
        {
            FileInfo fi = new FileInfo(strFileName);
            if (Convert.ToInt32(fi.Length) == InstallerFileSize)
            {
                // When the size matches, starts rs.exe from the application folder with the
                // installer name and a second argument; the program then exits.
                Process.Start(strAppPath + "\\rs.exe",
                    InstallerFileName + " ProductBrowserRENROVAN.exe...");
            }
            else
            {
                MessageBox.Show(
                    "Error: file appears to be corrupted - please try again.\r\n\r\nIf the problem continues, please contact support...",
                    FormMain.ApplicationTitle);
            }
        }
        else
        {
            MessageBox.Show(
                "There was a problem downloading the file, please restart program and try again.\r\n\r\nIf problems continues, please contact support.\r\n\r\nClick OK to close program.",
                FormMain.ApplicationTitle);
        }

        // The program ends whether the installer was launched, was the wrong size or was missing.
        Environment.Exit(0);
    }

    private void btnSkipUpdate_Click(object sender,
        EventArgs e)
    {
        // Only closes this dialog; CheckForUpdates then returns and the program continues.
        Close();
    }

    /// <summary>
    /// True only for a non-empty name other than "." or ".." with none of the platform's invalid
    /// file-name characters.
    /// </summary>
    private static bool IsPlainFileName(string name)
    {
        return !string.IsNullOrEmpty(name) && name != "." && name != ".." &&
               name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
    }

    private void btnViewInBrowser_Click(object sender,
        EventArgs e)
    {
        try
        {
            // Opens the server's info page with the system's default handler; any failure is
            // ignored.
            Process.Start(ActiveUpdateServer +
                          UpdateInfoFileName);
        }
        catch
        {
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// The window size is fixed because the minimum and maximum sizes are equal. The Auto Install
    /// button starts hidden, and nothing in this form shows it.
    /// </summary>
    void InitializeComponent()
    {
        this.UpdatesBrowser = new System.Windows.Forms.WebBrowser();
        this.btnSkipUpdate = new System.Windows.Forms.Button();
        this.btnViewInBrowser = new System.Windows.Forms.Button();
        this.btnDownloadUpdate = new System.Windows.Forms.Button();
        this.btnAutoInstall = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // webBrowserUpdates
        // 
        this.UpdatesBrowser.Anchor =
            ((System.Windows.Forms.AnchorStyles)
                ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) |
                   System.Windows.Forms.AnchorStyles.Left)
                  | System.Windows.Forms.AnchorStyles.Right)));
        this.UpdatesBrowser.Location = new System.Drawing.Point(0, 0);
        this.UpdatesBrowser.MinimumSize =
            new System.Drawing.Size(20, 20);
        this.UpdatesBrowser.Name = "webBrowserUpdates";
        this.UpdatesBrowser.Size = new System.Drawing.Size(559, 284);
        this.UpdatesBrowser.TabIndex = 0;
        // 
        // btnSkipUpdate
        // 
        this.btnSkipUpdate.Anchor =
            ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom |
                                                  System.Windows.Forms.AnchorStyles.Right)));
        this.btnSkipUpdate.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        this.btnSkipUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnSkipUpdate.Location = new System.Drawing.Point(352, 295);
        this.btnSkipUpdate.Name = "btnSkipUpdate";
        this.btnSkipUpdate.Size = new System.Drawing.Size(87, 23);
        this.btnSkipUpdate.TabIndex = 1;
        this.btnSkipUpdate.Text = "Not this time";
        this.btnSkipUpdate.UseVisualStyleBackColor = false;
        this.btnSkipUpdate.Click += new System.EventHandler(this.btnSkipUpdate_Click);
        // 
        // btnViewInBrowser
        // 
        this.btnViewInBrowser.Anchor =
            ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom |
                                                  System.Windows.Forms.AnchorStyles.Right)));
        this.btnViewInBrowser.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        this.btnViewInBrowser.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnViewInBrowser.Location = new System.Drawing.Point(452, 295);
        this.btnViewInBrowser.Name = "btnViewInBrowser";
        this.btnViewInBrowser.Size = new System.Drawing.Size(95, 23);
        this.btnViewInBrowser.TabIndex = 1;
        this.btnViewInBrowser.Text = "View in Browser";
        this.btnViewInBrowser.UseVisualStyleBackColor = false;
        this.btnViewInBrowser.Click += new System.EventHandler(this.btnViewInBrowser_Click);
        // 
        // btnDownloadUpdate
        // 
        this.btnDownloadUpdate.Anchor =
            ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnDownloadUpdate.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        this.btnDownloadUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnDownloadUpdate.Location = new System.Drawing.Point(12, 295);
        this.btnDownloadUpdate.Name = "btnDownloadUpdate";
        this.btnDownloadUpdate.Size = new System.Drawing.Size(210, 23);
        this.btnDownloadUpdate.TabIndex = 1;
        this.btnDownloadUpdate.Text = "Download Zip file and install manually";
        this.btnDownloadUpdate.UseVisualStyleBackColor = false;
        this.btnDownloadUpdate.Click += new System.EventHandler(this.btnDownloadUpdate_Click);
        // 
        // btnAutoInstall
        // 
        this.btnAutoInstall.Anchor =
            ((System.Windows.Forms.AnchorStyles)
                ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.btnAutoInstall.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        this.btnAutoInstall.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
        this.btnAutoInstall.Location = new System.Drawing.Point(228, 295);
        this.btnAutoInstall.Name = "btnAutoInstall";
        this.btnAutoInstall.Size = new System.Drawing.Size(81, 23);
        this.btnAutoInstall.TabIndex = 1;
        this.btnAutoInstall.Text = "Auto Install";
        this.btnAutoInstall.UseVisualStyleBackColor = false;
        this.btnAutoInstall.Visible = false;
        this.btnAutoInstall.Click += new System.EventHandler(this.btnAutoInstall_Click);
        // 
        // FormUpdates
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
        this.ClientSize = new System.Drawing.Size(559, 326);
        this.Controls.Add(this.btnAutoInstall);
        this.Controls.Add(this.btnDownloadUpdate);
        this.Controls.Add(this.btnViewInBrowser);
        this.Controls.Add(this.btnSkipUpdate);
        this.Controls.Add(this.UpdatesBrowser);
        this.MaximumSize = new System.Drawing.Size(575, 365);
        this.MinimumSize = new System.Drawing.Size(575, 365);
        this.Name = "FormUpdates";
        this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Product Manager for RENROVAN3D - Update Info";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.frmUpdates_Load);
        this.ResumeLayout(false);
    }
}
