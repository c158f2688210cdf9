/*
 * Shows a dialog that reads a 16-byte alarm-code history from the device through the supplied
 * CommunicationWrapper and hands it to an AlarmHistory control for display. The constructor stores
 * the wrapper before the controls are built. On Load and on Refresh the form runs the same query,
 * cuts any longer reply down to its first 16 bytes, and keeps the codes already shown when fewer
 * than 16 arrive. Refresh first sends a separate command and then queries again. Setting
 * EnumAlarmDescription passes the type on to the control and then re-applies the language to the
 * whole form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.Communication;
using ELLATRO.Globalization;
using ELLATRO.Utility;
using ELLATRO.WinControl;
using ELLATRO.STConfigurator.Common;

namespace ELLATRO.STConfigurator.AppMain
{
    public class AlarmHistoryForm_BAK : Form
    {
        /// <summary>
        /// The caller supplies this connection, and every device query in the form goes through it;
        /// Dispose here only disposes components, not this wrapper.
        /// </summary>
        private CommunicationWrapper commMV;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox gbFaultHistory;
        private ELLATRO.WinControl.AlarmHistory alarmHistory;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblAlarmFlag;
        private System.Windows.Forms.Label lblAlarmNote;
        private System.Windows.Forms.PictureBox lblAlarmLight;

        [Browsable(false)]
        public Type EnumAlarmDescription
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.alarmHistory.EnumAlarmDescription;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                // The control gets the new type before Language.SetLanguage runs again over the
                // form.
                this.alarmHistory.EnumAlarmDescription = value;

                Language.SetLanguage(this);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public AlarmHistoryForm_BAK(CommunicationWrapper comm)
        {
            commMV = comm;
            InitializeComponent();
        }
        
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLoad(object sender, EventArgs e)
        {
            // The font is set here, on Load, so it replaces whatever the designer code assigned.
            this.Font = new Font("Consolas", 9f);
            
            // Sixteen bytes are requested. A reply shorter than 16 is ignored, leaving the sixteen
            // zero codes from InitializeComponent (or the previous result) on screen. A 20-byte
            // reply has bytes 16 to 19 removed, and bytes 0 to 15 are shown.
            List<byte> list = commMV.ExecuteACLCommand("cmdhr=1", 16);
            if (list.Count >= 16)
            {
                if (list.Count > 16)
                {
                    list.RemoveRange(16, list.Count - 16);
                }
                alarmHistory.AlarmCodeHistory = list.ToArray();
            }
            
            Language.SetLanguage(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // This command is sent without reading a reply. The query that follows mirrors OnLoad
            // but does not re-apply the font or language.
            commMV.SendACLCommand("cmdhr=-1");

            List<byte> list = commMV.ExecuteACLCommand("cmdhr=1", 16);
            if (list.Count >= 16)
            {
                if (list.Count > 16)
                {
                    list.RemoveRange(16, list.Count - 16);
                }
                alarmHistory.AlarmCodeHistory = list.ToArray();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void btnClose_Click(object sender, EventArgs e)
        {
            // Setting DialogResult closes a form shown with ShowDialog, and OK is returned to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmHistoryForm_BAK));
            this.gbFaultHistory = new System.Windows.Forms.GroupBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.lblAlarmFlag = new System.Windows.Forms.Label();
            this.lblAlarmNote = new System.Windows.Forms.Label();
            this.lblAlarmLight = new System.Windows.Forms.PictureBox();
            this.alarmHistory = new ELLATRO.WinControl.AlarmHistory();
            this.gbFaultHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblAlarmLight)).BeginInit();
            this.SuspendLayout();
            // 
            // gbFaultHistory
            // 
            this.gbFaultHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbFaultHistory.Controls.Add(this.alarmHistory);
            this.gbFaultHistory.Location = new System.Drawing.Point(12, 12);
            this.gbFaultHistory.Name = "gbFaultHistory";
            this.gbFaultHistory.Size = new System.Drawing.Size(290, 334);
            this.gbFaultHistory.TabIndex = 8;
            this.gbFaultHistory.TabStop = false;
            this.gbFaultHistory.Text = "Fault History";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnRefresh.Location = new System.Drawing.Point(103, 411);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(101, 25);
            this.btnRefresh.TabIndex = 10;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnClose.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnClose.Location = new System.Drawing.Point(210, 411);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(90, 25);
            this.btnClose.TabIndex = 9;
            this.btnClose.Text = "Close";
            this.btnClose.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // lblAlarmFlag
            // 
            this.lblAlarmFlag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAlarmFlag.Location = new System.Drawing.Point(30, 370);
            this.lblAlarmFlag.Name = "lblAlarmFlag";
            this.lblAlarmFlag.Size = new System.Drawing.Size(128, 18);
            this.lblAlarmFlag.TabIndex = 12;
            this.lblAlarmFlag.Text = "Red flag : Alarm";
            // 
            // lblAlarmNote
            // 
            this.lblAlarmNote.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAlarmNote.Location = new System.Drawing.Point(10, 349);
            this.lblAlarmNote.Name = "label_3";
            this.lblAlarmNote.Size = new System.Drawing.Size(184, 18);
            this.lblAlarmNote.TabIndex = 11;
            this.lblAlarmNote.Text = "The red light is on for the alarm.";
            // 
            // lblAlarmLight
            // 
            this.lblAlarmLight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblAlarmLight.BackColor = System.Drawing.Color.OrangeRed;
            this.lblAlarmLight.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblAlarmLight.Location = new System.Drawing.Point(10, 370);
            this.lblAlarmLight.Name = "lblAlarmLight";
            this.lblAlarmLight.Size = new System.Drawing.Size(14, 14);
            this.lblAlarmLight.TabIndex = 13;
            this.lblAlarmLight.TabStop = false;
            // 
            // alarmHistory
            // 
            this.alarmHistory.AlarmCodeHistory = new byte[] {
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0)),
        ((byte)(0))};
            this.alarmHistory.AlarmTextWidth = 150;
            this.alarmHistory.EnumAlarmDescription = null;
            this.alarmHistory.Location = new System.Drawing.Point(6, 20);
            this.alarmHistory.Name = "alarmHistory";
            this.alarmHistory.Size = new System.Drawing.Size(280, 310);
            this.alarmHistory.TabIndex = 0;
            // 
            // AlarmHistoryForm_BAK
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(314, 448);
            this.Controls.Add(this.lblAlarmLight);
            this.Controls.Add(this.lblAlarmFlag);
            this.Controls.Add(this.lblAlarmNote);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.gbFaultHistory);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AlarmHistoryForm_BAK";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Fault History";
            this.Load += new System.EventHandler(this.OnLoad);
            this.gbFaultHistory.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblAlarmLight)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
