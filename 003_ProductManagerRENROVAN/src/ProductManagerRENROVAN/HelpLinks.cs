namespace ProductManagerRENROVAN
{
    // Constants of DownloadProductDataForm and the library-page, read-me and thumbnail classes it
    // calls: WriteTextbox modes, status texts, file names under a product folder
    // <AppSettings.ProductDataFolder>\<sku>\ (pd\ product page
    // data and promo pictures, ld\ library page, readme\ read-me PDF), product-page line markers
    // whose lengths the parser fixes, and store URLs built on AppSettings.StoreBaseUrl; then those of
    // LoginForm and CheckIfLoggedIn, and the online help address (FormMain).
    public static class HelpLinks
    {
        // WriteTextbox modes ("cancel" is the fourth); "append" adds "  -  status" to the current line
        public const string strAppend = "append";
        public const string strNewline = "newline";
        public const string strBadSKU = "badsku";

        // progress and summary texts in the results box
        public const string strProductDataDownloadResults = "Product data download results:\r\n\r\n";
        public const string strGettingProductPageFor = "Getting Product Page for:                ";
        public const string strNewProductPageDownloaded = "New Product Page for: ";
        public const string strNewReadMeDownloaded = "New ReadMe PDF for: ";
        public const string strCancelOperation = "\r\nOperation cancelled!\r\n";
        public const string strBadSKUOrProductName = "\r\nBad SKU or product name: ";
        public const string strBadSkuSeparator = "  -  SKU: ";
        public const string strBadSkuLineEnd = "\r\n";
        // SKU shown for an entry whose SKU could not be read
        public const string strWarning = "WARNING";

        // download log <ProductDataFolder>\ProductDataGathering.txt, one CSV line a product
        public const string strLogPrefix = "\"";
        public const string strLogNameSeparator = "\",\"";
        public const string strLogStatusSeparator = "\",\"";
        public const string strLogLineEnd = "\"";
        public const string strError = ",ERROR";
        // error log under the product data root
        public const string strErrorLogFile = "\\ProductDataGatheringErrors.txt";
        public const string strErrorLogSeparator = ",";
        public const string strBadSkuLogEntry = ",bad SKU or product name";
        public const string strLogDateFormat = "yyyy-MM-dd HH:mm:ss";
        public const string strErrorGettingOfflineData = "  Error getting product data for: ";

        // folders and files of a product (<root> + strSkuFolderPrefix + sku + ...)
        public const string strSkuFolderPrefix = "\\";
        public const string strProductDataFolder = "\\";
        public const string strLibraryFolder = "\\";
        public const string strReadMeFolder = "\\";
        public const string strThumbnailFolderPrefix = "\\";
        public const string strPromoThumbnailFile = "\\thumb.jpg";
        // converted library page, encrypted or plain: either one means the library page is saved
        public const string strLibraryPageFile = "\\ld.hnc";
        public const string strLibraryPageNoBlankFile = "\\ld.htm";
        // product page data (XML) and the raw product page, encrypted (pd.xnc, pd.onc) or plain (pd.xml)
        public static string strExistingProductDataFile => ProductDataXmlFileName;
        public static string ProductDataXmlFileName => Properties.Settings.Default.dbUseEncryption ? "\\pd.xnc" : "\\pd.xml";
        // raw product page in the pd folder; also the file under the program folder that keeps the last page's collected lines
        public const string ProductDataGatheringFile = "\\pd.onc";
        // marker in the pd folder: the product page was blank (written) or is found again on a rescan (deleted)
        public const string strNoBlankFile = "\\np";
        public const string missingProductPageFile = "\\np";
        public const string strBlankPageText = "blank product page";
        // read-me PDF <readme folder>\<sku>.pdf and the "nr" marker GetRenrovanReadMePage writes on a 404
        public const string strReadMePdfPrefix = "\\";
        public const string strReadMePdfExtension = ".pdf";
        public const string strReadMeNoPdfFile = "\\nr";
        public const string missingReadMeHtmlReadmeFile = "\\nr";
        // partly written folder removed when a product page fails
        public const string strFailedDownloadFolder = "\\pd";
        // promo pictures pd\renrovan-NN.ext (01, 02, ...); a forbidden one (HTTP 403) gets the placeholder from the program folder
        public const string strPromoFileName = "renrovan-";
        public const string strPromoFileSeparator = "\\";
        public const string strFirstImageIndex = "01";
        public const string strForbiddenImageFile = "\\img\\forbidden.jpg";
        public const string strForbiddenFileName = "\\renrovan-";
        public const string strForbiddenExtension = ".jpg";
        // CreateThumbnailImage.CreateThumbnailImageByFile result on success
        public const string strThumbnailCreated = "Thumbnail created";
        // a promo picture prepared in the program folder, copied beside the promo pictures with its own thumbnail
        public const string strTempPromoFile = "\\img\\temp_promo.jpg";
        public const string strTempPromoCopyName = "\\promo";
        public const string strTempPromoThumbnailFile = "\\thumb_promo.jpg";
        // test product page under the program folder (check box "load product page from file")
        public const string ProductPageLoadTestFile = "\\test\\product_page.html";

        // library page: mode argument of GetAndSaveRenrovanLibraryPageData
        public const string strPartialProductNameSearch = "partial";

        // product page download results (GetPage, GetProductPageContent)
        public const string strPageLoaded = "pageLoaded";
        public const string strProductPageTitle = "productPage";
        public const string strAjaxPageTitle = "ajaxPage";
        public static string strProductPageURL => AppSettings.StoreBaseUrl + "/catalog/product/view/id/";
        // HttpStatusCode names as GetPage returns them (429 has no name in the enum)
        public const string strHttpResultTooManyRequests = "429";
        public const string strHttpResultForbidden = "Forbidden";
        public const string strProductPageDownloaded = "productPageDownloaded";
        public const string strProductPageWasBlank = "productPageWasBlank";
        public const string strPageNotFound = "pageNotFound";
        public const string strTooManyRequests = "tooManyRequests";
        // status written per product
        public const string newlyDownloadedProduct = "new product data";
        public const string strProductPageNotFound = "product page blank";
        public const string strProductPageStatusNotAvailable = "product page not available";
        public const string strTooManyRequestsStatus = "too many requests, try again later";
        public const string strNoPromoPicturesStatus = "no promo pictures";
        public const string strProductPageEntrySeparator = "  -  Product Page: ";
        // read-me PDF results: GetRenrovanReadMePage_GetPdf returns "OK" or the error status
        public const string strReadMeEmpty = "(404) Not Found";
        public const string strReadMeNotAvailable = "ReadMe PDF not available";
        public const string strPdfReadMeFound = "OK";
        public const string strReadMeEntrySeparator = "  -  ReadMe PDF: ";

        // product page line markers (trimmed lines; the parser compares them by exact length)
        public const string strProductPageFoundText = "<div class=\"product-view\">";                                  // 26
        public const string strProductMainPageCheckTag = "<!-- end main_view -->";
        public const string strPromoImageSectionEnd = "<div class=\"product-gallery-end\">";                          // 33
        public const string strArtistStartCheckTag = "<div class=\"product-artists\">Artists:</div>";                 // 43
        public const string strArtistEndCheckTag = "</div>";
        public const string strArtistSkipLine = "<span class=\"separator\">,</span>";
        public const string strOriginalsLinkCheckTag = "<a href=\"/originals/\">";                                    // 22
        public const string strOriginalsLink = "<a href=\"/originals/\">";
        public const string strArtistSeparator = "&nbsp;&nbsp;";                                                     // 12
        public const string strProductRequirementStartCheckTag = "<div class=\"product_required\">Required Products:</div>"; // 54
        public const string strProductRequirementEndCheckTag = "</ul>";
        public const string strRequiredProductPattern = "data-id=\"[0-9]+\"><a href=\"/.+?\">.+?</a>";
        public const string strRequiredProductIdPattern = "[0-9]+";
        public const string strSkuFormat = "{0:000000}";
        // between the id and the link of one required product; entries are joined by "\",\"" (FormMain.OffLineMode splits both)
        public const string strRequiredProductSeparator = "::";
        public const string strProductFileFormatsStartCheckTag = "<div class=\"fileformat\">";                       // 24
        public const string strProductFileFormatsSecondLine = "<strong>File Formats:</strong>";                       // 30
        public const string strBundleSection = "<div class=\"bundle_title\">This Bundle Includes:</div>";              // 53
        // bundle items: data-products="id,id" (15 characters before the list, 1 after)
        public const string strBundleItemsPattern = "data-products=\"[0-9,]*\"";
        public const string strBundleIsInStartCheckTag = "<li id=\"bundle_list\">";                                   // 21
        public const string strBundleHeadLink = "<h4><a href=\"/bundles\">Bundles</a></h4>";                          // 39
        public const string strBundleHeadLinkSlash = "<h4><a href=\"/bundles/\">Bundles:</a></h4>";                    // 41
        public const string strAttributeStartIndicator = "</div>";                                                  // 6
        public const string strSystemRequirementsIndicator = "<hr />";                                              // 6
        public const string strDocumentationStartIndicator = "<h3>Docs:</h3>";                                      // 14
        public const string strNotesStartIndicator = "<h3>Notes</h3>";                                              // 14
        public const string strNotesEndIndicator = "<div class=\"clear\"></div>";
        public const string strDocumentationSectionStart = "<li class=\"product_doc\">";                            // 24
        public const string strDocumentationListStart = "<ul class=\"doc_list\"";
        // documentation ids: data-ids="id,id" (10 characters before the list, 1 after)
        public const string strDocumentationIdsPattern = "data-ids=\"[0-9,]+\"";
        public static string strDocumentationLinkStart => "<a href=\"" + AppSettings.StoreBaseUrl + "/doku.php/public/read_me/index/";
        public const string strDocumentationLinkMiddle = "/start\">Documentation ";
        public const string strDocumentationLinkEnd = "</a> ";
        public const string strDocumentationNotFound = "Documentation section found, but no documentation list.";
        // lines of the collected data (debug boxes) and XML element names
        public const string strProductNamePrefix = "ProductName::";
        public const string strDocumentationPrefix = "Documentation::";
        public const string strProductNameElement = "productname";
        public const string strDocumentationElement = "documentation";
        public const string strUnknown = "unknown";
        public const string strNone = "none";
        // characters not valid in XML (removeInvalidXmlChars)
        public const string strInvalidXmlCharsPattern = "(?<![\\uD800-\\uDBFF])[\\uDC00-\\uDFFF]|[\\uD800-\\uDBFF](?![\\uDC00-\\uDFFF])|[\\x00-\\x08\\x0B\\x0C\\x0E-\\x1F\\x7F-\\x9F\\uFEFF\\uFFFE\\uFFFF]";

        // message boxes
        public const string strDownloadStillRunning = "The download is still running. Cancel it before closing this window.";
        public const string strClearProductListQuestion = "Clear the 'Download' list?";
        public const string strDataFolderNotFound = "Product data folder not found!";
        public const string strDataFolderNotFoundTitle = "Delete Product Data Folder";

        // captions of DownloadProductDataForm's controls
        public const string DownloadProductDataFormText = "Download Product Data";
        public const string buttonStartDownloadText = "Start";
        public const string buttonCancelGetOfflineDataDataText = "Cancel";
        public const string buttonCloseText = "Close";
        public const string labelLimitTo2Text = "pictures";
        public const string checkBoxPromoPictureLimitText = "Limit promo pictures to";
        public const string buttonDeleteProductDataFolderText = "Delete Product Data Folder";
        public const string checkBoxRescanMissingProductPagesText = "Rescan missing product pages";
        public const string checkBoxScanEmptyFoldersText = "Scan empty folders";
        public const string groupBoxLibraryDataPagesText = "Library Pages";
        public const string checkBoxGetLibraryPagesText = "Get library pages";
        public const string radioButtonGetLibraryPagesOnlyIfNoProductPageText = "Only if no product page";
        public const string radioButtonGetLibraryPagesAlwaysText = "Always";
        public const string groupBoxProductDataPagesText = "Product Pages";
        public const string checkBoxGetProductPagesText = "Get product pages";
        public const string richTextBox1Text = "";
        public const string button1Text = "Test";
        public const string groupBoxProductDataToDownloadText = "Products";
        public const string radioButtonDownloadListText = "Download list";
        public const string radioButtonDownloadAllText = "All products";
        public const string checkBoxLoadProductPageFromFileText = "Load product page from test file";
        public const string checkBoxGetReadMePdfText = "Get ReadMe PDFs";
        public const string groupBoxReadMePdfText = "ReadMe PDFs";
        public const string checkBoxRescanMissingReadmePdfsText = "Rescan missing ReadMe PDFs";

        // LoginForm (buttonLogIn_Click): shown when e-mail or password is missing.
        public const string missingLoginMessage = "Please enter your e-mail and password.";
        // LoginForm.SendLoginRequest: the login POST body is LoginEmailParameter + e-mail + LoginPasswordParameter + password (URL-encoded).
        public const string LoginEmailParameter = "email=";
        public const string LoginPasswordParameter = "&password=";
        // LoginForm.SendLoginRequest: the store's login POST address and its referer (AppSettings.StoreBaseUrl).
        public static string LoginPostUrl => AppSettings.StoreBaseUrl + "/customer/account/loginPost/";
        public static string referer => AppSettings.StoreBaseUrl + "/customer/account/login/";
        // LoginForm.SendLoginRequest: request method and content type of the login POST.
        public const string PostMethod = "POST";
        public const string ContentType = "application/x-www-form-urlencoded";
        // LoginForm.SendLoginRequest: message when the request fails.
        public const string errorPrefix = "Error: ";
        public const string slowConnectionMessage = "\r\n\r\nThe connection may be slow or the store may be down, please try again.";
        // LoginForm.CheckResponseForLoginToken and CheckIfLoggedIn.IsLoggedIn: regex of a line of the signed-in account page.
        public const string TextLogin = "<body class=\" customer-account-index\">";
        // LoginForm.CheckResponseForLoginToken and CheckIfLoggedIn.IsLoggedIn: the Windows chime played after a login (environment variable + path).
        public const string SystemRoot = "SystemRoot";
        public const string ChimeSoundPath = "\\media\\chimes.wav";
        public const string SoundSystemRoot = "SystemRoot";
        public const string SoundChimePath = "\\media\\chimes.wav";
        // LoginForm.CheckResponseForLoginToken: message when the response cannot be read.
        public const string responseErrorPrefix = "Error reading the login response: ";
        // LoginForm.RetryLogIn: message and caption when the second attempt fails too.
        public const string loginFailedMessage = "Login failed. Please check your e-mail and password.";
        public const string loginFailedCaption = "Login failed";
        // LoginForm.SaveLogin/LoadLogin: saved login file under the program folder and its two 9-character labels.
        public const string loginDataFile = "\\login.dat";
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

        // Online help page opened from the Help menu (FormMain onlineHelpToolStripMenuItem_Click).
        public static string OnlineHelpUrl = "https://www.productvendor.example/help/";
    }
}
