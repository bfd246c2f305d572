/*
 * Cleans up the downloaded picture folders of selected products on a background worker. Load reads
 * the folder for copies of deleted files from a settings file and takes a distinct list of
 * selected product entries. Start runs the worker, which matches each entry to a numeric product
 * folder and then, for each checked option, removes duplicates by hash, deletes pictures below a
 * pixel width or byte size, and renames files whose content format disagrees with their extension.
 * Before a file is removed, a copy can go into a per-product "pd" subfolder of the chosen folder.
 * Progress comes back as a count plus comma-joined text, a flag set by Cancel picks the completion
 * status, and closing is refused while the worker runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using ProductManagerRENROVAN.Properties;
using System.Security.Cryptography;
using System.Linq;

namespace ProductManagerRENROVAN
{
	public partial class FormCleanUpPromoPictures : Form
	{
		/// <summary>
		/// Pairs a file's full path with its SHA-1 hash as hyphen-separated hex, used to group
		/// identical files in RemoveDuplicatePictures.
		/// </summary>
		public class FileDetails
		{
			public string FileName { get; set; }
			public string FileHash { get; set; }
		}

		/// <summary>
		/// Distinct product entries of the form "id","name", filled on load; stays null when the
		/// source list is missing or empty, which Start rejects.
		/// </summary>
		List<string> selectedProducts;
		/// <summary>
		/// Set true by Cancel and reset by Start; RunWorkerCompleted checks it first to tell a user
		/// cancel apart from an early exit inside DoWork.
		/// </summary>
		bool isCanceled;
		/// <summary>
		/// Holds the folder text after the "PathToDeletedFiles=" prefix, or "Not Set" when no
		/// folder was chosen.
		/// </summary>
		string pathToDeletedFiles = "";
		public FormCleanUpPromoPictures()
		{
			InitializeComponent();
		}

		//
		//	Activity
		//
		private void formCleanUpPromoPictures_Load(object sender, EventArgs e)
		{
			// On first use the settings file is written with "Not Set", so the read below finds
			// the prefix to cut.
			if (!File.Exists(AppSettings.ApplicationPath + "\\settings\\ptdf.ini"))
				File.WriteAllText(AppSettings.ApplicationPath + "\\settings\\ptdf.ini", "PathToDeletedFiles=Not Set");

			pathToDeletedFiles = File.ReadAllText(AppSettings.ApplicationPath + "\\settings\\ptdf.ini");
			// Strips the 19-character "PathToDeletedFiles=" prefix; e.g.
			// "PathToDeletedFiles=D:\del" leaves "D:\del". Content shorter than 19 characters
			// would throw here.
			pathToDeletedFiles = pathToDeletedFiles.Substring(19, pathToDeletedFiles.Length - 19);
			labelPathToDeletedFiles.Text = pathToDeletedFiles;
			labelStatus.Text = "Please wait...";
			labelStatus.Refresh();
			// Distinct drops repeated entries, so each product is processed and counted once.
			if (UpdateProductData.arrayListSkuForManageProductDataList != null && UpdateProductData.arrayListSkuForManageProductDataList.Count > 0)
				selectedProducts = UpdateProductData.arrayListSkuForManageProductDataList.Distinct().ToList();
			labelStatus.Text = "Ready...";
			labelStatus.Refresh();
		}

		private void backgroundWorkerCleanUp_DoWork(object sender, DoWorkEventArgs e)
		{
			try
			{
				buttonSetPathCopyDeletedFiles.Invoke((MethodInvoker)delegate { }); 
				progressBarCountProductFolders.Invoke((MethodInvoker)delegate
				{
					labelStatus.Text = "Processing files...";
					labelStatus.Refresh();
					buttonSetPathCopyDeletedFiles.Enabled = false;
				});

				// This check runs before any product is touched, so a missing or uncreatable
				// target folder stops the run before anything is deleted.
				if (checkBoxCopyDeletedFilesTo.Checked)
				{
					// Returning here sets Cancel, so the completion handler reports "Error..."
					// rather than "Finished!" unless Cancel was pressed.
					if (pathToDeletedFiles == "Not Set")
					{
						MessageBox.Show("Please enter path to copy deleted files too...", FormMain.ApplicationTitle);
						e.Cancel = true;
						return;
					}

					try
					{
						if (!Directory.Exists(pathToDeletedFiles))
						{
							Directory.CreateDirectory(pathToDeletedFiles);
						}
					}
					catch (Exception ex)
					{
						MessageBox.Show(ex.Message, FormMain.ApplicationTitle);
						e.Cancel = true;
						return;
					}
				}

				BackgroundWorker worker = sender as BackgroundWorker;

				int processedProductsCount = 0;
				// The folder list is read once per run; each selected entry is matched against it
				// in the inner loop below.
				string[] productFolders = Directory.GetDirectories(AppSettings.ProductDataFolder, "*", SearchOption.TopDirectoryOnly);
				// The bar's maximum is the number of entries, but a report is sent only for
				// entries whose folder is found, so unmatched entries leave the bar short of full.
				int totalProducts = selectedProducts.Count;

				progressBarCountProductFolders.Invoke((MethodInvoker)delegate
				{
					progressBarCountProductFolders.Maximum = totalProducts;
				});
                
				foreach (string p in selectedProducts)
				{
					// Cancellation is checked only between products, so the product in progress
					// finishes all of its enabled steps first.
					if (worker.CancellationPending)
					{
						e.Cancel = true;
						break;
					}

					// Check if current content is registered as product
					string productSku = "";
					string productName = "";
					string currentProductContentFolderPath = "";
					bool productFound = false;

					foreach (string productFolder in productFolders)
					{
						// Trimming a trailing separator first makes GetFileName return the
						// folder's own name rather than an empty string.
						currentProductContentFolderPath = Path.GetFileName(productFolder.TrimEnd(Path.DirectorySeparatorChar));

						// Only folders whose names are all digits count as product folders; the
						// others are passed over.
						Regex containsOnlyNumbers = new Regex(@"^[0-9]+$");
						if (containsOnlyNumbers.Match(currentProductContentFolderPath).Success)
						{
							// split the product entry into product ID and name
							string[] entryFields = p.Split(new[] { "\",\"" }, System.StringSplitOptions.None);
							// Each entry has the form "id","name": splitting on "," leaves a
							// leading quote on the ID and a trailing quote on the name, which
							// these substrings strip. An entry without the separator makes
							// entryFields[1] throw, which ends the whole run in the outer catch.
							productSku = entryFields[0].Substring(1, entryFields[0].Length - 1);
							productName = entryFields[1].Substring(0, entryFields[1].Length - 1);

							// check if productIDs match
							if (productSku == currentProductContentFolderPath)
							{
								productFound = true;
								break;
							}
						}
					}

					// If a matching product folder exists, processing can start on this folder
					if (productFound)
					{
						// The four steps run in a fixed order: duplicates, width, size, then
						// extension. Each step lists the folder again, so files removed by an
						// earlier step are not opened.
						string curProdPath = AppSettings.ProductDataFolder + "\\" + currentProductContentFolderPath;

						// Execute only if the promo pictures folder exists for this product
						if (Directory.Exists(curProdPath + "\\" + AppSettings.ProductDataDownloadFolder))
						{

							if (checkBoxDeleteDuplicatePictures.Checked)
							{
								RemoveDuplicatePictures(curProdPath + "\\" + AppSettings.ProductDataDownloadFolder, currentProductContentFolderPath);
							}


							if (checkBoxDeleteSmallerPicturesPxWidth.Checked)
							{
								foreach (string imagePath in Directory.GetFiles(curProdPath + "\\" + AppSettings.ProductDataDownloadFolder))
								{
									// Only these four extensions are opened; other files in the
									// folder are left alone by the width, size and extension
									// steps.
									string extension = Path.GetExtension(imagePath).ToLowerInvariant();

									if (extension == ".jpg" || extension == ".jpeg" || extension == ".png" || extension == ".gif")
									{
										// The picture decoder gets the path with the system's separator (it reads the file itself, outside Mono's path mapping).
										using (Image image = Image.FromFile(imagePath.Replace('\\', Path.DirectorySeparatorChar)))
										{
											// With the default of 111, a picture 100 pixels wide
											// is removed and one 111 pixels wide is kept. A file
											// that cannot be decoded raises an exception in
											// FromFile, which ends the run in the outer catch.
											if (image.Width < Convert.ToInt32(numericUpDownSetMaxPictureWidth.Value))
											{
												// An image from FromFile keeps its file open until
												// it is disposed, so it is released before the copy
												// and delete below.
												image.Dispose();

												// Make a copy to the deleted files folder if set
												if (checkBoxCopyDeletedFilesTo.Checked)
												{
													if (!Directory.Exists(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd"))
														Directory.CreateDirectory(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd");

													// Copies go to <deleted folder>\<product folder>\pd
													// and overwrite an earlier copy with the same name.
													File.Copy(imagePath, pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd\\" + Path.GetFileName(imagePath), true);
												}

												// Remove current file
												File.Delete(imagePath);
											}

											image.Dispose();
										}
									}
								}
							}

							if (checkBoxDeleteSmallerPicturesKbytes.Checked)
							{
								foreach (string imagePath in Directory.GetFiles(curProdPath + "\\" + AppSettings.ProductDataDownloadFolder))
								{
									string extension = Path.GetExtension(imagePath).ToLowerInvariant();

									if (extension == ".jpg" || extension == ".jpeg" || extension == ".png" || extension == ".gif")
									{
										using (Image image = Image.FromFile(imagePath.Replace('\\', Path.DirectorySeparatorChar)))
										{
											// The limit is in thousands of bytes: the default 5
											// gives 5000, so a 4999-byte file is removed. The
											// picture is still decoded first, so the file must be
											// a readable image.
											if ((new FileInfo(imagePath).Length) < Convert.ToInt64(numericUpDownSetMaxPictureSize.Value * 1000))
											{
												image.Dispose();

												// Make a copy to the deleted files folder if set
												if (checkBoxCopyDeletedFilesTo.Checked)
												{
													if (!Directory.Exists(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd"))
														Directory.CreateDirectory(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd");

													File.Copy(imagePath, pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd\\" + Path.GetFileName(imagePath), true);
												}

												// Remove current file
												File.Delete(imagePath);
											}

											image.Dispose();
										}
									}
								}
							}

							if (checkBoxCorrectWrongFileExtension.Checked)
							{
								foreach (string imagePath in Directory.GetFiles(curProdPath + "\\" + AppSettings.ProductDataDownloadFolder))
								{
									string fileExtension = Path.GetExtension(imagePath).ToLowerInvariant();

									if (fileExtension == ".jpg" || fileExtension == ".jpeg" || fileExtension == ".png" || fileExtension == ".gif")
									{
										using (Image image = Image.FromFile(imagePath.Replace('\\', Path.DirectorySeparatorChar)))
										{
											// RawFormat comes from the decoded content, not the
											// file name, so a PNG saved as photo.jpg is caught by
											// the PNG branch below.
											if (image.RawFormat.Equals(ImageFormat.Jpeg))
											{
												if (fileExtension != ".jpg")
												{
													string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(imagePath);
													// A copy with the matching extension is written next
													// to the original (e.g. photo.jpeg gives photo.jpg).
													// The original is removed only after the image has
													// released it.
													File.Copy(imagePath, curProdPath + "\\" + AppSettings.ProductDataDownloadFolder + "\\" + fileNameWithoutExtension + ".jpg");
													image.Dispose();

													// Make a copy to the deleted files folder if set
													if (checkBoxCopyDeletedFilesTo.Checked)
													{
														if (!Directory.Exists(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd"))
															Directory.CreateDirectory(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd");

														File.Copy(imagePath, pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd\\" + Path.GetFileName(imagePath), true);
													}
													// Remove current file
													File.Delete(imagePath);
												}
											}
											else if (image.RawFormat.Equals(ImageFormat.Png))
											{
												// Same steps as the JPEG branch, with .png as the
												// expected extension.
												if (fileExtension != ".png")
												{
													string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(imagePath);
													File.Copy(imagePath, curProdPath + "\\" + AppSettings.ProductDataDownloadFolder + "\\" + fileNameWithoutExtension + ".png");
													image.Dispose();

													// Make a copy to the deleted files folder if set
													if (checkBoxCopyDeletedFilesTo.Checked)
													{
														if (!Directory.Exists(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd"))
															Directory.CreateDirectory(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd");

														File.Copy(imagePath, pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd\\" + Path.GetFileName(imagePath), true);
													}

													// Remove current file
													File.Delete(imagePath);
												}
											}
											else if (image.RawFormat.Equals(ImageFormat.Gif))
											{
												// Same steps as the JPEG branch, with .gif as the
												// expected extension.
												if (fileExtension != ".gif")
												{
													string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(imagePath);
													File.Copy(imagePath, curProdPath + "\\" + AppSettings.ProductDataDownloadFolder + "\\" + fileNameWithoutExtension + ".gif");
													image.Dispose();

													// Make a copy to the deleted files folder if set
													if (checkBoxCopyDeletedFilesTo.Checked)
													{
														if (!Directory.Exists(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd"))
															Directory.CreateDirectory(pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd");

														File.Copy(imagePath, pathToDeletedFiles + "\\" + currentProductContentFolderPath + "\\pd\\" + Path.GetFileName(imagePath), true);
													}

													// Remove current file
													File.Delete(imagePath);
												}
											}
										}
									}
								}
							}
						}

						// Counted only for matched products, so the figure shown is the position
						// among matched entries.
						processedProductsCount += 1;
						// The state is joined with commas and split again on commas in
						// ProgressChanged; a comma inside the ID or name would shift the shown
						// fields.
						string userProgress = totalProducts.ToString() + "," + productSku + "," + productName;
						// ProgressPercentage carries the running count, not a percentage;
						// ProgressChanged assigns it directly as the bar value, which fits because
						// the maximum is the entry count.
						worker.ReportProgress(processedProductsCount, userProgress);
					}
				}
			}
			catch (Exception ex)
			{
				// An exception from any product ends the whole run; Cancel is set so the
				// completion handler shows the error status.
				progressBarCountProductFolders.Invoke((MethodInvoker)delegate
				{
					labelStatus.Text = "Error...";
				});

				MessageBox.Show(ex.ToString());
				e.Cancel = true;
			}
		}

		private void backgroundWorkerCleanUp_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Fields arrive as total, SKU and name, in the order they were joined in DoWork.
			string[] userState = e.UserState.ToString().Split(new char[] { ',' });

			// For example, count 3 with total 10, SKU 1234 and name Lamp shows " 3 / 10   -   1234
			// Lamp".
			labelCountProductFolders.Text = " " + e.ProgressPercentage.ToString() + " / " + userState[0] + "   -   " + userState[1] + "  " + userState[2];
			labelCountProductFolders.Refresh();

			progressBarCountProductFolders.Value = e.ProgressPercentage;
			progressBarCountProductFolders.Refresh();
		}

		private void backgroundWorkerCleanUp_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Cancellation is read from the flag set by the Cancel button rather than from the
			// event arguments; a run that DoWork ended early (Cancel set without the button)
			// keeps the error status.
			if (isCanceled)
			{
				labelStatus.Text = "Canceled...";
				labelStatus.Refresh();
			}
			else if (e.Cancelled)
			{
				labelStatus.Text = "Error...";
				labelStatus.Refresh();
			}
			else
			{
				labelStatus.Text = "Finished!";
				labelStatus.Refresh();
			}

			// Re-enables the folder button that DoWork disabled at start, whatever the outcome.
			buttonSetPathCopyDeletedFiles.Enabled = true;
		}

		/// <summary>
		/// Saves the bitmap as PNG into a new stream and returns it with its position at the end of
		/// the written data; the caller owns the stream and must rewind it before reading.
		/// </summary>
		public static System.IO.MemoryStream BitmapToMemoryStream(Bitmap b)
		{
			MemoryStream stream = new MemoryStream();
			b.Save(stream, ImageFormat.Png);
			return stream;
		}

		/// <summary>
		/// Hashes every file in the folder with SHA-1, groups equal hashes, keeps the first path of
		/// each group in GetFiles order and removes the rest. For example, with a.jpg, b.png and
		/// c.jpg where a and c match, c is removed. There is no extension filter, so any file type
		/// takes part.
		/// </summary>
		private void RemoveDuplicatePictures(string promoFolderPath, string productId)
		{
			var files = System.IO.Directory.GetFiles(promoFolderPath);
			List<FileDetails> fileDetailsList = new List<FileDetails>();
			List<string> filesToDelete = new List<string>();

			// Clear FileDetails list
			fileDetailsList.Clear();

			// Obtain hash value and file name for all files
			foreach (string file in files)
			{
				// The stream is closed before the deletes below, so no file is held open when it
				// is removed.
				using (FileStream fileStream = new FileStream(file, FileMode.Open, FileAccess.Read))
				{
					fileDetailsList.Add(new FileDetails() { FileName = file, FileHash = BitConverter.ToString(SHA1.Create().ComputeHash(fileStream)) });
				}
			}

			var duplicateFiles = fileDetailsList.GroupBy(f => f.FileHash).Select(g => new { Files = g.Select(z => z.FileName).ToList() });
			// Skip(1) leaves out the kept first file of each group; a group with one file adds
			// nothing.
			filesToDelete.AddRange(duplicateFiles.SelectMany(f => f.Files.Skip(1)).ToList());

			if (filesToDelete.Count > 0)
			{
				foreach (string file in filesToDelete)
				{
					// Make a copy to the deleted files folder if set
					if (checkBoxCopyDeletedFilesTo.Checked)
					{
						if (!Directory.Exists(pathToDeletedFiles + "\\" + productId + "\\pd"))
							Directory.CreateDirectory(pathToDeletedFiles + "\\" + productId + "\\pd");

						File.Copy(file, pathToDeletedFiles + "\\" + productId + "\\pd\\" + Path.GetFileName(file), true);
					}
				}
			}

			// Deleting starts only after every copy is made, so a failed copy leaves all files in
			// place.
			filesToDelete.ForEach(File.Delete);
		}

		//
		//	Method to start the cleanup process
		//
		private void buttonStart_Click(object sender, EventArgs e)
		{
			// Return with error message when nothing is selected for process
			if (selectedProducts == null || selectedProducts.Count <= 0)
			{
				// A null or empty list means no product was selected before the form opened, so
				// the worker is not started.
				MessageBox.Show("No products are selected for processing...", FormMain.ApplicationTitle);
				return;
			}

			// Set processing marker
			isCanceled = false;

			// Start activity
			if (!backgroundWorkerCleanUp.IsBusy)
				backgroundWorkerCleanUp.RunWorkerAsync();
		}

		/// <summary>
		/// Only requests cancellation: the worker stops at the next product boundary, and the
		/// status changes when RunWorkerCompleted runs.
		/// </summary>
		private void buttonCancel_Click(object sender, EventArgs e)
		{
			// Stop activity
			isCanceled = true;
			labelStatus.Text = "Please wait...";
			labelStatus.Refresh();
			backgroundWorkerCleanUp.CancelAsync();
		}

		/// <summary>
		/// Writes the chosen folder with its prefix into the settings file, then reads the file
		/// back either way, so the field and label match what is stored. Dismissing the dialog
		/// keeps the previous value.
		/// </summary>
		private void buttonSetPathCopyDeletedFiles_Click(object sender, EventArgs e)
		{
			var folderBrowserDialog = new FolderBrowserDialog();
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				File.WriteAllText(AppSettings.ApplicationPath + "\\settings\\ptdf.ini", "PathToDeletedFiles=" + folderBrowserDialog.SelectedPath);
			}

			pathToDeletedFiles = File.ReadAllText(AppSettings.ApplicationPath + "\\settings\\ptdf.ini");
			pathToDeletedFiles = pathToDeletedFiles.Substring(19, pathToDeletedFiles.Length - 19);
			labelPathToDeletedFiles.Text = pathToDeletedFiles;
		}

		/// <summary>
		/// Closing is refused while the worker runs, because the worker still uses this form's
		/// controls.
		/// </summary>
		private void FormCleanUpPromoPictures_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (backgroundWorkerCleanUp.IsBusy)
			{
				MessageBox.Show("Please complete or cancel current process before closing this window.\r\n\r\nIf you Cancel, please wait with closing until status changes to \"Canceled...\".", FormMain.ApplicationTitle);
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Opens the inspection form only when a folder is set, exists and holds at least one
		/// subfolder, which the cleanup creates per product folder when it copies files.
		/// </summary>
		private void buttonInspectDeletedFiles_Click(object sender, EventArgs e)
		{
			if (pathToDeletedFiles == "Not Set")
			{
				MessageBox.Show("Please set folder for deleted files...", FormMain.ApplicationTitle);
				return;
			}

			if (!Directory.Exists(pathToDeletedFiles))
			{
				MessageBox.Show("Could not access folder for deleted files: \r\n\r\n" + pathToDeletedFiles, FormMain.ApplicationTitle);
				return;
			}

			if (Directory.GetDirectories(pathToDeletedFiles).Length == 0)
			{
				MessageBox.Show("No deleted files present...", FormMain.ApplicationTitle);
				return;
			}

			var formInspectDeletedCleanUpFiles = new FormInspectDeletedCleanUpFiles(pathToDeletedFiles);
			formInspectDeletedCleanUpFiles.Show();
		}

		//
		//	Disposed
		//
		protected override void Dispose(bool disposing)
		{
			// Releases the components in the container before the base form does its own cleanup.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//
		//  Initialize controls
		//
		private void InitializeComponent()
		{
			backgroundWorkerCleanUp = new System.ComponentModel.BackgroundWorker();
			labelCountProductFolders = new System.Windows.Forms.Label();
			progressBarCountProductFolders = new System.Windows.Forms.ProgressBar();
			buttonCancel = new System.Windows.Forms.Button();
			buttonStart = new System.Windows.Forms.Button();
			checkBoxDeleteSmallerPicturesPxWidth = new System.Windows.Forms.CheckBox();
			checkBoxDeleteDuplicatePictures = new System.Windows.Forms.CheckBox();
			checkBoxCorrectWrongFileExtension = new System.Windows.Forms.CheckBox();
			numericUpDownSetMaxPictureWidth = new System.Windows.Forms.NumericUpDown();
			checkBoxDeleteSmallerPicturesKbytes = new System.Windows.Forms.CheckBox();
			numericUpDownSetMaxPictureSize = new System.Windows.Forms.NumericUpDown();
			checkBoxCopyDeletedFilesTo = new System.Windows.Forms.CheckBox();
			labelPathToDeletedFiles = new System.Windows.Forms.Label();
			buttonSetPathCopyDeletedFiles = new System.Windows.Forms.Button();
			buttonInspectDeletedFiles = new System.Windows.Forms.Button();
			labelStatus = new System.Windows.Forms.Label();
			groupBoxDeletedFiles = new System.Windows.Forms.GroupBox();
			groupBoxSettings = new System.Windows.Forms.GroupBox();
			((System.ComponentModel.ISupportInitialize)numericUpDownSetMaxPictureWidth).BeginInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownSetMaxPictureSize).BeginInit();
			groupBoxDeletedFiles.SuspendLayout();
			groupBoxSettings.SuspendLayout();
			SuspendLayout();
			// 
			// backgroundWorkerCleanUp
			// 
			this.backgroundWorkerCleanUp.WorkerReportsProgress = true;
			this.backgroundWorkerCleanUp.WorkerSupportsCancellation = true;
			this.backgroundWorkerCleanUp.DoWork += new System.ComponentModel.DoWorkEventHandler(backgroundWorkerCleanUp_DoWork);
			this.backgroundWorkerCleanUp.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(backgroundWorkerCleanUp_ProgressChanged);
			this.backgroundWorkerCleanUp.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(backgroundWorkerCleanUp_RunWorkerCompleted);
			// 
			// labelCountProductFolders
			// 
			this.labelCountProductFolders.AutoSize = true;
			this.labelCountProductFolders.Location = new System.Drawing.Point(13, 297);
			this.labelCountProductFolders.Name = "labelCountProductFolders";
			this.labelCountProductFolders.Size = new System.Drawing.Size(0, 13);
			this.labelCountProductFolders.TabIndex = 10;
			// 
			// progressBarCountProductFolders
			// 
			this.progressBarCountProductFolders.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.progressBarCountProductFolders.Location = new System.Drawing.Point(16, 271);
			this.progressBarCountProductFolders.Name = "progressBarCountProductFolders";
			this.progressBarCountProductFolders.Size = new System.Drawing.Size(572, 15);
			this.progressBarCountProductFolders.TabIndex = 11;
			// 
			// buttonCancel
			// 
			this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonCancel.Location = new System.Drawing.Point(97, 238);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 12;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(buttonCancel_Click);
			// 
			// buttonStart
			// 
			this.buttonStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonStart.Location = new System.Drawing.Point(16, 238);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(75, 23);
			this.buttonStart.TabIndex = 13;
			this.buttonStart.Text = "Start";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(buttonStart_Click);
			// 
			// checkBoxDeleteSmallerPicturesPxWidth
			// 
			this.checkBoxDeleteSmallerPicturesPxWidth.AutoSize = true;
			this.checkBoxDeleteSmallerPicturesPxWidth.Checked = true;
			this.checkBoxDeleteSmallerPicturesPxWidth.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDeleteSmallerPicturesPxWidth.Location = new System.Drawing.Point(12, 66);
			this.checkBoxDeleteSmallerPicturesPxWidth.Name = "checkBoxDeleteSmallerPicturesPxWidth";
			this.checkBoxDeleteSmallerPicturesPxWidth.Size = new System.Drawing.Size(220, 17);
			this.checkBoxDeleteSmallerPicturesPxWidth.TabIndex = 4;
			this.checkBoxDeleteSmallerPicturesPxWidth.Text = "Delete pictures less than                  px/w";
			this.checkBoxDeleteSmallerPicturesPxWidth.UseVisualStyleBackColor = true;
			// 
			// checkBoxDeleteDuplicatePictures
			// 
			this.checkBoxDeleteDuplicatePictures.AutoSize = true;
			this.checkBoxDeleteDuplicatePictures.Checked = true;
			this.checkBoxDeleteDuplicatePictures.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDeleteDuplicatePictures.Location = new System.Drawing.Point(12, 20);
			this.checkBoxDeleteDuplicatePictures.Name = "checkBoxDeleteDuplicatePictures";
			this.checkBoxDeleteDuplicatePictures.Size = new System.Drawing.Size(143, 17);
			this.checkBoxDeleteDuplicatePictures.TabIndex = 5;
			this.checkBoxDeleteDuplicatePictures.Text = "Delete duplicate pictures";
			this.checkBoxDeleteDuplicatePictures.UseVisualStyleBackColor = true;
			// 
			// checkBoxCorrectWrongFileExtension
			// 
			this.checkBoxCorrectWrongFileExtension.AutoSize = true;
			this.checkBoxCorrectWrongFileExtension.Checked = true;
			this.checkBoxCorrectWrongFileExtension.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxCorrectWrongFileExtension.Location = new System.Drawing.Point(12, 43);
			this.checkBoxCorrectWrongFileExtension.Name = "checkBoxCorrectWrongFileExtension";
			this.checkBoxCorrectWrongFileExtension.Size = new System.Drawing.Size(161, 17);
			this.checkBoxCorrectWrongFileExtension.TabIndex = 6;
			this.checkBoxCorrectWrongFileExtension.Text = "Correct wrong file extensions";
			this.checkBoxCorrectWrongFileExtension.UseVisualStyleBackColor = true;
			// 
			// numericUpDownSetMaxPictureWidth
			// 
			this.numericUpDownSetMaxPictureWidth.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.numericUpDownSetMaxPictureWidth.Increment = new decimal(new int[] {
			10,
			0,
			0,
			0});
			this.numericUpDownSetMaxPictureWidth.Location = new System.Drawing.Point(153, 65);
			this.numericUpDownSetMaxPictureWidth.Maximum = new decimal(new int[] {
			490,
			0,
			0,
			0});
			this.numericUpDownSetMaxPictureWidth.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownSetMaxPictureWidth.Name = "numericUpDownSetMaxPictureWidth";
			this.numericUpDownSetMaxPictureWidth.Size = new System.Drawing.Size(42, 20);
			this.numericUpDownSetMaxPictureWidth.TabIndex = 3;
			this.numericUpDownSetMaxPictureWidth.Value = new decimal(new int[] {
			111,
			0,
			0,
			0});
			// 
			// checkBoxDeleteSmallerPicturesKbytes
			// 
			this.checkBoxDeleteSmallerPicturesKbytes.AutoSize = true;
			this.checkBoxDeleteSmallerPicturesKbytes.Checked = true;
			this.checkBoxDeleteSmallerPicturesKbytes.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkBoxDeleteSmallerPicturesKbytes.Location = new System.Drawing.Point(12, 89);
			this.checkBoxDeleteSmallerPicturesKbytes.Name = "checkBoxDeleteSmallerPicturesKbytes";
			this.checkBoxDeleteSmallerPicturesKbytes.Size = new System.Drawing.Size(209, 17);
			this.checkBoxDeleteSmallerPicturesKbytes.TabIndex = 7;
			this.checkBoxDeleteSmallerPicturesKbytes.Text = "Delete pictures less than                  kB";
			this.checkBoxDeleteSmallerPicturesKbytes.UseVisualStyleBackColor = true;
			// 
			// numericUpDownSetMaxPictureSize
			// 
			this.numericUpDownSetMaxPictureSize.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.numericUpDownSetMaxPictureSize.Location = new System.Drawing.Point(153, 88);
			this.numericUpDownSetMaxPictureSize.Maximum = new decimal(new int[] {
			20,
			0,
			0,
			0});
			this.numericUpDownSetMaxPictureSize.Minimum = new decimal(new int[] {
			1,
			0,
			0,
			0});
			this.numericUpDownSetMaxPictureSize.Name = "numericUpDownSetMaxPictureSize";
			this.numericUpDownSetMaxPictureSize.Size = new System.Drawing.Size(42, 20);
			this.numericUpDownSetMaxPictureSize.TabIndex = 8;
			this.numericUpDownSetMaxPictureSize.Value = new decimal(new int[] {
			5,
			0,
			0,
			0});
			// 
			// checkBoxCopyDeletedFilesTo
			// 
			this.checkBoxCopyDeletedFilesTo.AutoSize = true;
			this.checkBoxCopyDeletedFilesTo.Location = new System.Drawing.Point(12, 21);
			this.checkBoxCopyDeletedFilesTo.Name = "checkBoxCopyDeletedFilesTo";
			this.checkBoxCopyDeletedFilesTo.Size = new System.Drawing.Size(124, 17);
			this.checkBoxCopyDeletedFilesTo.TabIndex = 15;
			this.checkBoxCopyDeletedFilesTo.Text = "Copy deleted files to:";
			this.checkBoxCopyDeletedFilesTo.UseVisualStyleBackColor = true;
			// 
			// labelPathToDeletedFiles
			// 
			this.labelPathToDeletedFiles.AutoEllipsis = true;
			this.labelPathToDeletedFiles.AutoSize = true;
			this.labelPathToDeletedFiles.Location = new System.Drawing.Point(9, 48);
			this.labelPathToDeletedFiles.Name = "labelPathToDeletedFiles";
			this.labelPathToDeletedFiles.Size = new System.Drawing.Size(0, 13);
			this.labelPathToDeletedFiles.TabIndex = 16;
			// 
			// buttonSetPathCopyDeletedFiles
			// 
			this.buttonSetPathCopyDeletedFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonSetPathCopyDeletedFiles.Location = new System.Drawing.Point(142, 17);
			this.buttonSetPathCopyDeletedFiles.Name = "buttonSetPathCopyDeletedFiles";
			this.buttonSetPathCopyDeletedFiles.Size = new System.Drawing.Size(86, 23);
			this.buttonSetPathCopyDeletedFiles.TabIndex = 17;
			this.buttonSetPathCopyDeletedFiles.Text = "Select Folder";
			this.buttonSetPathCopyDeletedFiles.UseVisualStyleBackColor = true;
			this.buttonSetPathCopyDeletedFiles.Click += new System.EventHandler(buttonSetPathCopyDeletedFiles_Click);
			// 
			// buttonInspectDeletedFiles
			// 
			this.buttonInspectDeletedFiles.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.buttonInspectDeletedFiles.Location = new System.Drawing.Point(234, 17);
			this.buttonInspectDeletedFiles.Name = "buttonInspectDeletedFiles";
			this.buttonInspectDeletedFiles.Size = new System.Drawing.Size(125, 23);
			this.buttonInspectDeletedFiles.TabIndex = 18;
			this.buttonInspectDeletedFiles.Text = "Inspect Deleted Files";
			this.buttonInspectDeletedFiles.UseVisualStyleBackColor = true;
			this.buttonInspectDeletedFiles.Click += new System.EventHandler(buttonInspectDeletedFiles_Click);
			// 
			// labelStatus
			// 
			this.labelStatus.AutoSize = true;
			this.labelStatus.Location = new System.Drawing.Point(185, 243);
			this.labelStatus.Name = "labelStatus";
			this.labelStatus.Size = new System.Drawing.Size(43, 13);
			this.labelStatus.TabIndex = 19;
			this.labelStatus.Text = "Status: ";
			// 
			// groupBoxDeletedFiles
			// 
			this.groupBoxDeletedFiles.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBoxDeletedFiles.Controls.Add(this.buttonInspectDeletedFiles);
			this.groupBoxDeletedFiles.Controls.Add(this.checkBoxCopyDeletedFilesTo);
			this.groupBoxDeletedFiles.Controls.Add(this.labelPathToDeletedFiles);
			this.groupBoxDeletedFiles.Controls.Add(this.buttonSetPathCopyDeletedFiles);
			this.groupBoxDeletedFiles.Location = new System.Drawing.Point(16, 140);
			this.groupBoxDeletedFiles.Name = "groupBoxDeletedFiles";
			this.groupBoxDeletedFiles.Size = new System.Drawing.Size(572, 74);
			this.groupBoxDeletedFiles.TabIndex = 20;
			this.groupBoxDeletedFiles.TabStop = false;
			this.groupBoxDeletedFiles.Text = "Deleted Files";
			// 
			// groupBoxSettings
			// 
			this.groupBoxSettings.Controls.Add(this.numericUpDownSetMaxPictureSize);
			this.groupBoxSettings.Controls.Add(this.checkBoxDeleteDuplicatePictures);
			this.groupBoxSettings.Controls.Add(this.checkBoxCorrectWrongFileExtension);
			this.groupBoxSettings.Controls.Add(this.numericUpDownSetMaxPictureWidth);
			this.groupBoxSettings.Controls.Add(this.checkBoxDeleteSmallerPicturesKbytes);
			this.groupBoxSettings.Controls.Add(this.checkBoxDeleteSmallerPicturesPxWidth);
			this.groupBoxSettings.Location = new System.Drawing.Point(16, 11);
			this.groupBoxSettings.Name = "groupBoxSettings";
			this.groupBoxSettings.Size = new System.Drawing.Size(235, 120);
			this.groupBoxSettings.TabIndex = 21;
			this.groupBoxSettings.TabStop = false;
			this.groupBoxSettings.Text = "Settings";
			// 
			// formCleanUpPromoPictures
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ClientSize = new System.Drawing.Size(604, 327);
			this.Controls.Add(this.groupBoxSettings);
			this.Controls.Add(this.groupBoxDeletedFiles);
			this.Controls.Add(this.labelStatus);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.progressBarCountProductFolders);
			this.Controls.Add(this.labelCountProductFolders);
			this.MaximizeBox = false;
			this.MinimumSize = new System.Drawing.Size(620, 366);
			this.Name = "FormCleanUpPromoPictures";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Clean Up Promo Pictures";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(FormCleanUpPromoPictures_FormClosing);
			this.Load += new System.EventHandler(formCleanUpPromoPictures_Load);
			((System.ComponentModel.ISupportInitialize)numericUpDownSetMaxPictureWidth).EndInit();
			((System.ComponentModel.ISupportInitialize)numericUpDownSetMaxPictureSize).EndInit();
			groupBoxDeletedFiles.ResumeLayout(false);
			groupBoxDeletedFiles.PerformLayout();
			groupBoxSettings.ResumeLayout(false);
			groupBoxSettings.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
