namespace ProductManagerRENROVAN
{
    public static partial class HelpLinks
    {
        // LoginForm (buttonLogIn_Click): shown when e-mail or password is missing.
        public const string missingLoginMessage = "Please enter your e-mail and password.";
        // LoginForm.SendLoginRequest: the login POST body is getSHToken + e-mail + getSHToken2 + password (URL-encoded).
        public const string getSHToken = "email=";
        public const string getSHToken2 = "&password=";
        // LoginForm.SendLoginRequest: the store's login POST address and its referer (AppSettings.StoreBaseUrl).
        public static string uSHToken => AppSettings.StoreBaseUrl + "/customer/account/loginPost/";
        public static string referer => AppSettings.StoreBaseUrl + "/customer/account/login/";
        // LoginForm.SendLoginRequest: request method and content type of the login POST.
        public const string PostMethod = "POST";
        public const string ContentType = "application/x-www-form-urlencoded";
        // LoginForm.SendLoginRequest: message when the request fails.
        public const string errorPrefix = "Error: ";
        public const string slowConnectionMessage = "\r\n\r\nThe connection may be slow or the store may be down, please try again.";
        // LoginForm.CheckResponseForError: regex of a line of the signed-in account page (the same marker CheckIfLoggedIn looks for).
        public const string TextLogin = "<body class=\" customer-account-index\">";
        // LoginForm.CheckResponseForError: the Windows chime played after a login (environment variable + path).
        public const string SystemRoot = "SystemRoot";
        public const string ChimeSoundPath = "\\media\\chimes.wav";
        public const string SoundSystemRoot = "SystemRoot";
        public const string SoundChimePath = "\\media\\chimes.wav";
        // LoginForm.CheckResponseForError: message when the response cannot be read.
        public const string responseErrorPrefix = "Error reading the login response: ";
        // LoginForm.RetryLogIn: message and caption when the second attempt fails too.
        public const string loginFailedMessage = "Login failed. Please check your e-mail and password.";
        public const string loginFailedCaption = "Login failed";
        // LoginForm.SaveLogin/LoadLogin: saved login file under the program folder (the constructor tests "\\login.dat") and its two 9-character labels.
        public const string loginDataFile = "\\login.dat";
        public const string loginDataPath = "\\login.dat";
        public const string usernameLabel = "Username=";
        public const string passwordLabel = "Password=";
        // LoginForm.buttonSaveLogin_Click: warning before the password is saved.
        public const string saveLoginMessage = "The password will be saved encrypted in a file on this computer. Do you want to save the password?";
        // LoginForm.InitializeComponent: control names, captions and the status font.
        public const string userNameBoxName = "textBox_InputUserName";
        public const string passwordBoxName = "textBox_InputPassword";
        public const string statusFontName = "Microsoft Sans Serif";
        public const string statusLabelName = "label_LoginStatus";
        public const string showLoginCheckBoxName = "checkBox_ShowLoginData";
        public const string showLoginCheckBoxText = "Show";
        public const string emailLabelName = "labelEmail";
        public const string emailLabelText = "E-mail";
        public const string passwordLabelName = "labelPassword";
        public const string passwordLabelText = "Password";
        public const string cancelButtonName = "buttonCancel";
        public const string cancelButtonText = "Cancel";
        public const string logInButtonName = "buttonLogIn";
        public const string logInButtonText = "Log In";
        public const string saveLoginButtonName = "buttonSaveLogin";
        public const string saveLoginButtonText = "Save Login";
        public const string loginBrowserCheckBoxName = "checkBoxLoginBrowser";
        public const string loginBrowserCheckBoxText = "Log in in browser";
        public const string loginFormName = "LoginForm";
        public const string loginFormTitle = "Log in to RENROVAN3D";
    }
}
