namespace ProductManagerRENROVAN
{
	partial class FormCleanUpPromoPictures
	{
		private System.ComponentModel.BackgroundWorker backgroundWorkerCleanUp;
		private System.Windows.Forms.Label labelCountProductFolders;
		private System.Windows.Forms.ProgressBar progressBarCountProductFolders;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonStart;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.CheckBox checkBoxDeleteSmallerPicturesPxWidth;
		private System.Windows.Forms.CheckBox checkBoxDeleteDuplicatePictures;
		private System.Windows.Forms.CheckBox checkBoxCorrectWrongFileExtension;
		private System.Windows.Forms.NumericUpDown numericUpDownSetMaxPictureWidth;
		private System.Windows.Forms.CheckBox checkBoxDeleteSmallerPicturesKbytes;
		private System.Windows.Forms.NumericUpDown numericUpDownSetMaxPictureSize;
		private System.Windows.Forms.CheckBox checkBoxCopyDeletedFilesTo;
		private System.Windows.Forms.Label labelPathToDeletedFiles;
		private System.Windows.Forms.Button buttonSetPathCopyDeletedFiles;
		private System.Windows.Forms.Button buttonInspectDeletedFiles;
		private System.Windows.Forms.Label labelStatus;
		private System.Windows.Forms.GroupBox groupBoxDeletedFiles;
		private System.Windows.Forms.GroupBox groupBoxSettings;
	}
}
