namespace ELLATRO.STConfigurator.AppMain
{
    partial class AskUploadWhenReconnectForm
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
            this.lbl_Message = new System.Windows.Forms.Label();
            this.cb_UploadQProgram = new System.Windows.Forms.CheckBox();
            this.cb_ShowDialogNextTime = new System.Windows.Forms.CheckBox();
            this.cb_AutomaticalUpload = new System.Windows.Forms.CheckBox();
            this.btn_Yes = new System.Windows.Forms.Button();
            this.btn_No = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbl_Message
            // 
            this.lbl_Message.Location = new System.Drawing.Point(12, 12);
            this.lbl_Message.Name = "lbl_Message";
            this.lbl_Message.Size = new System.Drawing.Size(330, 40);
            this.lbl_Message.TabIndex = 0;
            // 
            // cb_UploadQProgram
            // 
            this.cb_UploadQProgram.AutoSize = true;
            this.cb_UploadQProgram.Location = new System.Drawing.Point(15, 58);
            this.cb_UploadQProgram.Name = "cb_UploadQProgram";
            this.cb_UploadQProgram.Size = new System.Drawing.Size(180, 18);
            this.cb_UploadQProgram.TabIndex = 1;
            this.cb_UploadQProgram.Text = "Upload the Q program too";
            this.cb_UploadQProgram.UseVisualStyleBackColor = true;
            // 
            // cb_ShowDialogNextTime
            // 
            this.cb_ShowDialogNextTime.AutoSize = true;
            this.cb_ShowDialogNextTime.Location = new System.Drawing.Point(15, 82);
            this.cb_ShowDialogNextTime.Name = "cb_ShowDialogNextTime";
            this.cb_ShowDialogNextTime.Size = new System.Drawing.Size(180, 18);
            this.cb_ShowDialogNextTime.TabIndex = 2;
            this.cb_ShowDialogNextTime.Text = "Ask again next time";
            this.cb_ShowDialogNextTime.UseVisualStyleBackColor = true;
            // 
            // cb_AutomaticalUpload
            // 
            this.cb_AutomaticalUpload.AutoSize = true;
            this.cb_AutomaticalUpload.Location = new System.Drawing.Point(15, 106);
            this.cb_AutomaticalUpload.Name = "cb_AutomaticalUpload";
            this.cb_AutomaticalUpload.Size = new System.Drawing.Size(260, 18);
            this.cb_AutomaticalUpload.TabIndex = 3;
            this.cb_AutomaticalUpload.Text = "Upload automatically when not asking";
            this.cb_AutomaticalUpload.UseVisualStyleBackColor = true;
            // 
            // btn_Yes
            // 
            this.btn_Yes.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btn_Yes.Location = new System.Drawing.Point(176, 136);
            this.btn_Yes.Name = "btn_Yes";
            this.btn_Yes.Size = new System.Drawing.Size(80, 25);
            this.btn_Yes.TabIndex = 4;
            this.btn_Yes.Text = "Yes";
            // 
            // btn_No
            // 
            this.btn_No.DialogResult = System.Windows.Forms.DialogResult.No;
            this.btn_No.Location = new System.Drawing.Point(262, 136);
            this.btn_No.Name = "btn_No";
            this.btn_No.Size = new System.Drawing.Size(80, 25);
            this.btn_No.TabIndex = 5;
            this.btn_No.Text = "No";
            // 
            // AskUploadWhenReconnectForm
            // 
            this.AcceptButton = this.btn_Yes;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btn_No;
            this.ClientSize = new System.Drawing.Size(354, 173);
            this.Controls.Add(this.btn_No);
            this.Controls.Add(this.btn_Yes);
            this.Controls.Add(this.cb_AutomaticalUpload);
            this.Controls.Add(this.cb_ShowDialogNextTime);
            this.Controls.Add(this.cb_UploadQProgram);
            this.Controls.Add(this.lbl_Message);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AskUploadWhenReconnectForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Confirm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Message;
        private System.Windows.Forms.CheckBox cb_UploadQProgram;
        private System.Windows.Forms.CheckBox cb_ShowDialogNextTime;
        private System.Windows.Forms.CheckBox cb_AutomaticalUpload;
        private System.Windows.Forms.Button btn_Yes;
        private System.Windows.Forms.Button btn_No;
    }
}
