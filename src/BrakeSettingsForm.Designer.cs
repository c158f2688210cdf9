namespace ELLATRO.STConfigurator.AppMain
{
    partial class BrakeSettingsForm
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lbl_BrakeDelay = new System.Windows.Forms.Label();
            this.nud_BrakeDelay = new System.Windows.Forms.NumericUpDown();
            this.lbl_BrakeEngage = new System.Windows.Forms.Label();
            this.nud_BrakeEngage = new System.Windows.Forms.NumericUpDown();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_BrakeDelay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_BrakeEngage)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_BrakeDelay
            // 
            this.lbl_BrakeDelay.AutoSize = true;
            this.lbl_BrakeDelay.Location = new System.Drawing.Point(12, 15);
            this.lbl_BrakeDelay.Name = "lbl_BrakeDelay";
            this.lbl_BrakeDelay.Size = new System.Drawing.Size(110, 14);
            this.lbl_BrakeDelay.TabIndex = 0;
            this.lbl_BrakeDelay.Text = "Brake Delay (ms):";
            // 
            // nud_BrakeDelay
            // 
            this.nud_BrakeDelay.Location = new System.Drawing.Point(140, 12);
            this.nud_BrakeDelay.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.nud_BrakeDelay.Name = "nud_BrakeDelay";
            this.nud_BrakeDelay.Size = new System.Drawing.Size(100, 22);
            this.nud_BrakeDelay.TabIndex = 1;
            // 
            // lbl_BrakeEngage
            // 
            this.lbl_BrakeEngage.AutoSize = true;
            this.lbl_BrakeEngage.Location = new System.Drawing.Point(12, 43);
            this.lbl_BrakeEngage.Name = "lbl_BrakeEngage";
            this.lbl_BrakeEngage.Size = new System.Drawing.Size(120, 14);
            this.lbl_BrakeEngage.TabIndex = 2;
            this.lbl_BrakeEngage.Text = "Brake Engage (ms):";
            // 
            // nud_BrakeEngage
            // 
            this.nud_BrakeEngage.Location = new System.Drawing.Point(140, 40);
            this.nud_BrakeEngage.Maximum = new decimal(new int[] {
            32000,
            0,
            0,
            0});
            this.nud_BrakeEngage.Name = "nud_BrakeEngage";
            this.nud_BrakeEngage.Size = new System.Drawing.Size(100, 22);
            this.nud_BrakeEngage.TabIndex = 3;
            // 
            // btn_OK
            // 
            this.btn_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btn_OK.Location = new System.Drawing.Point(74, 74);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.TabIndex = 4;
            this.btn_OK.Text = "OK";
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(160, 74);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.btn_Cancel.TabIndex = 5;
            this.btn_Cancel.Text = "Cancel";
            // 
            // BrakeSettingsForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(252, 111);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.nud_BrakeEngage);
            this.Controls.Add(this.lbl_BrakeEngage);
            this.Controls.Add(this.nud_BrakeDelay);
            this.Controls.Add(this.lbl_BrakeDelay);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BrakeSettingsForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Brake Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nud_BrakeDelay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_BrakeEngage)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_BrakeDelay;
        private System.Windows.Forms.NumericUpDown nud_BrakeDelay;
        private System.Windows.Forms.Label lbl_BrakeEngage;
        private System.Windows.Forms.NumericUpDown nud_BrakeEngage;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
