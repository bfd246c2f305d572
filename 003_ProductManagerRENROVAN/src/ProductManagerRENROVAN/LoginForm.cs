/*
 * Shows a login dialog that keeps a username and password, encrypted with EncryptTripleDes, in a
 * text file under the application path, and posts them to a login URL. The login button copies the
 * box values into AppSettings and FormMain and URL-encodes them. SendLoginRequest then posts them
 * with the shared session cookie container and stores the reply body in FormMain.responseData.
 * CheckResponseForLoginToken scans that body line by line for a pattern and sets loginSucceeded,
 * which LoginOkay gives to callers after the form closes. A failed check gets one retry before a
 * failure message, and cancelling sets FormMain.cancelLogin instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Media;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;

namespace ProductManagerRENROVAN
{
    public class LoginForm : Form
    {
        /// <summary>
        /// Set only by CheckResponseForLoginToken, which clears it first on each call, so it
        /// reflects the most recent response checked.
        /// </summary>
        public bool loginSucceeded;

        public bool LoginOkay
        {
            get
            {
                return loginSucceeded;
            }
        }
        public LoginForm()
        {
            InitializeComponent();
            // Both boxes start masked; checkBox_ShowLoginData toggles this pair together.
            textBox_InputUserName.UseSystemPasswordChar = true;
            textBox_InputPassword.UseSystemPasswordChar = true;
            // Cleared on every new form so a cancel from an earlier dialog doesn't carry over;
            // only buttonCancel_Click sets it again.
            FormMain.cancelLogin = false;

            if (!System.IO.File.Exists(AppSettings.ApplicationPath + HelpLinks.loginDataFile))
            {
                // With no file yet, both encrypted fields are still empty, so this writes a file
                // holding just the two label prefixes.
                SaveLogin();
            }
            else
            {
                // A saved login that can't be read or decrypted leaves the boxes as read so far.
                try
                {
                    LoadLogin();
                }
                catch (Exception)
                {
                }
            }

            // Focus goes to the first empty box, or to the login button when both were filled from
            // the saved file.
            if (textBox_InputUserName.Text == "")
                textBox_InputUserName.Select();
            else if (textBox_InputPassword.Text == "")
                textBox_InputPassword.Select();
            else if (textBox_InputUserName.Text != "" && textBox_InputPassword.Text != "")
                buttonLogIn.Select();
        }

        /// <summary>
        /// Counts retries for the form's whole life and is never reset, so only the first failed
        /// login on this form gets an automatic retry.
        /// </summary>
        private int loginAttempts;

        private IContainer components;
        private TextBox textBox_InputUserName;
        private TextBox textBox_InputPassword;
        private Label label_LoginStatus;
        private CheckBox checkBox_ShowLoginData;
        private Label labelEmail;
        private Label labelPassword;
        private Button buttonCancel;
        private Button buttonLogIn;
        private Button buttonSaveLogin;
        private CheckBox checkBoxLoginBrowser;

        private string strEncryptedUserName = "";
        private string strEncryptedPassword = "";
        /// <summary>
        /// The same passphrase is used to encrypt in buttonSaveLogin_Click and to decrypt in
        /// LoadLogin, so saved values only read back while it stays unchanged.
        /// </summary>
        private string strPassPhrase = "YOUR_PASSPHRASE_HERE";

        // Log into renrovan3d
        private void buttonLogIn_Click(object sender, EventArgs e)
        {
            Legacy.IsLoggedIn = false;
            FormMain.loginWithBrowser = false;

            // Login only if either the username or password value is not empty
            if (!string.IsNullOrEmpty(textBox_InputUserName.Text) && !string.IsNullOrEmpty(textBox_InputPassword.Text))
            {// username and password are not empty
                AppSettings.email = textBox_InputUserName.Text;
                // FormMain keeps the raw values; only the AppSettings copies are URL-encoded
                // below.
                FormMain.userName = AppSettings.email;
                AppSettings.password = textBox_InputPassword.Text;
                FormMain.password = AppSettings.password;

                // The post body is built by plain concatenation in SendLoginRequest, so encoding
                // keeps characters such as & or = in a value from splitting the form fields.
                AppSettings.email = HttpUtility.UrlEncode(AppSettings.email);
                AppSettings.password = HttpUtility.UrlEncode(AppSettings.password);

                // checkBoxLoginBrowser is created hidden and disabled, so this normally stays
                // false.
                if (checkBoxLoginBrowser.Checked)
                    FormMain.loginWithBrowser = true;
                else
                    FormMain.loginWithBrowser = false;
            }
            else if (string.IsNullOrEmpty(textBox_InputPassword.Text) && !string.IsNullOrEmpty(AppSettings.password))
            {// password is empty but a stored password is not
                // This fills the box and then falls through to send, using whatever email and
                // password AppSettings already hold.
                textBox_InputPassword.Text = AppSettings.password;
            }
            else
            {// cant login, missing data
                MessageBox.Show(HelpLinks.missingLoginMessage, FormMain.ApplicationTitle);
                return;
            }

            // Close doesn't end this method, so the request below is still sent after the form is
            // closed in command-line mode.
            if (FormMain.cmdLine)
                this.Close();

            SendLoginRequest();
        }

        // send login request to Renrovan3d
        public void SendLoginRequest()
        {
            try
            {
                // Body is the email parameter, email, password parameter and password, UTF-8
                // encoded so ContentLength matches the bytes written.
                string loginPostBody = HelpLinks.LoginEmailParameter + AppSettings.email + HelpLinks.LoginPasswordParameter + AppSettings.password;
                byte[] postBytes = Encoding.UTF8.GetBytes(loginPostBody);
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(HelpLinks.LoginPostUrl);
                request.Referer = HelpLinks.referer;
                // Sharing the session container lets cookies set by the login reply go with later
                // requests such as DownloadPage.
                request.CookieContainer = Legacy.SessionCookieContainer;
                request.Method = HelpLinks.PostMethod;
                request.ContentType = HelpLinks.ContentType;
                request.ContentLength = postBytes.Length;
                request.KeepAlive = true;

                // write data to stream
                Stream requestStream = request.GetRequestStream();
                requestStream.Write(postBytes, 0, postBytes.Length);
                requestStream.Flush();
                requestStream.Close();

                // read response from site
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                // The body replaces FormMain.responseData, which CheckResponseForLoginToken reads
                // next.
                if (request.HaveResponse && response != null)
                {
                    using (Stream receiveStream = response.GetResponseStream())
                    { // Pipes the stream to a higher level stream reader with the required encoding format. 
                        using (StreamReader readStream = new StreamReader(receiveStream, Encoding.UTF8))
                        {
                            FormMain.responseData = readStream.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On any network or HTTP error the method returns before checking or closing,
                // leaving the dialog open for another try.
                MessageBox.Show(HelpLinks.errorPrefix + ex.Message + HelpLinks.slowConnectionMessage);
                return;
            }

            // check response for login token
            CheckResponseForLoginToken(false);

            // RetryLogIn calls this method again, so a first failure (loginAttempts 0 to 1)
            // resends once; a second failure shows the message, and both calls then reach Close.
            if (!loginSucceeded)
            {
                RetryLogIn();
            }

            this.Close();
        }

        // put response data in a string reader and parse for login token
        public bool CheckResponseForLoginToken(bool playSound)
        {
            // Reset so a stale success never survives a new response.
            loginSucceeded = false;

            try
            {
                StringReader reader = new StringReader(FormMain.responseData);
                // Reads until ReadLine returns null; the first matching line ends the scan.
                while (reader.ReadLine() is { } theLine)
                {
                    // check for login token
                    if (Regex.Match(theLine, HelpLinks.TextLogin, RegexOptions.IgnoreCase).Success)
                    {
                        loginSucceeded = true;
                        reader.Close();
                        reader.Dispose();

                        // The chime is only tried when the caller asks for it and the checked file
                        // exists; a missing file just skips the sound.
                        if ((playSound && File.Exists(Environment.GetEnvironmentVariable(HelpLinks.SystemRoot) + HelpLinks.ChimeSoundPath)))
                        {
                            // play chime sound
                            var chimePlayer = new SoundPlayer(Environment.GetEnvironmentVariable(HelpLinks.SoundSystemRoot) + HelpLinks.SoundChimePath);
                            chimePlayer.Play();
                        }
                        return loginSucceeded;
                    }
                }
                reader.Close();
            }
            catch (Exception ex)
            {
                // A null FormMain.responseData makes the StringReader throw, which lands here and
                // leaves loginSucceeded false.
                MessageBox.Show(HelpLinks.responseErrorPrefix + ex.Message, FormMain.ApplicationTitle);
            }
            return loginSucceeded;
        }

        /// <summary>
        /// Downloads a page into the shared response data
        /// </summary>
        public void DownloadPage(string pageUrl)
        {
            try
            {
                // Uses the same cookie container as the login post, so the page is fetched in that
                // session.
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(pageUrl);
                request.CookieContainer = Legacy.SessionCookieContainer;
                HttpWebResponse response = (HttpWebResponse)request.GetResponse();
                if (request.HaveResponse && response != null)
                {
                    using (Stream receiveStream = response.GetResponseStream())
                    { // Pipes the stream to a higher level stream reader with the required encoding format. 
                        using (System.IO.StreamReader readStream = new System.IO.StreamReader(receiveStream, Encoding.UTF8))
                        {
                            FormMain.responseData = readStream.ReadToEnd();
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Dispose all local objects
        /// </summary>
        private void DisposeObjects()
        {
            // Runs from FormClosing and disposes seven of the controls directly.
            this.textBox_InputUserName.Dispose();
            this.textBox_InputPassword.Dispose();
            this.labelEmail.Dispose();
            this.labelPassword.Dispose();
            this.checkBox_ShowLoginData.Dispose();
            this.buttonSaveLogin.Dispose();
            this.buttonLogIn.Dispose();
        }

        // Retry login
        private void RetryLogIn()
        {
            // Allows one retry: at 0 it increments and resends, at 1 or more it shows the failure
            // message.
            if (loginAttempts < 1)
            {
                loginAttempts += 1;
                SendLoginRequest();
                return;
            }
            MessageBox.Show(HelpLinks.loginFailedMessage, HelpLinks.loginFailedCaption);
        }

        // Show username and password
        private void checkBox_ShowLoginData_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBox_ShowLoginData.Checked)
            {
                // Unmasks both boxes together, username included, since the username box is masked
                // too.
                this.textBox_InputUserName.UseSystemPasswordChar = false;
                this.textBox_InputPassword.UseSystemPasswordChar = false;
            }
            else
            {
                this.textBox_InputUserName.UseSystemPasswordChar = true;
                this.textBox_InputPassword.UseSystemPasswordChar = true;
            }
        }

        // Save login for next time
        private void SaveLogin()
        {
            // StreamWriter with a path overwrites the file, so each save replaces both lines with
            // the current encrypted fields.
            StreamWriter sw = new StreamWriter(AppSettings.ApplicationPath + HelpLinks.loginDataFile);
            sw.WriteLine(HelpLinks.usernameLabel + strEncryptedUserName);
            sw.WriteLine(HelpLinks.passwordLabel + strEncryptedPassword);
            sw.Close();
            sw.Dispose();
        }// Load saved login and de-encrypt the data

        private void LoadLogin()
        {
            // Enabled first and disabled again only once a saved password is decrypted, so a
            // loaded password can't be unmasked with the checkbox.
            checkBox_ShowLoginData.Enabled = true;
            StreamReader sr = new StreamReader(AppSettings.ApplicationPath + HelpLinks.loginDataFile);
            // The reader is closed in finally, so a cut-off or undecryptable file is not left open.
            try
            {
                string line = sr.ReadLine();
                // Skips the first nine characters, the label prefix length this code expects; a
                // line of nine characters or fewer, such as an empty saved value, leaves the box
                // empty. A missing line gives null here and throws, which the constructor
                // swallows.
                if (line.Length > 9)
                {
                    strEncryptedUserName = line.Substring(9, (line.Length - 9));
                    textBox_InputUserName.Text = EncryptTripleDes.Decrypt(strEncryptedUserName, strPassPhrase);
                }

                line = sr.ReadLine();
                if (line.Length > 9)
                {
                    strEncryptedPassword = line.Substring(9, (line.Length - 9));
                    textBox_InputPassword.Text = EncryptTripleDes.Decrypt(strEncryptedPassword, strPassPhrase);
                    checkBox_ShowLoginData.Enabled = false;
                }
            }
            finally
            {
                sr.Close();
                sr.Dispose();
            }
        }

        // when form closes
        private void LoginForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            DisposeObjects();
        }


        // cancel button
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            FormMain.cancelLogin = true;
            this.Close();
        }

        // save user login to file
        private void buttonSaveLogin_Click(object sender, EventArgs e)
        {
            // Re-enabled here and disabled again at the end only when both boxes hold text.
            checkBox_ShowLoginData.Enabled = true;

            if (!string.IsNullOrEmpty(textBox_InputUserName.Text))
            {
                strEncryptedUserName = EncryptTripleDes.Encrypt(textBox_InputUserName.Text, strPassPhrase);
                // Saving a username also unchecks show and masks both boxes again.
                checkBox_ShowLoginData.Checked = false;
                textBox_InputUserName.UseSystemPasswordChar = true;
                textBox_InputPassword.UseSystemPasswordChar = true;
            }
            else
                strEncryptedUserName = "";

            if (!string.IsNullOrEmpty(textBox_InputPassword.Text))
            {
                // Saving the password needs a Yes to the warning.
                if (MessageBox.Show(HelpLinks.saveLoginMessage, "WARNING!",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                    == DialogResult.Yes)
                {
                    strEncryptedPassword = EncryptTripleDes.Encrypt(textBox_InputPassword.Text, strPassPhrase);
                    textBox_InputUserName.UseSystemPasswordChar = true;
                    textBox_InputPassword.UseSystemPasswordChar = true;
                }
                else
                {
                    // A refused save also drops a password saved or loaded before.
                    strEncryptedPassword = "";
                    SaveLogin();
                    return;
                }
            }
            else
                strEncryptedPassword = "";

            // With both values saved, the show checkbox is locked so the saved data stays masked.
            if (!string.IsNullOrEmpty(textBox_InputUserName.Text) && !string.IsNullOrEmpty(textBox_InputPassword.Text))
                checkBox_ShowLoginData.Enabled = false;

            SaveLogin();
        }

        /// <summary>
        /// Does nothing; buttonLogIn_Click reads the checkbox state directly.
        /// </summary>
        private void checkBoxLoginBrowser_CheckedChanged(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so only base disposal runs
            // unless it is set elsewhere.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Control names and texts come from HelpLinks; the browser checkbox is hidden and disabled
        /// here, and CancelButton maps the Esc key to buttonCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBox_InputUserName = new TextBox();
            this.textBox_InputPassword = new TextBox();
            this.label_LoginStatus = new Label();
            this.checkBox_ShowLoginData = new CheckBox();
            this.labelEmail = new Label();
            this.labelPassword = new Label();
            this.buttonCancel = new Button();
            this.buttonLogIn = new Button();
            this.buttonSaveLogin = new Button();
            this.checkBoxLoginBrowser = new CheckBox();
            this.SuspendLayout();
            // 
            // textBox_InputUserName
            // 
            this.textBox_InputUserName.Location = new Point(80, 21);
            this.textBox_InputUserName.Name = HelpLinks.userNameBoxName;
            this.textBox_InputUserName.Size = new Size(180, 20);
            this.textBox_InputUserName.TabIndex = 0;
            // 
            // textBox_InputPassword
            // 
            this.textBox_InputPassword.Location = new Point(80, 57);
            this.textBox_InputPassword.Name = HelpLinks.passwordBoxName;
            this.textBox_InputPassword.Size = new Size(180, 20);
            this.textBox_InputPassword.TabIndex = 1;
            // 
            // label_LoginStatus
            // 
            this.label_LoginStatus.AutoSize = true;
            this.label_LoginStatus.Font = new Font(HelpLinks.statusFontName, 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label_LoginStatus.ForeColor = Color.ForestGreen;
            this.label_LoginStatus.Location = new Point(162, 97);
            this.label_LoginStatus.Name = HelpLinks.statusLabelName;
            this.label_LoginStatus.Size = new Size(0, 15);
            this.label_LoginStatus.TabIndex = 2;
            // 
            // checkBox_ShowLoginData
            // 
            this.checkBox_ShowLoginData.AutoSize = true;
            this.checkBox_ShowLoginData.Location = new Point(22, 41);
            this.checkBox_ShowLoginData.Name = HelpLinks.showLoginCheckBoxName;
            this.checkBox_ShowLoginData.Size = new Size(53, 17);
            this.checkBox_ShowLoginData.TabIndex = 3;
            this.checkBox_ShowLoginData.Text = HelpLinks.showLoginCheckBoxText;
            this.checkBox_ShowLoginData.UseVisualStyleBackColor = true;
            this.checkBox_ShowLoginData.CheckedChanged += new EventHandler(this.checkBox_ShowLoginData_CheckedChanged);
            // 
            // labelEmail
            // 
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new Point(19, 24);
            this.labelEmail.Name = HelpLinks.emailLabelName;
            this.labelEmail.Size = new Size(35, 13);
            this.labelEmail.TabIndex = 4;
            this.labelEmail.Text = HelpLinks.emailLabelText;
            // 
            // labelPassword
            // 
            this.labelPassword.AutoSize = true;
            this.labelPassword.Location = new Point(19, 60);
            this.labelPassword.Name = HelpLinks.passwordLabelName;
            this.labelPassword.Size = new Size(56, 13);
            this.labelPassword.TabIndex = 4;
            this.labelPassword.Text = HelpLinks.passwordLabelText;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.FlatStyle = FlatStyle.Flat;
            this.buttonCancel.Location = new Point(172, 95);
            this.buttonCancel.Name = HelpLinks.cancelButtonName;
            this.buttonCancel.Size = new Size(87, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = HelpLinks.cancelButtonText;
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonLogIn
            // 
            this.buttonLogIn.FlatStyle = FlatStyle.Flat;
            this.buttonLogIn.Location = new Point(81, 95);
            this.buttonLogIn.Name = HelpLinks.logInButtonName;
            this.buttonLogIn.Size = new Size(87, 23);
            this.buttonLogIn.TabIndex = 6;
            this.buttonLogIn.Text = HelpLinks.logInButtonText;
            this.buttonLogIn.UseVisualStyleBackColor = true;
            this.buttonLogIn.Click += new EventHandler(this.buttonLogIn_Click);
            // 
            // buttonSaveLogin
            // 
            this.buttonSaveLogin.FlatStyle = FlatStyle.Flat;
            this.buttonSaveLogin.Location = new Point(22, 79);
            this.buttonSaveLogin.Name = HelpLinks.saveLoginButtonName;
            this.buttonSaveLogin.Size = new Size(52, 39);
            this.buttonSaveLogin.TabIndex = 8;
            this.buttonSaveLogin.Text = HelpLinks.saveLoginButtonText;
            this.buttonSaveLogin.UseVisualStyleBackColor = true;
            this.buttonSaveLogin.Click += new EventHandler(this.buttonSaveLogin_Click);
            // 
            // checkBoxLoginBrowser
            // 
            this.checkBoxLoginBrowser.AutoSize = true;
            this.checkBoxLoginBrowser.Enabled = false;
            this.checkBoxLoginBrowser.Location = new Point(104, 4);
            this.checkBoxLoginBrowser.Name = HelpLinks.loginBrowserCheckBoxName;
            this.checkBoxLoginBrowser.Size = new Size(96, 17);
            this.checkBoxLoginBrowser.TabIndex = 9;
            this.checkBoxLoginBrowser.Text = HelpLinks.loginBrowserCheckBoxText;
            this.checkBoxLoginBrowser.UseVisualStyleBackColor = true;
            this.checkBoxLoginBrowser.Visible = false;
            this.checkBoxLoginBrowser.CheckedChanged += new EventHandler(this.checkBoxLoginBrowser_CheckedChanged);
            // 
            // LoginForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.ControlDarkDark;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new Size(280, 136);
            this.Controls.Add(this.checkBoxLoginBrowser);
            this.Controls.Add(this.buttonSaveLogin);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonLogIn);
            this.Controls.Add(this.labelPassword);
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.checkBox_ShowLoginData);
            this.Controls.Add(this.label_LoginStatus);
            this.Controls.Add(this.textBox_InputPassword);
            this.Controls.Add(this.textBox_InputUserName);
            this.MaximizeBox = false;
            this.MaximumSize = new Size(296, 191);
            this.MinimizeBox = false;
            this.MinimumSize = new Size(296, 0);
            this.Name = HelpLinks.loginFormName;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = HelpLinks.loginFormTitle;
            this.FormClosing += new FormClosingEventHandler(this.LoginForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
