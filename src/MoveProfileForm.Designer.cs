namespace ELLATRO.STConfigurator.AppMain
{
    partial class MoveProfileForm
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
            this.lbl_Address = new System.Windows.Forms.Label();
            this.lbl_AddressValue = new System.Windows.Forms.Label();
            this.lbl_Velocity = new System.Windows.Forms.Label();
            this.nud_Velocity = new ELLATRO.WinControl.MyNumericUpDown();
            this.lbl_VelocityUnit = new System.Windows.Forms.Label();
            this.lbl_Accel = new System.Windows.Forms.Label();
            this.ae_Accel = new ELLATRO.WinControl.AccelerationEditor();
            this.lbl_Decel = new System.Windows.Forms.Label();
            this.ae_Decel = new ELLATRO.WinControl.AccelerationEditor();
            this.lbl_Distance = new System.Windows.Forms.Label();
            this.nud_Distance = new ELLATRO.WinControl.MyNumericUpDown();
            this.lbl_DistanceUnit = new System.Windows.Forms.Label();
            this.btn_Move = new System.Windows.Forms.Button();
            this.btn_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Velocity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Distance)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_Address
            // 
            this.lbl_Address.AutoSize = true;
            this.lbl_Address.Location = new System.Drawing.Point(12, 12);
            this.lbl_Address.Name = "lbl_Address";
            this.lbl_Address.Size = new System.Drawing.Size(100, 14);
            this.lbl_Address.TabIndex = 0;
            this.lbl_Address.Text = "RS-485 Address:";
            // 
            // lbl_AddressValue
            // 
            this.lbl_AddressValue.AutoSize = true;
            this.lbl_AddressValue.Location = new System.Drawing.Point(120, 12);
            this.lbl_AddressValue.Name = "lbl_AddressValue";
            this.lbl_AddressValue.Size = new System.Drawing.Size(0, 14);
            this.lbl_AddressValue.TabIndex = 1;
            // 
            // lbl_Velocity
            // 
            this.lbl_Velocity.AutoSize = true;
            this.lbl_Velocity.Location = new System.Drawing.Point(12, 40);
            this.lbl_Velocity.Name = "lbl_Velocity";
            this.lbl_Velocity.Size = new System.Drawing.Size(56, 14);
            this.lbl_Velocity.TabIndex = 2;
            this.lbl_Velocity.Text = "Velocity:";
            // 
            // nud_Velocity
            // 
            this.nud_Velocity.DecimalPlaces = 3;
            this.nud_Velocity.Location = new System.Drawing.Point(120, 37);
            this.nud_Velocity.Maximum = 80D;
            this.nud_Velocity.Minimum = 0.025D;
            this.nud_Velocity.Name = "nud_Velocity";
            this.nud_Velocity.Size = new System.Drawing.Size(100, 22);
            this.nud_Velocity.TabIndex = 3;
            this.nud_Velocity.Value = 10D;
            // 
            // lbl_VelocityUnit
            // 
            this.lbl_VelocityUnit.AutoSize = true;
            this.lbl_VelocityUnit.Location = new System.Drawing.Point(222, 40);
            this.lbl_VelocityUnit.Name = "lbl_VelocityUnit";
            this.lbl_VelocityUnit.Size = new System.Drawing.Size(24, 14);
            this.lbl_VelocityUnit.TabIndex = 4;
            this.lbl_VelocityUnit.Text = "rps";
            // 
            // lbl_Accel
            // 
            this.lbl_Accel.AutoSize = true;
            this.lbl_Accel.Location = new System.Drawing.Point(12, 68);
            this.lbl_Accel.Name = "lbl_Accel";
            this.lbl_Accel.Size = new System.Drawing.Size(40, 14);
            this.lbl_Accel.TabIndex = 5;
            this.lbl_Accel.Text = "Accel:";
            // 
            // ae_Accel
            // 
            this.ae_Accel.DecimalPlaces = 3;
            this.ae_Accel.Location = new System.Drawing.Point(120, 65);
            this.ae_Accel.Maximum = 3000D;
            this.ae_Accel.Minimum = 0.167D;
            this.ae_Accel.Name = "ae_Accel";
            this.ae_Accel.Size = new System.Drawing.Size(150, 22);
            this.ae_Accel.TabIndex = 6;
            this.ae_Accel.Value = 100D;
            // 
            // lbl_Decel
            // 
            this.lbl_Decel.AutoSize = true;
            this.lbl_Decel.Location = new System.Drawing.Point(12, 96);
            this.lbl_Decel.Name = "lbl_Decel";
            this.lbl_Decel.Size = new System.Drawing.Size(40, 14);
            this.lbl_Decel.TabIndex = 7;
            this.lbl_Decel.Text = "Decel:";
            // 
            // ae_Decel
            // 
            this.ae_Decel.DecimalPlaces = 3;
            this.ae_Decel.Location = new System.Drawing.Point(120, 93);
            this.ae_Decel.Maximum = 3000D;
            this.ae_Decel.Minimum = 0.167D;
            this.ae_Decel.Name = "ae_Decel";
            this.ae_Decel.Size = new System.Drawing.Size(150, 22);
            this.ae_Decel.TabIndex = 8;
            this.ae_Decel.Value = 100D;
            // 
            // lbl_Distance
            // 
            this.lbl_Distance.AutoSize = true;
            this.lbl_Distance.Location = new System.Drawing.Point(12, 124);
            this.lbl_Distance.Name = "lbl_Distance";
            this.lbl_Distance.Size = new System.Drawing.Size(60, 14);
            this.lbl_Distance.TabIndex = 9;
            this.lbl_Distance.Text = "Distance:";
            // 
            // nud_Distance
            // 
            this.nud_Distance.DecimalPlaces = 2;
            this.nud_Distance.Location = new System.Drawing.Point(120, 121);
            this.nud_Distance.Maximum = 1000D;
            this.nud_Distance.Minimum = -1000D;
            this.nud_Distance.Name = "nud_Distance";
            this.nud_Distance.Size = new System.Drawing.Size(100, 22);
            this.nud_Distance.TabIndex = 10;
            this.nud_Distance.Value = 1D;
            // 
            // lbl_DistanceUnit
            // 
            this.lbl_DistanceUnit.AutoSize = true;
            this.lbl_DistanceUnit.Location = new System.Drawing.Point(222, 124);
            this.lbl_DistanceUnit.Name = "lbl_DistanceUnit";
            this.lbl_DistanceUnit.Size = new System.Drawing.Size(24, 14);
            this.lbl_DistanceUnit.TabIndex = 11;
            this.lbl_DistanceUnit.Text = "rev";
            // 
            // btn_Move
            // 
            this.btn_Move.Location = new System.Drawing.Point(104, 156);
            this.btn_Move.Name = "btn_Move";
            this.btn_Move.Size = new System.Drawing.Size(80, 25);
            this.btn_Move.TabIndex = 12;
            this.btn_Move.Text = "Move";
            this.btn_Move.Click += new System.EventHandler(this.btn_Move_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.Location = new System.Drawing.Point(190, 156);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.Size = new System.Drawing.Size(80, 25);
            this.btn_Close.TabIndex = 13;
            this.btn_Close.Text = "Close";
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // MoveProfileForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 193);
            this.Controls.Add(this.btn_Close);
            this.Controls.Add(this.btn_Move);
            this.Controls.Add(this.lbl_DistanceUnit);
            this.Controls.Add(this.nud_Distance);
            this.Controls.Add(this.lbl_Distance);
            this.Controls.Add(this.ae_Decel);
            this.Controls.Add(this.lbl_Decel);
            this.Controls.Add(this.ae_Accel);
            this.Controls.Add(this.lbl_Accel);
            this.Controls.Add(this.lbl_VelocityUnit);
            this.Controls.Add(this.nud_Velocity);
            this.Controls.Add(this.lbl_Velocity);
            this.Controls.Add(this.lbl_AddressValue);
            this.Controls.Add(this.lbl_Address);
            this.Font = new System.Drawing.Font("Tahoma", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MoveProfileForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Move Profile";
            ((System.ComponentModel.ISupportInitialize)(this.nud_Velocity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_Distance)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lbl_Address;
        private System.Windows.Forms.Label lbl_AddressValue;
        private System.Windows.Forms.Label lbl_Velocity;
        private ELLATRO.WinControl.MyNumericUpDown nud_Velocity;
        private System.Windows.Forms.Label lbl_VelocityUnit;
        private System.Windows.Forms.Label lbl_Accel;
        private ELLATRO.WinControl.AccelerationEditor ae_Accel;
        private System.Windows.Forms.Label lbl_Decel;
        private ELLATRO.WinControl.AccelerationEditor ae_Decel;
        private System.Windows.Forms.Label lbl_Distance;
        private ELLATRO.WinControl.MyNumericUpDown nud_Distance;
        private System.Windows.Forms.Label lbl_DistanceUnit;
        private System.Windows.Forms.Button btn_Move;
        private System.Windows.Forms.Button btn_Close;
    }
}
