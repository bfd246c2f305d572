namespace ProductManagerRENROVAN
{
    // Constants of the offline viewer FormMain.OffLineMode (FormMain.OfflineView.cs); LoadRenrovanLibraryPageData also uses NoPage and VideoReplacement.
    // A product folder is <AppSettings.ProductDataFolder>\<sku>\ with pd\ (product page data
    // pd.xnc|pd.xml, promo pictures renrovan-NN.*) and ld\ (library page ld.onc|ld.ori raw,
    // ld.hnc|ld.htm converted, gallery pictures dazl-NN.*).
    public static class Texts
    {
        // label2 prefix: OffLineMode called with the flag turned on / off, then the caller's name
        public const string CallerTextOn = "OffLineMode on <- ";
        public const string CallerTextOff = "OffLineMode off <- ";
        // start of every generated page; DisplayDataInBrowser appends the closing tags
        public const string PageHeader = "<html><head><meta http-equiv=\"cache-control\" content=\"no-cache\"></head><body style=\"background-color: #ffffff; color: #333366; font-family: Verdana, Geneva, sans-serif; font-size: 13px;\">";
        // view-mode names (the literals the callers pass)
        public const string LibraryPage = "libraryPage";
        public const string FrontPage = "promoPictures";
        public const string FrontPageCheck = "promoPictures";
        public const string ProductPageFromFront = "productPage";
        public const string ProductPageEncrypted = "productPage";
        public const string ProductPagePlain = "productPage";
        public const string LibraryPageEncrypted = "libraryPage";
        public const string LibraryPagePlain = "libraryPage";
        // images mode: shown when the product page data (encrypted or plain) was saved with its pictures
        public const string FrontMarkerPath1 = "\\";
        public const string FrontMarkerSku1 = "\\";
        public const string FrontMarkerFile1 = "pd.xnc";
        public const string FrontMarkerPath2 = "\\";
        public const string FrontMarkerSku2 = "\\";
        public const string FrontMarkerFile2 = "pd.xml";
        // the promo pictures in the pd folder; the ending filter keeps .jpg, .jpeg and .png (the
        // endings FormPictureViewer steps through)
        public const string ImagesPath = "\\";
        public const string ImagesSku = "\\";
        public const string ImagesPattern = "renrovan-*";
        public const string ImageExtension = "g";
        public const string NoImages = "<h3>No promo pictures saved for this product.</h3>";
        // one picture; its id is the file that a click opens in FormPictureViewer (AddFileIdPictures)
        public const string SizedImageStart = "<img id=\"";
        public const string SizedImageWidth = "\" width=\"";
        public const string SizedImageSrc = "\" src=\"";
        public const string SizedImageEnd = "\"><br><br>";
        public const string ImageStart = "<img id=\"";
        public const string ImageSrc = "\" src=\"";
        public const string ImageEnd = "\"><br><br>";
        // no promo pictures: a saved library page is shown instead
        public const string ProductMarkerPath1 = "\\";
        public const string ProductMarkerSku1 = "\\";
        public const string ProductMarkerFile1 = "\\ld.hnc";
        public const string ProductMarkerPath2 = "\\";
        public const string ProductMarkerSku2 = "\\";
        public const string ProductMarkerFile2 = "\\ld.htm";
        public const string NoFrontPageData = "<h3>No promo pictures or library page saved for this product.</h3>";
        // encrypted product page data file (pd folder)
        public const string EncDataPath = "\\";
        public const string EncDataSku = "\\";
        public const string EncDataFile = "pd.xnc";
        public const string DataFolderPath = "\\";
        public const string DataFolderSku = "\\";
        // Legacy.ParseMode value: build the library page again from the raw data (ld.onc|ld.ori)
        public const string PageSourceLibrary1 = "parseRaw";
        public const string PageSourceLibrary2 = "parseRaw";
        public const string PageSourceLibrary3 = "parseRaw";
        // raw library data, encrypted
        public const string EncPagePath = "\\";
        public const string EncPageSku = "\\";
        public const string EncPageFile = "\\ld.onc";
        public const string EncLibPagePath = "\\";
        public const string EncLibPageSku = "\\";
        public const string EncLibPageFile = "\\ld.onc";
        // converted library page, encrypted
        public const string EncHtmlPath = "\\";
        public const string EncHtmlSku = "\\";
        public const string EncHtmlFile = "\\ld.hnc";
        public const string EncHtmlReadPath = "\\";
        public const string EncHtmlReadSku = "\\";
        public const string EncHtmlReadFile = "\\ld.hnc";
        public const string EncLibHtmlPath = "\\";
        public const string EncLibHtmlSku = "\\";
        public const string EncLibHtmlFile = "\\ld.hnc";
        public const string EncLibHtmlReadPath = "\\";
        public const string EncLibHtmlReadSku = "\\";
        public const string EncLibHtmlReadFile = "\\ld.hnc";
        // plain product page data file (pd folder); also the file name the data-file loop keeps
        public const string PlainDataPath = "\\";
        public const string PlainDataSku = "\\";
        public const string PlainDataFile = "pd.xml";
        public const string EncryptedDataFile = "pd.xnc";
        public const string DataFilesPath = "\\";
        // plain converted library page, opened as a file
        public const string PlainHtmlPath = "\\";
        public const string PlainHtmlSku = "\\";
        public const string PlainHtmlFile = "\\ld.htm";
        public const string PlainHtmlNavPath = "\\";
        public const string PlainHtmlNavSku = "\\";
        public const string PlainHtmlNavFile = "\\ld.htm";
        // raw library data, plain
        public const string PlainLibPagePath = "\\";
        public const string PlainLibPageSku = "\\";
        public const string PlainLibPageFile = "\\ld.ori";
        public const string PlainLibHtmlPath = "\\";
        public const string PlainLibHtmlSku = "\\";
        public const string PlainLibHtmlFile = "\\ld.htm";
        public const string PlainLibHtmlReadPath = "\\";
        public const string PlainLibHtmlReadSku = "\\";
        public const string PlainLibHtmlReadFile = "\\ld.htm";
        // labelLibFile status while a page loads
        public const string LoadingPage = "Loading library data file ...";
        public const string LoadingHtml = "Loading library page file ...";
        public const string LoadingLibPage = "Loading library data file ...";
        public const string LoadingLibHtml = "Loading library page file ...";
        public const string LoadingPlainLibPage = "Loading library data file ...";
        public const string LoadingPlainLibHtml = "Loading library page file ...";
        // what LoadRenrovanLibraryPageData.LoadRenrovanLibraryPage returns without a data file
        public const string NoPage = "noDataFile";
        public const string NoLibPage = "noDataFile";
        public const string NoPlainLibPage = "noDataFile";
        // prefix of the saved gallery pictures in a library page ("<prefix>dazl-NN.ext"); it is
        // replaced by the product's ld folder, where the pictures are saved as dazl-NN.ext
        public const string ImageToken1 = "s3dcy84fvvlkk3kwhuu";
        public const string ImageToken2 = "s3dcy84fvvlkk3kwhuu";
        public const string ImageToken3 = "s3dcy84fvvlkk3kwhuu";
        public const string ImageToken4 = "s3dcy84fvvlkk3kwhuu";
        public const string ImageToken5 = "s3dcy84fvvlkk3kwhuu";
        public const string ImageToken6 = "s3dcy84fvvlkk3kwhuu";
        public const string ImageDir1 = "\\";
        public const string ImageDir2 = "\\";
        public const string ImageDir3 = "\\";
        public const string ImageDir4 = "\\";
        public const string ImageDir5 = "\\";
        public const string ImageDir6 = "\\";
        public const string ImageDirEnd1 = "\\";
        public const string ImageDirEnd2 = "\\";
        public const string ImageDirEnd3 = "\\";
        public const string ImageDirEnd4 = "\\";
        public const string ImageDirEnd5 = "\\";
        // the charset line the converted page carries; the pane is handed the text directly
        public const string RemoveToken1 = "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">";
        public const string RemoveToken2 = "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">";
        public const string RemoveToken3 = "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">";
        public const string RemoveToken4 = "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">";
        public const string RemoveToken5 = "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">";
        public const string RemoveToken6 = "<meta http-equiv=\"content-type\" content=\"text/html; charset=utf-8\">";
        // nothing saved for the asked view
        public const string NoFrontPageInfo = "<h3>No promo pictures saved for this product.</h3>";
        public const string NoProductPageData = "<h3>No product page data saved for this product.</h3>";
        public const string NoPageData = "<h3>No saved data for this product.</h3>";
        public const string WrongKeyMessage = "The product data file can not be decrypted with the current key.";
        // elements of the product page XML written by DownloadProductDataForm (two named in HelpLinks)
        public const string NodeProductName = HelpLinks.strProductNameElement;
        public const string NodeSku = "sku";
        public const string NodeArtists = "artists";
        public const string NodeCompatibleFigures = "compatiblefigures";
        public const string NodeCompatibleSoftware = "compatiblesoftware";
        public const string NodeFileFormats = "fileformats";
        public const string NodeRequiredProducts = "requiredproducts";
        public const string NodeProductDescription = "desc";
        public const string NodeIncludedInBundle = "isinthesebundles";
        public const string NodeBundleItems = "bundleitems";
        public const string NodeExtraInfo = "includedandfeaturedesc";
        public const string NodeDetails = "notes";
        public const string NodeArtistLinks = HelpLinks.strDocumentationElement;
        // parts of the page built from the XML
        public const string ProductNameStart = "<h2>";
        public const string ProductNameEnd = "</h2>";
        public const string SkuLabel = "<hr><strong>SKU: &nbsp;</strong>";
        public const string ArtistsLabel = "<hr><strong>ARTISTS: &nbsp;</strong>";
        public const string TagPattern1 = "<(.|\\n)*?>";
        public const string TagPattern2 = "<(.|\\n)*?>";
        public const string TagPattern3 = "<(.|\\n)*?>";
        // required products: entries "<id><field separator><link>" joined by "\",\"" (DownloadProductDataForm), or plain names
        public const string RequiredIdPattern = "^[0-9]{6}$";
        public const string RequiredSeparator = "\",\"";
        public const string RequiredFieldSeparator = HelpLinks.strRequiredProductSeparator;
        public const string RequiredNameSeparator = ",";
        public const string LinkOld = "<a href=\"";
        public const string LinkOwned = "<a style=\"color: #008000;\" href=\"";
        public const string LinkNotOwned = "<a style=\"color: #cc0000;\" href=\"";
        // each mark ends with the 8 characters ",&nbsp; " that are cut after the last entry
        public const string OwnedMark = " (owned),&nbsp; ";
        public const string NotOwnedMark = " (not owned),&nbsp; ";
        public const string OwnedNameMark = " (owned),&nbsp; ";
        public const string NotOwnedNameMark = " (not owned),&nbsp; ";
        public const string RequiredStart = "<hr><strong>REQUIRED PRODUCTS: </strong>&nbsp;";
        public const string RequiredEnd = "<br>";
        // embedded videos, replaced when "block videos" is ticked
        public const string VideoPattern = "<iframe.+?</iframe>";
        public const string VideoReplacement = "<h3 style=\"color: red\">[VIDEO BLOCKED]</h3>";
        public const string DescriptionLabel = "<hr><strong>DESCRIPTION: </strong><br>";
        public const string BundleLinkEnd = "</a> &nbsp;";
        public const string BundlesStart = "<hr><h3>This product is in these bundles</h3>";
        public const string BundlesEnd = "<br>";
        public const string BundleItemLinkEnd = "</a> &nbsp;";
        public const string BundleItemsLabel = "<hr><h3>Products in this bundle</h3>";
        public const string DetailsLabel = "<hr><strong>NOTES: </strong><br>";
        public static string ArtistLinkStart => "<a href=" + AppSettings.StoreBaseUrl + "/catalogsearch/result/?q=";
        public const string ArtistLinkEnd = "</a> &nbsp;";
        public const string ArtistsListStart = "<hr><strong>DOCUMENTATION: &nbsp;</strong>";
        public const string ArtistsListEnd = "<br>";
        public const string SingleArtistStart = "<hr><strong>DOCUMENTATION: &nbsp;</strong>";
        public const string SingleArtistEnd = "<br>";
        public const string PageFooter = "<br><hr>";
    }
}
