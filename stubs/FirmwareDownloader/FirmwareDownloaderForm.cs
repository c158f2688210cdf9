// Stand-in for the drive maker's separate firmware download tool (ELLATRO.FirmwareDownloader), which
// is not available here. The configurator only opens it as a modal dialog; this one says so and closes.
using System.Windows.Forms;

namespace ELLATRO.FirmwareDownloader
{
    /// <summary>
    /// Firmware download dialog (stand-in).
    /// </summary>
    public class FirmwareDownloaderForm : Form
    {
        private System.ComponentModel.IContainer components = null;
        private Label lbl_Message;
        private Button btn_Close;

        public FirmwareDownloaderForm()
        {
            InitializeComponent();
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
            this.lbl_Message = new System.Windows.Forms.Label();
            this.btn_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(12, 12);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(330, 40);
            this.lbl_Message.TabIndex = 0;
            this.lbl_Message.Text = "The firmware download tool is not part of this build.";
            // 
            // btn_Close
            // 
            this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Close.Location = new System.Drawing.Point(262, 60);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 25);
            this.btn_Close.TabIndex = 1;
            this.btn_Close.Text = "Close";
            // 
            // FirmwareDownloaderForm
            // 
            this.AcceptButton = this.btn_Close;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Close;
            this.ClientSize = new System.Drawing.Size(354, 97);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.lbl_Message);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirmwareDownloaderForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Firmware Download";
            this.ResumeLayout(false);
        }
    }
}
