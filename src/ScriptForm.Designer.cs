namespace ELLATRO.STConfigurator.AppMain
{
    partial class ScriptForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScriptForm));
            this.gb_Script = new System.Windows.Forms.GroupBox();
            this.cb_ShowText = new System.Windows.Forms.CheckBox();
            this.btn_ClearScript = new System.Windows.Forms.Button();
            this.btn_Cancel = new System.Windows.Forms.Button();
            this.cb_repeated = new System.Windows.Forms.CheckBox();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_SaveScript = new System.Windows.Forms.Button();
            this.btn_AddScript = new System.Windows.Forms.Button();
            this.txt_ScriptCommand = new System.Windows.Forms.TextBox();
            this.lbl_Hint = new System.Windows.Forms.Label();
            this.gb_Response = new System.Windows.Forms.GroupBox();
            this.txt_Response = new System.Windows.Forms.TextBox();
            this.gb_Command = new System.Windows.Forms.GroupBox();
            this.txt_Command = new System.Windows.Forms.TextBox();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.gb_Script.SuspendLayout();
            this.gb_Response.SuspendLayout();
            this.gb_Command.SuspendLayout();
            this.SuspendLayout();
            // 
            // gb_Script
            // 
            this.gb_Script.Controls.Add(this.cb_ShowText);
            this.gb_Script.Controls.Add(this.btn_ClearScript);
            this.gb_Script.Controls.Add(this.btn_Cancel);
            this.gb_Script.Controls.Add(this.cb_repeated);
            this.gb_Script.Controls.Add(this.btn_Start);
            this.gb_Script.Controls.Add(this.btn_SaveScript);
            this.gb_Script.Controls.Add(this.btn_AddScript);
            this.gb_Script.Controls.Add(this.txt_ScriptCommand);
            this.gb_Script.Controls.Add(this.lbl_Hint);
            this.gb_Script.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Script.Location = new System.Drawing.Point(5, 5);
            this.gb_Script.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Script.Name = "gb_Script";
            this.gb_Script.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Script.Size = new System.Drawing.Size(371, 319);
            this.gb_Script.TabIndex = 0;
            this.gb_Script.TabStop = false;
            this.gb_Script.Text = "Script";
            // 
            // cb_ShowText
            // 
            this.cb_ShowText.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_ShowText.Location = new System.Drawing.Point(247, 197);
            this.cb_ShowText.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_ShowText.Name = "cb_ShowText";
            this.cb_ShowText.Size = new System.Drawing.Size(117, 36);
            this.cb_ShowText.TabIndex = 9;
            this.cb_ShowText.Text = "Show Text";
            this.cb_ShowText.UseVisualStyleBackColor = true;
            // 
            // btn_ClearScript
            // 
            this.btn_ClearScript.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_ClearScript.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ClearScript.Location = new System.Drawing.Point(247, 97);
            this.btn_ClearScript.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_ClearScript.Name = "btn_ClearScript";
            this.btn_ClearScript.Size = new System.Drawing.Size(111, 29);
            this.btn_ClearScript.TabIndex = 8;
            this.btn_ClearScript.Text = "Clear";
            this.btn_ClearScript.UseVisualStyleBackColor = true;
            this.btn_ClearScript.Click += new System.EventHandler(this.btn_ClearScript_Click);
            // 
            // btn_Cancel
            // 
            this.btn_Cancel.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_Cancel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Cancel.Location = new System.Drawing.Point(247, 234);
            this.btn_Cancel.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Cancel.Name = "btn_Cancel";
            this.btn_Cancel.Size = new System.Drawing.Size(111, 29);
            this.btn_Cancel.TabIndex = 7;
            this.btn_Cancel.Text = "Cancel";
            this.btn_Cancel.UseVisualStyleBackColor = true;
            this.btn_Cancel.Click += new System.EventHandler(this.btn_Cancel_Click);
            // 
            // cb_repeated
            // 
            this.cb_repeated.AutoSize = true;
            this.cb_repeated.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_repeated.Location = new System.Drawing.Point(247, 171);
            this.cb_repeated.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cb_repeated.Name = "cb_repeated";
            this.cb_repeated.Size = new System.Drawing.Size(97, 18);
            this.cb_repeated.TabIndex = 6;
            this.cb_repeated.Text = "Repeat";
            this.cb_repeated.UseVisualStyleBackColor = true;
            // 
            // btn_Start
            // 
            this.btn_Start.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_Start.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Start.Location = new System.Drawing.Point(247, 134);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Start.Name = "Start";
            this.btn_Start.Size = new System.Drawing.Size(111, 29);
            this.btn_Start.TabIndex = 4;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_SaveScript
            // 
            this.btn_SaveScript.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_SaveScript.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SaveScript.Location = new System.Drawing.Point(247, 60);
            this.btn_SaveScript.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_SaveScript.Name = "btn_SaveScript";
            this.btn_SaveScript.Size = new System.Drawing.Size(111, 29);
            this.btn_SaveScript.TabIndex = 3;
            this.btn_SaveScript.Text = "Save";
            this.btn_SaveScript.UseVisualStyleBackColor = true;
            this.btn_SaveScript.Click += new System.EventHandler(this.btn_SaveScript_Click);
            // 
            // btn_AddScript
            // 
            this.btn_AddScript.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_AddScript.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AddScript.Location = new System.Drawing.Point(247, 23);
            this.btn_AddScript.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_AddScript.Name = "btn_AddScript";
            this.btn_AddScript.Size = new System.Drawing.Size(111, 29);
            this.btn_AddScript.TabIndex = 2;
            this.btn_AddScript.Text = "Open";
            this.btn_AddScript.UseVisualStyleBackColor = true;
            this.btn_AddScript.Click += new System.EventHandler(this.btn_AddScript_Click);
            // 
            // txt_ScriptCommand
            // 
            this.txt_ScriptCommand.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_ScriptCommand.ForeColor = System.Drawing.Color.Blue;
            this.txt_ScriptCommand.Location = new System.Drawing.Point(6, 23);
            this.txt_ScriptCommand.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_ScriptCommand.Multiline = true;
            this.txt_ScriptCommand.Name = "txt_ScriptCommand";
            this.txt_ScriptCommand.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_ScriptCommand.Size = new System.Drawing.Size(235, 240);
            this.txt_ScriptCommand.TabIndex = 1;
            // 
            // lbl_Hint
            // 
            this.lbl_Hint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_Hint.AutoSize = true;
            this.lbl_Hint.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Hint.Location = new System.Drawing.Point(6, 267);
            this.lbl_Hint.Name = "lbl_Hint";
            this.lbl_Hint.Size = new System.Drawing.Size(194, 28);
            this.lbl_Hint.TabIndex = 0;
            this.lbl_Hint.Text = "%n: wait n milliseconds\r\nbefore the next line";
            // 
            // gb_Response
            // 
            this.gb_Response.Controls.Add(this.txt_Response);
            this.gb_Response.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Response.Location = new System.Drawing.Point(386, 5);
            this.gb_Response.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Response.Name = "gb_Response";
            this.gb_Response.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Response.Size = new System.Drawing.Size(240, 215);
            this.gb_Response.TabIndex = 5;
            this.gb_Response.TabStop = false;
            this.gb_Response.Text = "Response";
            this.gb_Response.UseCompatibleTextRendering = true;
            // 
            // txt_Response
            // 
            this.txt_Response.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Response.BackColor = System.Drawing.Color.White;
            this.txt_Response.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Response.Location = new System.Drawing.Point(6, 23);
            this.txt_Response.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_Response.Multiline = true;
            this.txt_Response.Name = "txt_Response";
            this.txt_Response.ReadOnly = true;
            this.txt_Response.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_Response.Size = new System.Drawing.Size(228, 184);
            this.txt_Response.TabIndex = 0;
            // 
            // gb_Command
            // 
            this.gb_Command.Controls.Add(this.txt_Command);
            this.gb_Command.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Command.Location = new System.Drawing.Point(386, 261);
            this.gb_Command.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Command.Name = "gb_Command";
            this.gb_Command.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_Command.Size = new System.Drawing.Size(240, 63);
            this.gb_Command.TabIndex = 4;
            this.gb_Command.TabStop = false;
            this.gb_Command.Text = "Command";
            // 
            // txt_Command
            // 
            this.txt_Command.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_Command.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_Command.Location = new System.Drawing.Point(6, 25);
            this.txt_Command.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_Command.Name = "txt_Command";
            this.txt_Command.Size = new System.Drawing.Size(228, 22);
            this.txt_Command.TabIndex = 0;
            this.txt_Command.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_Command_KeyDown);
            // 
            // btn_Clear
            // 
            this.btn_Clear.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btn_Clear.Location = new System.Drawing.Point(524, 230);
            this.btn_Clear.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(92, 25);
            this.btn_Clear.TabIndex = 11;
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // ScriptForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(634, 328);
            this.Controls.Add(this.gb_Response);
            this.Controls.Add(this.btn_Clear);
            this.Controls.Add(this.gb_Command);
            this.Controls.Add(this.gb_Script);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScriptForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Script";
            this.Activated += new System.EventHandler(this.ScriptForm_Activated);
            this.Deactivate += new System.EventHandler(this.ScriptForm_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ScriptForm_FormClosing);
            this.Load += new System.EventHandler(this.ScriptForm_Load);
            this.gb_Script.ResumeLayout(false);
            this.gb_Script.PerformLayout();
            this.gb_Response.ResumeLayout(false);
            this.gb_Response.PerformLayout();
            this.gb_Command.ResumeLayout(false);
            this.gb_Command.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox gb_Script;
        private System.Windows.Forms.TextBox txt_ScriptCommand;
        private System.Windows.Forms.Label lbl_Hint;
        private System.Windows.Forms.Button btn_Start;
        private System.Windows.Forms.Button btn_SaveScript;
        private System.Windows.Forms.Button btn_AddScript;
        private System.Windows.Forms.CheckBox cb_repeated;
        private System.Windows.Forms.Button btn_Cancel;
        private System.Windows.Forms.Button btn_ClearScript;
        private System.Windows.Forms.GroupBox gb_Response;
        private System.Windows.Forms.TextBox txt_Response;
        private System.Windows.Forms.GroupBox gb_Command;
        public System.Windows.Forms.TextBox txt_Command;
        private System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.CheckBox cb_ShowText;
    }
}
