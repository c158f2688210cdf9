namespace ELLATRO.STConfigurator.AppMain
{
    partial class OptionForm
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
            this.gb_UnitMode = new System.Windows.Forms.GroupBox();
            this.rb_Rpm = new System.Windows.Forms.RadioButton();
            this.rb_Rps = new System.Windows.Forms.RadioButton();
            this.btn_OK = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.gb_UnitMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_UnitMode
            // 
            this.gb_UnitMode.Controls.Add(this.rb_Rpm);
            this.gb_UnitMode.Controls.Add(this.rb_Rps);
            this.gb_UnitMode.Location = new System.Drawing.Point(12, 12);
            this.gb_UnitMode.Name = "gb_UnitMode";
            this.gb_UnitMode.Size = new System.Drawing.Size(220, 76);
            this.gb_UnitMode.TabIndex = 0;
            this.gb_UnitMode.TabStop = false;
            this.gb_UnitMode.Text = "Velocity Unit";
            // 
            // rb_Rps
            // 
            this.rb_Rps.AutoSize = true;
            this.rb_Rps.Location = new System.Drawing.Point(12, 22);
            this.rb_Rps.Name = "rb_Rps";
            this.rb_Rps.Size = new System.Drawing.Size(180, 18);
            this.rb_Rps.TabIndex = 0;
            this.rb_Rps.Text = "rps (revolutions per second)";
            this.rb_Rps.UseVisualStyleBackColor = true;
            // 
            // rb_Rpm
            // 
            this.rb_Rpm.AutoSize = true;
            this.rb_Rpm.Location = new System.Drawing.Point(12, 46);
            this.rb_Rpm.Name = "rb_Rpm";
            this.rb_Rpm.Size = new System.Drawing.Size(180, 18);
            this.rb_Rpm.TabIndex = 1;
            this.rb_Rpm.Text = "rpm (revolutions per minute)";
            this.rb_Rpm.UseVisualStyleBackColor = true;
            // 
            // btn_OK
            // 
            this.btn_OK.Location = new System.Drawing.Point(66, 98);
            this.btn_OK.Name = "btn_OK";
            this.btn_OK.Size = new System.Drawing.Size(80, 25);
            this.btn_OK.TabIndex = 1;
            this.btn_OK.Text = "OK";
            this.btn_OK.Click += new System.EventHandler(this.btn_OK_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_Cancel.Location = new System.Drawing.Point(152, 98);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(80, 25);
            this.btn_Cancel.TabIndex = 2;
            this.btn_Cancel.Text = "Cancel";
            // 
            // OptionForm
            // 
            this.AcceptButton = this.btn_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_Cancel;
            this.ClientSize = new System.Drawing.Size(244, 135);
            this.Controls.Add(this.btn_Cancel);
            this.Controls.Add(this.btn_OK);
            this.Controls.Add(this.gb_UnitMode);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Options";
            this.Load += new System.EventHandler(this.OptionForm_Load);
            this.gb_UnitMode.ResumeLayout(false);
            this.gb_UnitMode.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gb_UnitMode;
        private System.Windows.Forms.RadioButton rb_Rps;
        private System.Windows.Forms.RadioButton rb_Rpm;
        private System.Windows.Forms.Button btn_OK;
        private System.Windows.Forms.Button btn_Cancel;
    }
}
