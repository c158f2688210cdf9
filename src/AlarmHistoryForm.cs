/*
 * Shows a 16-row by 8-column grid of indicator boxes that light up from the alarm-history reply
 * read over the current communication wrapper. The constructor builds the grid and its row and
 * column labels in code, splitting the rows between two group boxes. GetAlarmHistory sends "TAH",
 * decodes the reply and colors each box according to the group box that holds it. The Load event
 * and the Refresh button both run the load handler, Clear sends "TAH,0x0" and reads again, and
 * closing calls CommandHelper.ForceToSCLMode when AppSettings.IsACLMode is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.Globalization;
using ELLATRO.STConfigurator.AppMain.Properties;

namespace ELLATRO.STConfigurator.AppMain
{
	public class AlarmHistoryForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Eight column-number labels, placed on the form itself above the first group box.
        /// </summary>
        private Label[] _VTH;
        /// <summary>
        /// Sixteen row labels, one per bit row, each placed inside the group box that holds that
        /// row's boxes.
        /// </summary>
        private Label[] _VTP;
        /// <summary>
        /// Indexed [row, column]: row i is bit i and column j is reply word j. GetAlarmHistory
        /// reads each box's Parent to choose its color, so moving a row to the other group box also
        /// changes its color.
        /// </summary>
        private PictureBox[,] _PicBox;
        private System.ComponentModel.IContainer components = null;
        private Button RefreshBtn;
        private Button ClearBtn;
        private PictureBox PicAlarm3000R510;
        private Label LblAlarm3000R510;
        private Label label1;
        private GroupBox Grb3000R510;
        private GroupBox Grb3000R520;
        private Label Lbl3000R430;
        private PictureBox Div3000R430;

        /// <summary>
        /// Initializing the Alarm History form window
        /// </summary>
        public AlarmHistoryForm()
		{
			//
			// Required for Windows Form Designer support
			//
            TopMost = Attributes.IsFormTopMost;
			// Must run before the grid code, which adds controls into both group boxes and reads
			// Grb3000R510.Left and Top.
			InitializeComponent();

			_VTH = new Label[8];
			_VTP = new Label[16];
			_PicBox = new PictureBox[16,8];

			#region Dynamic adding control

			int iVTHIndex= 0;
			int iVTPIndex = 0;

			// Rows 0, 3, 4, 5, 7, 8 and 9 go into Grb3000R510 and the rest into Grb3000R520. Each
			// group has its own counter, advanced after the row's eight boxes, and a row's y is
			// (counter + offset) * 18. For example, row 4 comes after rows 0 and 3, so iVTHIndex
			// is 2 and its boxes sit at y (2 + 2) * 18 = 72.
			for(int i=0;i<16;i++)
			{
				for(int j=0;j<8;j++)
				{
					_PicBox[i,j] = new PictureBox();
					_PicBox[i,j].BackColor = System.Drawing.SystemColors.Control;
					_PicBox[i,j].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
					_PicBox[i,j].Size = new Size(14, 14);
					switch (i)
					{
						case 0:
						case 3:
						case 7:
                        case 8:
                        case 9:
							Grb3000R510.Controls.Add(_PicBox[i,j]);
							// Columns start at x 170 and step 15, so the 14-pixel boxes leave one
							// pixel between them, and column 7 sits at x 275.
							_PicBox[i,j].Location = new System.Drawing.Point(170 + j * 15, (iVTHIndex + 1) * 18);
							break;
						case 4:
							Grb3000R510.Controls.Add(_PicBox[i,j]);
							_PicBox[i,j].Location = new System.Drawing.Point(170 + j * 15, (iVTHIndex + 2) * 18);
							break;
						case 5:
							Grb3000R510.Controls.Add(_PicBox[i,j]);
							_PicBox[i,j].Location = new System.Drawing.Point(170 + j * 15, (iVTHIndex + 0) * 18);
							break;
						case 1:
						case 2:
						case 6:
						Grb3000R520.Controls.Add(_PicBox[i, j]);
							_PicBox[i,j].Location = new System.Drawing.Point(170 + j * 15, (iVTPIndex + 1) * 18);
							break;
						case 10:
							Grb3000R520.Controls.Add(_PicBox[i,j]);
							_PicBox[i,j].Location = new System.Drawing.Point(170 + j * 15, (iVTPIndex + 6) * 18);
							break;
						case 11:
							Grb3000R520.Controls.Add(_PicBox[i,j]);
							_PicBox[i,j].Location = new System.Drawing.Point(170 + j * 15, (iVTPIndex + 3) * 18);
							break;
						case 12:
						case 13:
						case 14:
							Grb3000R520.Controls.Add(_PicBox[i,j]);
							_PicBox[i,j].Location = new System.Drawing.Point(170 + j * 15, (iVTPIndex - 1) * 18);
							break;
                       case 15:
							Grb3000R520.Controls.Add(_PicBox[i,j]);
							_PicBox[i,j].Location = new System.Drawing.Point(170 + j * 15, (iVTPIndex + 0) * 18);
							break;
					}
				}
				// The counter is advanced only after all eight boxes of a row are placed, so every
				// box in the row uses the same value.
				switch(i)
				{
					case 0:
					case 3:
					case 4:
					case 5:
					case 7:
                    case 8:
                    case 9:
						iVTHIndex++;
						break;
					default:
						iVTPIndex++;
						break;
				}
			}

			for(int i=0; i<8; i++)
			{
				_VTH[i] = new Label();
                _VTH[i].Text = Convert.ToString(i + 1);
				_VTH[i].AutoSize = false;
				_VTH[i].Size = new System.Drawing.Size(15, 15);
				// Adding Grb3000R510.Left converts the group-box column x into form coordinates,
				// which lines each number up over its column 15 pixels above the group box.
				_VTH[i].Location = new System.Drawing.Point(Grb3000R510.Left+ 170 + i * 15,Grb3000R510.Top - 15);
				_VTH[i].Visible = true;
				this.Controls.Add(_VTH[i]);
			}

			// Here the counters start at 1 and advance inside each case, so the offsets differ by
			// one from the box loop while the result matches it. Row 4 sees iVTHIndex 3 and gets
			// Top 4 * 18 = 72, and row 5 sees 4 and gets (4 - 1) * 18 = 54, the same as their
			// boxes.
			iVTHIndex= 1;
			iVTPIndex = 1;
			for(int i=0;i<16;i++)
			{
				_VTP[i] = new Label();
                _VTP[i].Name = String.Format("VTP{0}", (i + 1));
				_VTP[i].AutoSize = false;
				_VTP[i].Size = new System.Drawing.Size(160, 15);
				_VTP[i].TextAlign = System.Drawing.ContentAlignment.MiddleRight;				
                _VTP[i].Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,((byte)(0)));
				switch(i)
				{
					case 0:
					case 3:
					case 7:
                    case 8:
                    case 9:
						Grb3000R510.Controls.Add(_VTP[i]);
						_VTP[i].Left = 5;
						_VTP[i].Top = iVTHIndex * 18;
						iVTHIndex++;
						break;
					case 4:
						Grb3000R510.Controls.Add(_VTP[i]);
						_VTP[i].Left = 5;
						_VTP[i].Top = ( iVTHIndex + 1 ) * 18;
						iVTHIndex++;
						break;
					case 5:
						Grb3000R510.Controls.Add(_VTP[i]);
						_VTP[i].Left = 5;
						_VTP[i].Top = ( iVTHIndex - 1 ) * 18;
						iVTHIndex++;
						break;
					case 1:
					case 2:
					case 6:
						Grb3000R520.Controls.Add(_VTP[i]);
						_VTP[i].Left = 5;
						_VTP[i].Top = iVTPIndex * 18;
						iVTPIndex++;
						break;
					case 10:
						Grb3000R520.Controls.Add(_VTP[i]);
						_VTP[i].Left = 5;
						_VTP[i].Top = (iVTPIndex + 5) * 18;
						iVTPIndex++;
						break;
					case 11:
						Grb3000R520.Controls.Add(_VTP[i]);
						_VTP[i].Left = 5;
						_VTP[i].Top = (iVTPIndex + 2) * 18;
						iVTPIndex++;
						break;
					case 14:
					case 12:
					case 13:
						Grb3000R520.Controls.Add(_VTP[i]);
						_VTP[i].Left = 5;
						_VTP[i].Top = (iVTPIndex - 2) * 18;
						iVTPIndex++;
						break;
					case 15:
						Grb3000R520.Controls.Add(_VTP[i]);
						_VTP[i].Left = 5;
						_VTP[i].Top = (iVTPIndex - 1) * 18;
						iVTPIndex++;
						break;
				}
			}
			#endregion
            StartPosition = FormStartPosition.CenterParent;

            // Also called again on every Load and Refresh through AlarmHistoryForm_Load.
            ELLATRO.Globalization.Language.SetLanguage(this);
		}

        /// <summary>
        /// Retrieving alarm history data
        /// </summary>
        public void GetAlarmHistory()
        {
            // Requests the alarm-history reply, 16 bytes expected.
            List<byte> replyByte = AppSettings.CurrentCommunicationWrapper.ExecuteACLCommand("TAH", 16);

            // Anything past the first 16 bytes is dropped, so only the eight expected words are
            // decoded.
            if ((replyByte.Count >= 16) && (replyByte.Count > 16))
                replyByte.RemoveRange(16, (replyByte.Count - 16));

            // The reply holds eight 16-bit words, high byte first. Word j fills column j and bit i
            // fills row i. For example, bytes 0x01, 0x02 give 258, which sets bits 1 and 8, so
            // rows 1 and 8 of column 0 light up. A shorter reply (none at the timeout) changes
            // nothing.
            if (replyByte.Count < 16)
                return;
            for (int j = 0; j < 8; j++)
            {
                int iFlag = 1;

                int iStatus = (replyByte[2 * j] * 256) + replyByte[2 * j + 1];

                for (int i = 0; i < 16; i++)
                {
                    if ((iStatus & iFlag) == iFlag)
                    {
                        // Boxes in the first group turn red and boxes in the second turn orange.
                        // These match the legend boxes PicAlarm3000R510 and Div3000R430.
                        if (_PicBox[i,j].Parent == Grb3000R510)
                            _PicBox[i,j].BackColor = System.Drawing.Color.Red;
                        else
                            _PicBox[i,j].BackColor = System.Drawing.Color.Orange;
                    }
                    else
                        _PicBox[i,j].BackColor = System.Drawing.SystemColors.Control;
                    // The mask runs 1, 2, 4 up to 32768, so row 15 tests the top bit of the word.
                    iFlag *= 2;
                }
            }
        }

        #region EventHandler

        /// <summary>
        /// Serves both Load and the Refresh button click, so a refresh also re-applies the language
        /// before reading again.
        /// </summary>
        private void AlarmHistoryForm_Load(object sender, EventArgs e)
        {
            ELLATRO.Globalization.Language.SetLanguage(this);             
            GetAlarmHistory();
        }

        private void ClearBtn_Click(object sender, EventArgs e)
        {
            // Sends the command without reading a reply, then reads the history again so the grid
            // shows the device state after the command.
            AppSettings.CurrentCommunicationWrapper.SendACLCommand("TAH,0x0");
            GetAlarmHistory();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AlarmHistoryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs on every close path, including the title-bar close.
            if (AppSettings.IsACLMode)
                CommandHelper.ForceToSCLMode();
        }

        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The boxes and labels built in the constructor are children of the form or its group
            // boxes, so base.Dispose disposes them along with the form.
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmHistoryForm));
            this.RefreshBtn = new System.Windows.Forms.Button();
            this.ClearBtn = new System.Windows.Forms.Button();
            this.PicAlarm3000R510 = new System.Windows.Forms.PictureBox();
            this.LblAlarm3000R510 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Grb3000R510 = new System.Windows.Forms.GroupBox();
            this.Grb3000R520 = new System.Windows.Forms.GroupBox();
            this.Lbl3000R430 = new System.Windows.Forms.Label();
            this.Div3000R430 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.PicAlarm3000R510)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Div3000R430)).BeginInit();
            this.SuspendLayout();
            // 
            // RefreshBtn
            // 
            this.RefreshBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.RefreshBtn.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.RefreshBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RefreshBtn.Image = global::ELLATRO.STConfigurator.AppMain.Properties.Resources.nav_right_blue;
            this.RefreshBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.RefreshBtn.Location = new System.Drawing.Point(252, 443);
            this.RefreshBtn.Name = "_NextBtn";
            this.RefreshBtn.Size = new System.Drawing.Size(90, 25);
            this.RefreshBtn.TabIndex = 4;
            this.RefreshBtn.Text = "&Refresh";
            this.RefreshBtn.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.RefreshBtn.Click += new System.EventHandler(this.AlarmHistoryForm_Load);
            // 
            // ClearBtn
            // 
            this.ClearBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ClearBtn.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.ClearBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ClearBtn.Location = new System.Drawing.Point(145, 443);
            this.ClearBtn.Name = "ClearBtn";
            this.ClearBtn.Size = new System.Drawing.Size(101, 25);
            this.ClearBtn.TabIndex = 4;
            this.ClearBtn.Text = "C&lear";
            this.ClearBtn.Click += new System.EventHandler(this.ClearBtn_Click);
            // 
            // PicAlarm3000R510
            // 
            this.PicAlarm3000R510.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.PicAlarm3000R510.BackColor = System.Drawing.Color.Red;
            this.PicAlarm3000R510.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PicAlarm3000R510.Location = new System.Drawing.Point(16, 419);
            this.PicAlarm3000R510.Name = "PicAlarm3000R510";
            this.PicAlarm3000R510.Size = new System.Drawing.Size(14, 14);
            this.PicAlarm3000R510.TabIndex = 5;
            this.PicAlarm3000R510.TabStop = false;
            // 
            // LblAlarm3000R510
            // 
            this.LblAlarm3000R510.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblAlarm3000R510.Location = new System.Drawing.Point(16, 395);
            this.LblAlarm3000R510.Name = "LblAlarm3000R510";
            this.LblAlarm3000R510.Size = new System.Drawing.Size(184, 18);
            this.LblAlarm3000R510.TabIndex = 6;
            this.LblAlarm3000R510.Text = "3000-R510:Caution Alarm";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(36, 419);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(128, 18);
            this.label1.TabIndex = 6;
            this.label1.Text = "3000-R520:Fault Alarm";
            // 
            // Grb3000R510
            // 
            this.Grb3000R510.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grb3000R510.Location = new System.Drawing.Point(19, 41);
            this.Grb3000R510.Name = "Grb3000R510";
            this.Grb3000R510.Size = new System.Drawing.Size(323, 145);
            this.Grb3000R510.TabIndex = 7;
            this.Grb3000R510.TabStop = false;
            this.Grb3000R510.Text = "3000 Alarm History";
            // 
            // Grb3000R520
            // 
            this.Grb3000R520.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Grb3000R520.Location = new System.Drawing.Point(19, 192);
            this.Grb3000R520.Name = "Grb3000R520";
            this.Grb3000R520.Size = new System.Drawing.Size(323, 188);
            this.Grb3000R520.TabIndex = 8;
            this.Grb3000R520.TabStop = false;
            this.Grb3000R520.Text = "3000 Protection History";
            // 
            // Lbl3000R430
            // 
            this.Lbl3000R430.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Lbl3000R430.Location = new System.Drawing.Point(192, 419);
            this.Lbl3000R430.Name = "Lbl3000R430";
            this.Lbl3000R430.Size = new System.Drawing.Size(128, 18);
            this.Lbl3000R430.TabIndex = 10;
            this.Lbl3000R430.Text = "3000-R430:Warning";
            // 
            // Div3000R430
            // 
            this.Div3000R430.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.Div3000R430.BackColor = System.Drawing.Color.Orange;
            this.Div3000R430.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Div3000R430.Location = new System.Drawing.Point(172, 419);
            this.Div3000R430.Name = "Div3000R430";
            this.Div3000R430.Size = new System.Drawing.Size(14, 14);
            this.Div3000R430.TabIndex = 9;
            this.Div3000R430.TabStop = false;
            // 
            // AlarmHistoryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(354, 480);
            this.Controls.Add(this.Lbl3000R430);
            this.Controls.Add(this.Div3000R430);
            this.Controls.Add(this.Grb3000R520);
            this.Controls.Add(this.Grb3000R510);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LblAlarm3000R510);
            this.Controls.Add(this.PicAlarm3000R510);
            this.Controls.Add(this.ClearBtn);
            this.Controls.Add(this.RefreshBtn);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmHistoryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Alarm History";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AlarmHistoryForm_FormClosing);
            this.Load += new System.EventHandler(this.AlarmHistoryForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.PicAlarm3000R510)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Div3000R430)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
