/*
 * Shows a product's stored offline data in the embedded browser. The source is picked from the
 * requested view mode, the library-page radio button and the encryption setting. A front-page
 * request lists the product's image files, or carries on as a product-page request when only
 * product-page markers exist. Product and library requests first try a ready-made page: a cached
 * library page, an encrypted HTML file that is decrypted, or a plain HTML file. If the product's
 * data file exists instead, its XML is read (and decrypted when enabled) and built into an HTML
 * page. The shared html field is rebuilt on every call and shown through DisplayDataInBrowser.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace ProductManagerRENROVAN {
    public partial class FormMain : Form {
        /// <summary>
        /// Each call ends in one of three ways: a page is shown in webBrowserMain, a message is
        /// shown, or an exception is reported with the SKU. viewMode may be replaced along the way,
        /// first by the library radio button and then by the front-page fallback.
        /// </summary>
        private void OffLineMode(string productSKU, string viewMode) {
            // Frame 0 is this method, so GetFrame(1) below is the method that called OffLineMode;
            // its name is written to label2.
            StackTrace stackTrace = new StackTrace();
            // _selChang flips on every call, so label2 alternates between the on and off texts.
            // Two calls in a row from the same caller can still be told apart.
            if (!_selChang) {
                _selChang = true;
                label2.Text = Texts.CallerTextOn + stackTrace.GetFrame(1).GetMethod().Name;
                label2.Refresh();
            } else {
                _selChang = false;
                label2.Text = Texts.CallerTextOff + stackTrace.GetFrame(1).GetMethod().Name;
                label2.Refresh();
            }

            #region Off_Line_Mode
            try {
                string dataFolderPath = "";
                string bodyHtml = "";
                bool isProdPageDataReloadRequired = false;
                bool isProdPageDataDisplayed = false;
                // html is a form field, not a local. Resetting it to the page header here means
                // nothing from an earlier call leaks into this one. Any path that reaches the
                // final DisplayDataInBrowser without building a body shows just this header.
                html = Texts.PageHeader;
                // The library radio button overrides whatever mode the caller passed, so a
                // front-page request becomes a library request while that button is checked.
                if (radioButtonShowLibraryPageInfo.Checked) {
                    viewMode = Texts.LibraryPage;
                }
                if (viewMode == Texts.FrontPage) {
                    // A front page counts as present if either of the two marker file locations
                    // exists. Only then is the image listing built and the method left early.
                    if (File.Exists(AppSettings.ProductDataFolder + Texts.FrontMarkerPath1 + productSKU + Texts.FrontMarkerSku1 + Globals.DataSubfolder + Texts.FrontMarkerFile1) || File.Exists(AppSettings.ProductDataFolder + Texts.FrontMarkerPath2 + productSKU + Texts.FrontMarkerSku2 + Globals.DataSubfolder + Texts.FrontMarkerFile2)) {
                        // Files are searched in all subfolders of the image folder. They must
                        // match the search pattern and also end with the image extension, so the
                        // second filter drops pattern matches with other endings.
                        IEnumerable<string> files = Directory.EnumerateFiles(AppSettings.ProductDataFolder + Texts.ImagesPath + productSKU + Texts.ImagesSku + Globals.DataSubfolder, Texts.ImagesPattern, SearchOption.AllDirectories).Where(f => f.EndsWith(Texts.ImageExtension));
                        List<string> filesList = new List<string>(files);
                        if (filesList.Count == 0) {
                            html = html + Texts.NoImages;
                        } else {
                            // Sorting gives a stable display order, since EnumerateFiles does not
                            // promise any order.
                            filesList.Sort();
                            foreach (string filename in filesList) {
                                // The loop runs for every file, but tags are only added while the
                                // show-images radio button is checked. Otherwise the page stays as
                                // the bare header.
                                if (radioButtonShowImages.Checked) {
                                    if (checkBoxImageResize.Checked) {
                                        // The numeric control's decimal value is converted to int
                                        // for the width attribute. For example, 250.0 becomes 250
                                        // and is inserted between the width and src parts.
                                        html = html + Texts.SizedImageStart + filename + Texts.SizedImageWidth + Convert.ToInt32(numericUpDownImageSize.Value) + Texts.SizedImageSrc + filename + Texts.SizedImageEnd;
                                    } else {
                                        html = html + Texts.ImageStart + filename + Texts.ImageSrc + filename + Texts.ImageEnd;
                                    }
                                }
                            }
                        }
                        DisplayDataInBrowser(html);
                        return;
                    }
                    // With no front-page marker, a product page marker in either location still
                    // lets the request go on as a product page. viewMode is switched, and the code
                    // below then treats it like any other mode value.
                    if (File.Exists(AppSettings.ProductDataFolder + Texts.ProductMarkerPath1 + productSKU + Texts.ProductMarkerSku1 + Globals.PageSubfolder + Texts.ProductMarkerFile1) || File.Exists(AppSettings.ProductDataFolder + Texts.ProductMarkerPath2 + productSKU + Texts.ProductMarkerSku2 + Globals.PageSubfolder + Texts.ProductMarkerFile2)) {
                        viewMode = Texts.ProductPageFromFront;
                    } else {
                        DisplayDataInBrowser(Texts.NoFrontPageData);
                        return;
                    }
                }

                // The encryption setting splits the work into two families of file locations.
                // Encrypted sources are decrypted with a key built from the SKU, while plain
                // sources are read as they are.
                if (Properties.Settings.Default.dbUseEncryption) {
                    if (viewMode == Texts.ProductPageEncrypted) {
                        // If the encrypted data file is missing, a ready-made page is used
                        // instead. If it exists, the method skips the ready-made pages and
                        // rebuilds the page from that data file further down.
                        if (!File.Exists(AppSettings.ProductDataFolder + Texts.EncDataPath + productSKU + Texts.EncDataSku + Globals.DataSubfolder + Texts.EncDataFile)) {
                            // The cached library page is used only when Legacy.ParseMode selects
                            // it and its page file exists. Otherwise the encrypted HTML file is
                            // tried.
                            if (Legacy.ParseMode == Texts.PageSourceLibrary1 && File.Exists(AppSettings.ProductDataFolder + Texts.EncPagePath + productSKU + Texts.EncPageSku + Globals.PageSubfolder + Texts.EncPageFile)) {
                                labelLibFile.Text = Texts.LoadingPage;
                                labelLibFile.Refresh();
                                string cachedPage = LoadRenrovanLibraryPageData.LoadRenrovanLibraryPage(productSKU);
                                // The loader returns the Texts.NoPage value when it has nothing.
                                // In that case isProdPageDataDisplayed stays false and the method
                                // falls through to the no-data messages below.
                                if (cachedPage != Texts.NoPage) {
                                    string newHtml = cachedPage;
                                    // Replacing the image token with the product's local page
                                    // folder lets image references in the page load from disk. The
                                    // remove token is then stripped out entirely.
                                    newHtml = newHtml.Replace(Texts.ImageToken1, AppSettings.ProductDataFolder + Texts.ImageDir1 + productSKU + "\\" + Globals.PageSubfolder + Texts.ImageDirEnd1);
                                    newHtml = newHtml.Replace(Texts.RemoveToken1, "");
                                    webBrowserMain.DocumentText = newHtml;
                                    isProdPageDataDisplayed = true;
                                }
                            } else if (File.Exists(AppSettings.ProductDataFolder + Texts.EncHtmlPath + productSKU + Texts.EncHtmlSku + Globals.PageSubfolder + Texts.EncHtmlFile)) {
                                labelLibFile.Text = Texts.LoadingHtml;
                                labelLibFile.Refresh();
                                string encryptedPage = File.ReadAllText(AppSettings.ProductDataFolder + Texts.EncHtmlReadPath + productSKU + Texts.EncHtmlReadSku + Globals.PageSubfolder + Texts.EncHtmlReadFile);
                                // The decryption key is the SKU plus a configured suffix, so each
                                // product's files decrypt with a different key. The user-entered
                                // value is passed as a separate argument.
                                string decryptionKey = productSKU + Properties.Settings.Default.dbUseEncryptionSkuSuffix;
                                string decrypted = CleanHistoryFiles.EncryptAesString.AesDecryptString(encryptedPage, Properties.Settings.Default.dbUseEncryptionUserVariableInput, decryptionKey);
                                decrypted = decrypted.Replace(Texts.ImageToken2, AppSettings.ProductDataFolder + Texts.ImageDir2 + productSKU + "\\" + Globals.PageSubfolder + Texts.ImageDirEnd2);
                                decrypted = decrypted.Replace(Texts.RemoveToken2, "");
                                // DocumentText loads the HTML string directly, so the browser has
                                // no file location for the page. This is why image paths are made
                                // absolute just above.
                                webBrowserMain.DocumentText = decrypted;
                                isProdPageDataDisplayed = true;
                            }
                        } else {
                            // dataFolderPath is only set on this branch and is used only for the
                            // label below. isProdPageDataReloadRequired is what sends control into
                            // the XML parsing loop.
                            dataFolderPath = AppSettings.ProductDataFolder + Texts.DataFolderPath + productSKU + Texts.DataFolderSku + Globals.DataSubfolder;
                            isProdPageDataReloadRequired = true;
                        }
                    } else if (viewMode == Texts.LibraryPageEncrypted) {
                        if (Legacy.ParseMode == Texts.PageSourceLibrary2 && File.Exists(AppSettings.ProductDataFolder + Texts.EncLibPagePath + productSKU + Texts.EncLibPageSku + Globals.PageSubfolder + Texts.EncLibPageFile)) {
                            labelLibFile.Text = Texts.LoadingLibPage;
                            labelLibFile.Refresh();
                            string cachedPage = LoadRenrovanLibraryPageData.LoadRenrovanLibraryPage(productSKU);
                            // As in the product-page branch, a returned Texts.NoLibPage leaves
                            // nothing displayed, and control reaches the fallback messages.
                            if (cachedPage != Texts.NoLibPage) {
                                string newHtml = cachedPage;
                                newHtml = newHtml.Replace(Texts.ImageToken3, AppSettings.ProductDataFolder + Texts.ImageDir3 + productSKU + "\\" + Globals.PageSubfolder + Texts.ImageDirEnd3);
                                newHtml = newHtml.Replace(Texts.RemoveToken3, "");
                                webBrowserMain.DocumentText = newHtml;
                                isProdPageDataDisplayed = true;
                            }
                        } else if (File.Exists(AppSettings.ProductDataFolder + Texts.EncLibHtmlPath + productSKU + Texts.EncLibHtmlSku + Globals.PageSubfolder + Texts.EncLibHtmlFile)) {
                            labelLibFile.Text = Texts.LoadingLibHtml;
                            labelLibFile.Refresh();
                            string dataTxt = File.ReadAllText(AppSettings.ProductDataFolder + Texts.EncLibHtmlReadPath + productSKU + Texts.EncLibHtmlReadSku + Globals.PageSubfolder + Texts.EncLibHtmlReadFile);
                            string decryptionKey = productSKU + Properties.Settings.Default.dbUseEncryptionSkuSuffix;
                            string decrypted = CleanHistoryFiles.EncryptAesString.AesDecryptString(dataTxt, Properties.Settings.Default.dbUseEncryptionUserVariableInput, decryptionKey);
                            decrypted = decrypted.Replace(Texts.ImageToken4, AppSettings.ProductDataFolder + Texts.ImageDir4 + productSKU + "\\" + Globals.PageSubfolder + Texts.ImageDirEnd4);
                            decrypted = decrypted.Replace(Texts.RemoveToken4, "");
                            webBrowserMain.DocumentText = decrypted;
                            isProdPageDataDisplayed = true;
                        }
                    }
                } else if (!Properties.Settings.Default.dbUseEncryption) {
                    if (viewMode == Texts.ProductPagePlain) {
                        // A plain data file takes priority. Only when it is missing is the plain
                        // HTML page opened.
                        if (!File.Exists(AppSettings.ProductDataFolder + Texts.PlainDataPath + productSKU + Texts.PlainDataSku + Globals.DataSubfolder + Texts.PlainDataFile)) {
                            if (File.Exists(AppSettings.ProductDataFolder + Texts.PlainHtmlPath + productSKU + Texts.PlainHtmlSku + Globals.PageSubfolder + Texts.PlainHtmlFile)) {
                                // Unlike the other branches, the plain product page is opened by
                                // path with Navigate. Its own relative image references then
                                // resolve against the file's folder, with no token replacement
                                // needed.
                                webBrowserMain.Navigate(AppSettings.ProductDataFolder + Texts.PlainHtmlNavPath + productSKU + Texts.PlainHtmlNavSku + Globals.PageSubfolder + Texts.PlainHtmlNavFile);
                                isProdPageDataDisplayed = true;
                            }
                        } else {
                            // dataFolderPath is not set here, so label1 below gets the empty
                            // string in plain mode.
                            isProdPageDataReloadRequired = true;
                        }
                    } else if (viewMode == Texts.LibraryPagePlain) {
                        if (Legacy.ParseMode == Texts.PageSourceLibrary3 && File.Exists(AppSettings.ProductDataFolder + Texts.PlainLibPagePath + productSKU + Texts.PlainLibPageSku + Globals.PageSubfolder + Texts.PlainLibPageFile)) {
                            labelLibFile.Text = Texts.LoadingPlainLibPage;
                            labelLibFile.Refresh();
                            string cachedPage = LoadRenrovanLibraryPageData.LoadRenrovanLibraryPage(productSKU);
                            if (cachedPage != Texts.NoPlainLibPage) {
                                string newHtml = cachedPage;
                                newHtml = newHtml.Replace(Texts.ImageToken5, AppSettings.ProductDataFolder + Texts.ImageDir5 + productSKU + "\\" + Globals.PageSubfolder + Texts.ImageDirEnd5);
                                newHtml = newHtml.Replace(Texts.RemoveToken5, "");
                                webBrowserMain.DocumentText = newHtml;
                                isProdPageDataDisplayed = true;
                            }
                        } else if (File.Exists(AppSettings.ProductDataFolder + Texts.PlainLibHtmlPath + productSKU + Texts.PlainLibHtmlSku + Globals.PageSubfolder + Texts.PlainLibHtmlFile)) {
                            labelLibFile.Text = Texts.LoadingPlainLibHtml;
                            labelLibFile.Refresh();
                            string dataTxt = File.ReadAllText(AppSettings.ProductDataFolder + Texts.PlainLibHtmlReadPath + productSKU + Texts.PlainLibHtmlReadSku + Globals.PageSubfolder + Texts.PlainLibHtmlReadFile);
                            // The plain library HTML is read as is. Its image token is replaced
                            // with the local page folder, ending in a backslash.
                            dataTxt = dataTxt.Replace(Texts.ImageToken6, AppSettings.ProductDataFolder + Texts.ImageDir6 + productSKU + "\\" + Globals.PageSubfolder + "\\");
                            dataTxt = dataTxt.Replace(Texts.RemoveToken6, "");
                            webBrowserMain.DocumentText = dataTxt;
                            isProdPageDataDisplayed = true;
                        }
                    }
                }
                // label1 is drawn with the data folder path and then cleared at once, so it always
                // ends up empty.
                label1.Text = dataFolderPath;
                label1.Refresh();
                label1.Text = "";
                label1.Refresh();
                // A page already loaded into the browser ends the call. The messages below must
                // not overwrite it.
                if (isProdPageDataDisplayed) {
                    return;
                }
                // The fallbacks are checked in order: front-page check, the literal product page,
                // then any other mode that has nothing to reload. Only a reload request gets past
                // all three.
                if (viewMode == Texts.FrontPageCheck && !isProdPageDataDisplayed) {
                    DisplayDataInBrowser(Texts.NoFrontPageInfo);
                    return;
                }
                // This compares against a literal rather than a Texts constant, so it only applies
                // when viewMode is exactly "productPage".
                if (viewMode == "productPage" && !isProdPageDataReloadRequired) {
                    DisplayDataInBrowser(Texts.NoProductPageData);
                    return;
                }
                // Encrypted library mode and plain library mode reach this when neither cached nor
                // HTML pages were found, since neither sets the reload flag.
                if (!isProdPageDataReloadRequired && !isProdPageDataDisplayed) {
                    DisplayDataInBrowser(Texts.NoPageData);
                    return;
                }
                bodyHtml = "";
                // Files are visited in path order, but only the one whose name matches the
                // expected data file is used. File names in a folder are unique, so at most one
                // file builds the page.
                foreach (string filename in Directory.GetFiles(AppSettings.ProductDataFolder + Texts.DataFilesPath + productSKU + "\\" + Globals.DataSubfolder).OrderBy(f => f)) {
                    string dataFileName = new FileInfo(filename).Name;
                    string productDataXml = "";
                    if (Properties.Settings.Default.dbUseEncryption) {
                        if (dataFileName != Texts.EncryptedDataFile) {
                            continue;
                        }
                        // bodyHtml is cleared again for the matched file, so the built page
                        // contains only that file's content.
                        bodyHtml = "";
                        string encryptedString = File.ReadAllText(filename);
                        string decryptionKey = productSKU + Properties.Settings.Default.dbUseEncryptionSkuSuffix;
                        try {
                            productDataXml = CleanHistoryFiles.EncryptAesString.AesDecryptString(encryptedString, Properties.Settings.Default.dbUseEncryptionUserVariableInput, decryptionKey);
                        } catch (Exception ef) {
                            // An invalid-padding message from the decryptor is taken as a wrong
                            // key. A message box is shown and the method returns without
                            // displaying anything. Any other decryption error is swallowed, and
                            // productDataXml stays empty.
                            if (ef.Message.ToLower().StartsWith("padding is invalid")) {
                                MessageBox.Show(Texts.WrongKeyMessage, ApplicationTitle);
                                return;
                            }
                        }
                    } else {
                        if (dataFileName != Texts.PlainDataFile) {
                            continue;
                        }
                        bodyHtml = "";
                        productDataXml = File.ReadAllText(filename);
                    }

                    // Each known element is handled the same way. One extra Read moves to the
                    // element's first child, whose trimmed Value is the text used. If that child
                    // is another element, the value is empty.
                    using (XmlReader reader = XmlReader.Create(new StringReader(productDataXml))) {
                        while (reader.Read()) {
                            if (reader.IsStartElement()) {
                                string nodeName = reader.Name;
                                if (nodeName == Texts.NodeProductName) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        // The product name is wrapped by the name start and end
                                        // texts. The SKU and artists below are appended after
                                        // their labels without wrappers.
                                        bodyHtml = bodyHtml + Texts.ProductNameStart + info + Texts.ProductNameEnd;
                                    }
                                } else if (nodeName == Texts.NodeSku) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        bodyHtml = bodyHtml + Texts.SkuLabel + info;
                                    }
                                } else if (nodeName == Texts.NodeArtists) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        bodyHtml = bodyHtml + Texts.ArtistsLabel + info;
                                    }
                                } else if (nodeName == Texts.NodeCompatibleFigures) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        // Whatever TagPattern1 matches is removed from the figures
                                        // text. The heading is added even when the remaining text
                                        // is empty, unlike file formats, extra info and details,
                                        // which are skipped when empty.
                                        info = Regex.Replace(info, Texts.TagPattern1, string.Empty);
                                        bodyHtml = bodyHtml + "<hr><strong>COMPATIBLE FIGURES: &nbsp;</strong>" + info;
                                    }
                                } else if (nodeName == Texts.NodeCompatibleSoftware) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        info = Regex.Replace(info, Texts.TagPattern2, string.Empty);
                                        bodyHtml = bodyHtml + "<hr><strong>COMPATIBLE SOFTWARE: &nbsp;</strong>" + info;
                                    }
                                } else if (nodeName == Texts.NodeFileFormats) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        if (info != "")
                                            bodyHtml = bodyHtml + "<hr><strong>FILE FORMATS: &nbsp;</strong>" + info;
                                    }
                                } else if (nodeName == Texts.NodeRequiredProducts) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        if (info != "") {
                                            string newInfo = "";
                                            // Only the first six characters, or fewer for a
                                            // shorter value, are tested. For example, "ab" is
                                            // tested as "ab". A match means the list holds
                                            // id-based entries; otherwise the list is treated as
                                            // product names.
                                            if (Regex.Match(info.Substring(0, Math.Min(6, info.Length)), Texts.RequiredIdPattern, RegexOptions.None).Success) {
                                                string[] sSeparatedProducts = info.Split(new string[] { Texts.RequiredSeparator }, StringSplitOptions.None);
                                                if (sSeparatedProducts.Length != 0) {
                                                    foreach (string product in sSeparatedProducts) {
                                                        // Each id-based entry must contain the field
                                                        // separator. Element 0 is the product id and element
                                                        // 1 is the display text. An entry without a second
                                                        // element throws, and the outer catch reports it.
                                                        string[] sSeparatedData = product.Split(new string[] { Texts.RequiredFieldSeparator }, StringSplitOptions.None);
                                                        string sProductId = sSeparatedData[0];
                                                        bool bFound = false;
                                                        // Every ProductList row is checked with no early
                                                        // exit. An id appearing in two rows adds the entry
                                                        // twice, and an id found anywhere is marked as
                                                        // owned.
                                                        for (int i = 0; i < ProductList.Length; i++) {
                                                            if (sProductId == ProductList[i][0]) {
                                                                // The link text is rewritten to the owned form and
                                                                // followed by the owned mark. Unmatched entries get
                                                                // the not-owned link and mark below.
                                                                newInfo = newInfo + sSeparatedData[1].Replace(Texts.LinkOld, Texts.LinkOwned) + Texts.OwnedMark;
                                                                bFound = true;
                                                            }
                                                        }
                                                        if (!bFound) {
                                                            newInfo = newInfo + sSeparatedData[1].Replace(Texts.LinkOld, Texts.LinkNotOwned) + Texts.NotOwnedMark;
                                                        }
                                                    }
                                                }
                                                if (newInfo != "") {
                                                    // The last 8 characters of the joined list are
                                                    // dropped to cut what follows the final entry. If
                                                    // the list were shorter than 8 characters, Substring
                                                    // would throw into the outer catch.
                                                    newInfo = newInfo.Substring(0, newInfo.Length - 8);
                                                }
                                                bodyHtml = bodyHtml + Texts.RequiredStart + newInfo + Texts.RequiredEnd;
                                            } else {
                                                string[] sSeparatedInfo1 = info.Split(new string[] { Texts.RequiredNameSeparator }, StringSplitOptions.None);
                                                if (sSeparatedInfo1.Length != 0) {
                                                    foreach (string singleInfo1 in sSeparatedInfo1) {
                                                        // Tags matched by TagPattern3 are removed only for
                                                        // the comparison. The original text, markup
                                                        // included, is what gets appended.
                                                        string cleanLine = Regex.Replace(singleInfo1, Texts.TagPattern3, string.Empty);
                                                        bool bFound = false;
                                                        for (int i = 0; i < ProductList.Length; i++) {
                                                            // Names are compared case-insensitively with column
                                                            // 1 of ProductList, so "Hair Pack" matches "hair
                                                            // pack".
                                                            if (cleanLine.ToLower() == ProductList[i][1].ToLower()) {
                                                                newInfo = newInfo + singleInfo1 + Texts.OwnedNameMark;
                                                                bFound = true;
                                                            }
                                                        }
                                                        if (!bFound) {
                                                            newInfo = newInfo + singleInfo1 + Texts.NotOwnedNameMark;
                                                        }
                                                    }
                                                }
                                                if (newInfo != "") {
                                                    newInfo = newInfo.Substring(0, newInfo.Length - 8);
                                                }
                                                bodyHtml = bodyHtml + Texts.RequiredStart + newInfo + Texts.RequiredEnd;
                                            }
                                        }
                                    }
                                } else if (nodeName == Texts.NodeProductDescription) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        // Video markup is replaced only while the block-videos box
                                        // is checked. The pattern and its replacement come from
                                        // Texts.
                                        if (checkBoxBlockVideos.Checked) {
                                            info = Regex.Replace(info, Texts.VideoPattern, Texts.VideoReplacement);
                                        }
                                        bodyHtml = bodyHtml + Texts.DescriptionLabel + info;
                                    }
                                } else if (nodeName == Texts.NodeIncludedInBundle) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        string newInfo = "";
                                        // Splitting an empty value gives one empty element. The
                                        // check on element 0 therefore skips the section when
                                        // there are no bundle ids.
                                        string[] sSeparatedProducts = info.Split(new char[] { ',' });
                                        if (sSeparatedProducts[0] != "") {
                                            foreach (string product in sSeparatedProducts) {
                                                // Each id links to the store's catalog view page.
                                                // These links use an unquoted href, so the
                                                // relative-link rewrite below does not match them.
                                                newInfo = newInfo + "<a href=" + AppSettings.StoreBaseUrl + "/catalog/product/view/id/" + product + ">" + product + Texts.BundleLinkEnd;
                                            }
                                            // The heading depends on the count. For example,
                                            // "12,34" gives two links under the bundles heading,
                                            // while "12" gives one link under the single-bundle
                                            // heading.
                                            if (sSeparatedProducts.Length > 1) {
                                                bodyHtml = bodyHtml + Texts.BundlesStart + newInfo + Texts.BundlesEnd;
                                            } else {
                                                bodyHtml = bodyHtml + "<hr><h3>This product is in this bundle</h3>" + newInfo + "<br>";
                                            }
                                        }
                                    }
                                } else if (nodeName == Texts.NodeBundleItems) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        string newInfo = "";
                                        string[] sSeparatedProducts = info.Split(new char[] { ',' });
                                        if (sSeparatedProducts[0] != "") {
                                            foreach (string product in sSeparatedProducts) {
                                                newInfo = newInfo + "<a href=" + AppSettings.StoreBaseUrl + "/catalog/product/view/id/" + product + ">" + product + Texts.BundleItemLinkEnd;
                                            }
                                            bodyHtml = bodyHtml + Texts.BundleItemsLabel + newInfo;
                                        }
                                    }
                                } else if (nodeName == Texts.NodeExtraInfo) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        if (info != "") {
                                            bodyHtml = bodyHtml + "<hr>" + info;
                                        }
                                    }
                                } else if (nodeName == Texts.NodeDetails) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        if (info != "") {
                                            bodyHtml = bodyHtml + Texts.DetailsLabel + info;
                                        }
                                    }
                                } else if (nodeName == Texts.NodeArtistLinks) {
                                    if (reader.Read()) {
                                        string info = reader.Value.Trim();
                                        if (info != "") {
                                            string entryLinks = "";
                                            string plainInfo = Regex.Replace(info, Texts.TagPattern3, string.Empty);
                                            // A comma means several artists. Each name from the
                                            // tag-stripped text becomes its own link inside the
                                            // list wrapper. A single artist keeps its original
                                            // markup inside the single-artist wrapper.
                                            if (plainInfo.Contains(",")) {
                                                string[] entries = plainInfo.Split(new char[] { ',' });
                                                if (entries.Length != 0) {
                                                    foreach (string entry in entries) {
                                                        string entryText = entry.Replace(",", "");
                                                        entryLinks = entryLinks + Texts.ArtistLinkStart + entryText + ">" + entryText + Texts.ArtistLinkEnd;
                                                    }
                                                    bodyHtml = bodyHtml + Texts.ArtistsListStart + entryLinks + Texts.ArtistsListEnd;
                                                }
                                            } else {
                                                bodyHtml = bodyHtml + Texts.SingleArtistStart + info + Texts.SingleArtistEnd;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The footer is added after parsing so it closes the page once, whatever
                    // elements were found.
                    bodyHtml = bodyHtml + Texts.PageFooter;

                    // Quoted hrefs that start with a slash or do not start with http get the store
                    // base URL in front. For example, href="/x" and href="x" both become
                    // href="BASE/x". The slash alternative is consumed, so no double slash
                    // appears.
                    bodyHtml = Regex.Replace(bodyHtml, "<a href=\\\"(/|(?!http))", "<a href=\"" + AppSettings.StoreBaseUrl + "/");

                    // Bare youtube.com links are given the https scheme only when no full YouTube
                    // URL with a scheme is found anywhere in the body. If one is found, none are
                    // changed.
                    if (!Regex.Match(bodyHtml, "(https?:\\/\\/)(?:www\\.)?youtu\\.?be(?:\\.com)?\\/?.*(?:watch|embed)?(?:.*v=|v\\/|\\/)([\\w\\-_]+)\\&?", RegexOptions.IgnoreCase).Success) {
                        bodyHtml = Regex.Replace(bodyHtml, "//?www.youtube.com/", "https://www.youtube.com/");
                    }

                    // The built body replaces html only while the product-page radio button is
                    // checked. Otherwise the header set at the start is what gets displayed.
                    if (radioButtonShowProductPageInfo.Checked) {
                        html = "<html><head><meta http-equiv=\"cache-control\" content=\"no-cache\"><style type=\"text/css\">hr{border: none; height: 1px; color: #cccccc;background-color: #cccccc;}</style></head><body style=\"background-color: #ffffff; color: #333366; font-family: Verdana, Geneva, sans-serif; font-size: 13px;\"><br>" + bodyHtml;
                    }
                }
                // This is reached only on the reload path. If no data file name matched in the
                // loop, html is still just the header.
                DisplayDataInBrowser(html);

            } catch (Exception ex) {
                // Any failure above, including file, decryption, XML and index errors, ends here
                // with the SKU and the full exception text. Nothing is shown in the browser.
                MessageBox.Show("SKU:" + productSKU + "\r\n\r\n" + ex.ToString());
            }
            #endregion
        }
    }
}
