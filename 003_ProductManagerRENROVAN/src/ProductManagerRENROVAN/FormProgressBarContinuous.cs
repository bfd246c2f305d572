/*
 * Shows a modal-style box with a marquee progress bar that waits for work running elsewhere.
 * Showing the form sets the shared static flag FormMain.startWork to true and starts a one-second
 * timer. Each tick copies the flag into the label and closes the form once the flag is false. The
 * box stays open until other code clears that flag.
 */
using System;
using System.Windows.Forms;

using System.Security.Cryptography;

using System.Drawing.Drawing2D;
using System.Threading;


namespace ProductManagerRENROVAN
{
    public class FormProgressBarContinuous : System.Windows.Forms.Form
    {
        FormBrowseProductThumbnails formBrowseProductThumbnails;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ProgressBar progressBarContinuousProgress;
        private System.Windows.Forms.Timer timerContinuousProgressBar;
        private Label labelTitle;
        

        public FormProgressBarContinuous(FormBrowseProductThumbnails form)
        {
            formBrowseProductThumbnails = form;
            InitializeComponent();
        }


        private void FormProgressBarContinuous_Shown(object sender, EventArgs e)
        {
            
            FormMain.startWork = true;

            progressBarContinuousProgress.Style = ProgressBarStyle.Marquee;
            timerContinuousProgressBar.Start();
        }

        private void timerContinuousProgressBar_Tick(object sender, EventArgs e)
        {
            labelTitle.Text = FormMain.startWork.ToString();

            // The flag is polled rather than signalled, so the form can close up to one timer
            // interval (1000 ms) after the flag is cleared.
            if (!FormMain.startWork)
            {
                timerContinuousProgressBar.Stop();
                this.Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.progressBarContinuousProgress = new System.Windows.Forms.ProgressBar();
            this.timerContinuousProgressBar = new System.Windows.Forms.Timer(this.components);
            this.labelTitle = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // progressBarContinuousProgress
            // 
            this.progressBarContinuousProgress.Location = new System.Drawing.Point(13, 23);
            this.progressBarContinuousProgress.Name = "progressBarContinuousProgress";
            this.progressBarContinuousProgress.Size = new System.Drawing.Size(350, 16);
            this.progressBarContinuousProgress.TabIndex = 0;
            // 
            // timerContinuousProgressBar
            // 
            this.timerContinuousProgressBar.Interval = 1000;
            this.timerContinuousProgressBar.Tick += new System.EventHandler(this.timerContinuousProgressBar_Tick);
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Location = new System.Drawing.Point(40, 80);
            this.labelTitle.Name = "label1";
            this.labelTitle.Size = new System.Drawing.Size(35, 13);
            this.labelTitle.TabIndex = 1;
            this.labelTitle.Text = "label1";
            // 
            // FormProgressBarContinuous
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(375, 145);
            this.Controls.Add(this.labelTitle);
            this.Controls.Add(this.progressBarContinuousProgress);
            this.Name = "FormProgressBarContinuous";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "ProgessBox";
            this.Shown += new System.EventHandler(this.FormProgressBarContinuous_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
