using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#pragma warning disable IDE1006 // Naming Styles
namespace LocateProductNetworkDs
{
    /// <inheritdoc/>
    /// <summary>
    /// Main form designer.
    /// </summary>
    public partial class FormMain : Form
    {
        private IContainer components;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip contextMenuStripNotifyIcon;
        private Button buttonActivateStop;
        private System.Windows.Forms.Timer timer;
        private ProgressBar progressBar;
        private Button buttonHide;
        private Button buttonExit;

        /// <inheritdoc/>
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
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
            notifyIcon = new NotifyIcon(components);
            contextMenuStripNotifyIcon = new ContextMenuStrip(components);
            buttonActivateStop = new Button();
            timer = new System.Windows.Forms.Timer(components);
            progressBar = new ProgressBar();
            buttonHide = new Button();
            buttonExit = new Button();
            SuspendLayout();
            notifyIcon.ContextMenuStrip = contextMenuStripNotifyIcon;
            notifyIcon.Icon = (Icon)resources.GetObject("notifyIcon.Icon");
            notifyIcon.Text = "Locate Product in RENROVAN Studio";
            notifyIcon.Visible = true;
            notifyIcon.Click += NotifyIcon_Click;
            contextMenuStripNotifyIcon.Name = "contextMenuStripNotifyIcon";
            contextMenuStripNotifyIcon.Size = new Size(61, 4);
            buttonActivateStop.FlatStyle = FlatStyle.Flat;
            buttonActivateStop.Location = new Point(20, 15);
            buttonActivateStop.Name = "buttonActivateStop";
            buttonActivateStop.Size = new Size(193, 23);
            buttonActivateStop.TabIndex = 0;
            buttonActivateStop.Text = "Activate";
            buttonActivateStop.UseVisualStyleBackColor = true;
            buttonActivateStop.Click += ButtonActivateStop_Click;
            timer.Interval = 2000;
            timer.Tick += Timer_Tick;
            progressBar.Location = new Point(20, 44);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(193, 12);
            progressBar.TabIndex = 4;
            buttonHide.FlatStyle = FlatStyle.Flat;
            buttonHide.Location = new Point(123, 71);
            buttonHide.Name = "buttonHide";
            buttonHide.Size = new Size(90, 23);
            buttonHide.TabIndex = 1;
            buttonHide.Text = "Hide";
            buttonHide.UseVisualStyleBackColor = true;
            buttonHide.Click += ButtonHide_Click;
            buttonExit.FlatStyle = FlatStyle.Flat;
            buttonExit.Location = new Point(20, 71);
            buttonExit.Name = "buttonExit";
            buttonExit.Size = new Size(90, 23);
            buttonExit.TabIndex = 5;
            buttonExit.Text = "Exit";
            buttonExit.UseVisualStyleBackColor = true;
            buttonExit.Click += ButtonExit_Click;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = SystemColors.ControlDarkDark;
            ClientSize = new Size(234, 108);
            Controls.Add(buttonExit);
            Controls.Add(buttonHide);
            Controls.Add(progressBar);
            Controls.Add(buttonActivateStop);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MaximumSize = new Size(250, 147);
            MinimizeBox = false;
            MinimumSize = new Size(250, 147);
            Name = "FormMain";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Locate Product in RENROVAN Studio";
            FormClosing += FormMain_FormClosing;
            Shown += FormMain_Shown;
            Resize += FormMain_Resize;
            ResumeLayout(false);
        }
    }
}
#pragma warning restore IDE1006 // Naming Styles
