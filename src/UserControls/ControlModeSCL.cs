/*
 * Hosts a settings panel for a communication link: a checked list of protocol flags, an axis
 * high/low choice, a data format, a 32-bit word order, a command transmit delay and an auto-run
 * option. Each setting is a property with its own change event. Setters push values into the inner
 * controls, and the control handlers copy user choices back into the backing fields before raising
 * the event. The protocol is a bit mask: Protocol and EnumProtocol tick the rows whose value bits
 * are all set, and SycnProtocol rebuilds the mask from the ticked rows. The isSync flag marks
 * these programmatic passes, so neither the rebuild nor the per-row enable check interferes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using ELLATRO.ControlHelper;

namespace ELLATRO.STConfigurator.AppMain.UserControls
{
    /// <summary>
    /// CPL配置
    /// </summary>
    public class ControlModeSCL : UserControl
    {
        #region Static Field
        /// <summary>
        /// True only while Protocol or EnumProtocol writes check states into the protocol list.
        /// During that time SycnProtocol returns early, so the mask being applied is not
        /// overwritten halfway, and the ItemCheck handler lets disabled rows change.
        /// </summary>
        private bool isSync = false;
        #endregion

        #region Instance Field
        /// <summary>
        /// Each raised event is forwarded from the matching inner control's handler with that
        /// control's sender and arguments, after the backing field has been updated.
        /// </summary>
        public event EventHandler CommunicationProtocolChanged;
        public event EventHandler AutoExecuteQProgramCheckedChanged;

        public event EventHandler AxisHighLowChanged;
        public event EventHandler TransmitDelayChanged;
        public event EventHandler DataFormatChanged;

        public event EventHandler HighLowAddressChanged;
        public event EventHandler WordOrder32BitChanged;
        #region 枚举
        /// <summary>
        /// Member order matters: handlers cast the list's SelectedIndex straight to these enums,
        /// and setters write the ordinal back, so reordering members changes which radio button
        /// maps to which value. The description text is the label shown in the lists.
        /// </summary>
        public enum EnumDataFormat
        {
            [EnumDescription("Hexadecimal")]
            Hexadecimal,

            [EnumDescription("Decimal")]
            Decimal,
        }
        public enum EnumHighLowAddressSelect
        {
            [EnumDescription("Lower(Axis 0~15)")]
            LowerAddress,

            [EnumDescription("Upper(Axis 16~31)")]
            UpperAddress,
        }
        public enum EnumWordOrder32Bit
        {
            [EnumDescription("Big Endian")]
            BigEndian,

            [EnumDescription("Little Endian")]
            LittleEndian,
        }

        #endregion
        /// <summary>
        /// Starts at BigEndian, the zero member. Load copies it into the list, because the list has
        /// no rows before then.
        /// </summary>
        private EnumWordOrder32Bit _wordOrder32Bit;
        public EnumWordOrder32Bit WordOrder32Bit
        {
            get { return _wordOrder32Bit; }
            set
            {
                this._wordOrder32Bit = value;
                // The ordinal is used as the radio index, e.g. LittleEndian selects index 1.
                this.rbl_ModbusWO.SelectedIndex = (int)_wordOrder32Bit;
            }
        }
        #region 延迟时间
        /// <summary>
        /// 最大延迟时间
        /// </summary>
        [DefaultValue(32000)]
        [Browsable(true)]
        public int MaximumTransmitDelay
        {
            get { return (int)nud_TransmitDelay.Maximum; }
            set
            {
                // A maximum at or below the current minimum is ignored. With the designer range 0
                // to 20, setting 0 leaves the maximum at 20.
                if (value <= nud_TransmitDelay.Minimum)
                {
                    return;
                }
                nud_TransmitDelay.Maximum = value;
            }
        }
        /// <summary>
        /// 最小延迟时间
        /// </summary>
        [DefaultValue(0)]
        public int MinimumTransmitDelay
        {
            get { return (int)nud_TransmitDelay.Minimum; }
            set
            {
                // A minimum at or above the current maximum is ignored, so the range never
                // collapses or inverts.
                if (value >= nud_TransmitDelay.Maximum)
                {
                    return;
                }
                nud_TransmitDelay.Minimum = value;
            }
        }
        /// <summary>
        /// 指令传输延迟时间
        /// </summary>
        [DefaultValue(10)]
        public int TransmitDelay
        {
            get { return (int)nud_TransmitDelay.Value; }
            set
            {
                // Out-of-range values are clamped rather than rejected. With the range 0 to 20,
                // setting 25 shows 20 and setting -3 shows 0.
                if (value < nud_TransmitDelay.Minimum || value > nud_TransmitDelay.Maximum)
                {
                    if (value < nud_TransmitDelay.Minimum)
                    {
                        nud_TransmitDelay.Value = nud_TransmitDelay.Minimum;
                    }
                    else
                    {
                        nud_TransmitDelay.Value = nud_TransmitDelay.Maximum;
                    }
                }
                else
                {
                    nud_TransmitDelay.Value = value;
                }
            }
        }
        /// <summary>
        /// Set to true in the constructor so that it matches the DefaultValue on the property.
        /// </summary>
        private bool _transmitDealyEnable;
        /// <summary>
        /// 延迟时间使能
        /// </summary>
        [Browsable(true), DefaultValue(true)]
        public bool TransmitDealyEnable
        {
            get { return _transmitDealyEnable; }
            set
            {
                _transmitDealyEnable = value;
                nud_TransmitDelay.Enabled = _transmitDealyEnable;
            }
        }
        #endregion
        private bool _modbusWordOrderVisible;

        [Browsable(true)]
        [DefaultValue(true)]
        public bool ModbusWordOrderVisible
        {
            get { return _modbusWordOrderVisible; }
            set
            {
                _modbusWordOrderVisible = value;
                gb_ModbusWO.Visible = _modbusWordOrderVisible;
            }
        }
        /// <summary>
        /// 自动执行QProgram
        /// </summary>
        [DefaultValue(false)]
        public bool AutoExecuteQProgram
        {
            get { return chb_AutoExcuteQProgram.Checked; }
            set
            {
                chb_AutoExcuteQProgram.Checked = value;
            }
        }

        /// <summary>
        /// The enum type whose members fill the protocol list. The member values act as bit flags
        /// for Protocol.
        /// </summary>
        private Type _enumProtocol;

        /// <summary>
        /// 通讯协议
        /// </summary>
        [Browsable(false)]
        public Type EnumProtocol
        {
            get { return _enumProtocol; }
            set
            {
                // A null or non-enum type is ignored, and the previous list stays bound.
                if (value == null || !value.IsEnum)
                {
                    return;
                }
                _enumProtocol = value;
                this.chcbl_CPLProtocol.DataSource = EnumDescription.Enum2Datatable(_enumProtocol).DefaultView;
                this.chcbl_CPLProtocol.DisplayMember = "EnumDescription";
                this.chcbl_CPLProtocol.ValueMember = "EnumValue";
                // Rebinding resets every row to enabled, one flag per row, so earlier
                // SetProtocolItemEnable calls are lost.
                this._protocolItemEnableList = new List<bool>();
                for (int i = 0; i < this.chcbl_CPLProtocol.Items.Count; i++)
                {
                    this._protocolItemEnableList.Add(true);
                }
                // Reapplies a mask stored earlier, so Protocol may be set before or after
                // EnumProtocol.
                if (0 < this._protocol)
                {
                    this.isSync = true;
                    for (int i = 0; i < this.chcbl_CPLProtocol.Items.Count; i++)
                    {
                        // The row's second column holds the flag value. A row is ticked only when
                        // all of its bits are in the mask.
                        int secValue = Convert.ToInt32(((DataRowView)(this.chcbl_CPLProtocol.Items[i])).Row.ItemArray[1]);
                        this.chcbl_CPLProtocol.SetItemChecked(i, (this._protocol & secValue) == secValue);
                    }
                    this.isSync = false;
                }
            }
        }
        /// <summary>
        /// 通讯协议
        /// </summary>
        private int _protocol;

        [DefaultValue(0)]
        [Browsable(false)]
        public int Protocol
        {
            get { return this._protocol; }
            set
            {
                this._protocol = value;
                // A mask of zero or less leaves the current ticks untouched. Example with rows 2,
                // 4 and 8 and mask 6: rows 2 and 4 are ticked, and row 8 is cleared.
                if (0 < this._protocol)
                {
                    this.isSync = true;
                    for (int i = 0; i < this.chcbl_CPLProtocol.Items.Count; i++)
                    {
                        int secValue = Convert.ToInt32(((DataRowView)(this.chcbl_CPLProtocol.Items[i])).Row.ItemArray[1]);
                        this.chcbl_CPLProtocol.SetItemChecked(i, (this._protocol & secValue) == secValue);
                    }
                    this.isSync = false;
                }
            }
        }
        /// <summary>
        /// Indexed by list row. A false entry makes the ItemCheck handler undo user clicks on that
        /// row.
        /// </summary>
        private List<bool> _protocolItemEnableList;

        /// <summary>
        /// 设置协议项是否可用
        /// </summary>
        public void SetProtocolItemEnable(int index, bool enable)
        {
            // An index beyond the rows is ignored, but the mask is still rebuilt from the current
            // ticks.
            if (this.chcbl_CPLProtocol.Items.Count > index)
            {
                this._protocolItemEnableList[index] = enable;
            }
            this.SycnProtocol();
        }

        /// <summary>
        /// 通讯协议
        /// </summary>
        private void SycnProtocol()
        {
            // Skipped while a mask is being applied, so half-applied ticks are not read back.
            if (this.isSync)
            {
                return;
            }
            // The rebuilt mask always starts at 1. Example: rows valued 2 and 4 both ticked give
            // 1+2+4 = 7, and no ticks gives 1.
            this._protocol = 1;
            for (int i = 0; i < this.chcbl_CPLProtocol.Items.Count; i++)
            {
                if (this.chcbl_CPLProtocol.GetItemChecked(i))
                {
                    this._protocol += Convert.ToInt32(((DataRowView)(this.chcbl_CPLProtocol.Items[i])).Row.ItemArray[1]);
                }
            }
        }



        [Browsable(false)]
        private EnumHighLowAddressSelect highLowAddress;
        /// <summary>
        /// R3-Servo  0-15:LowerAddress  16-31:UpperAddress
        /// </summary>
        public EnumHighLowAddressSelect AxisHighLow
        {
            get { return highLowAddress; }
            set
            {
                this.highLowAddress = value;
                // Written as the ordinal in text form, e.g. UpperAddress becomes "1". Before Load
                // the list has no rows to match.
                this.rbl_modbusAxisSelect.SelectedValue = Convert.ToInt32(this.highLowAddress).ToString();
            }
        }
        /// <summary>
        /// 设置是否可用
        /// </summary>
        [DefaultValue(true)]
        public bool AxisHighLowEnable
        {
            get
            {
                return this.rbl_modbusAxisSelect.Enabled;
            }
            set
            {
                this.rbl_modbusAxisSelect.Enabled = value;
            }
        }
        private EnumDataFormat dataFormat;
        /// <summary>
        /// R3-Servo  0:Hexadecimal   1:Decimal
        /// </summary>
        public EnumDataFormat DataFormat
        {
            get { return dataFormat; }
            set
            {
                this.dataFormat = value;
                // Uses the same ordinal-as-text form, e.g. Decimal becomes "1". This list is bound
                // in the constructor, so it works before Load.
                this.rbl_modbusDataFormat.SelectedValue = Convert.ToInt32(this.dataFormat).ToString();
            }
        }
        #endregion

        #region 构造函数
        public ControlModeSCL()
            : base()
        {
            this.InitializeComponent();
            this._protocolItemEnableList = new List<bool>();
            this._transmitDealyEnable = true;
            this._modbusWordOrderVisible = true;

            // Bound here, unlike the word-order and axis lists, which Load fills.
            this.rbl_modbusDataFormat.DataSource = EnumDescription.Enum2Datatable(typeof(EnumDataFormat));
            this.rbl_modbusDataFormat.DataBind();
        }

        #endregion
        #region Event Method
        private void chklb_CPLProtocol_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            // A user click on a disabled row is cancelled by restoring its current state. Ticks
            // made during a sync pass go through.
            if ((!this._protocolItemEnableList[e.Index]) && (!this.isSync))
            {
                e.NewValue = e.CurrentValue;
            }
        }
        private void chklb_CPLProtocol_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Rebuilds the mask from the ticks before notifying, so handlers read the new Protocol
            // value.
            this.SycnProtocol();
            if (this.CommunicationProtocolChanged != null)
            {
                this.CommunicationProtocolChanged(sender, e);
            }
        }
        private void chb_AutoExcuteQProgram_CheckedChanged(object sender, EventArgs e)
        {
            if (this.AutoExecuteQProgramCheckedChanged != null)
            {
                this.AutoExecuteQProgramCheckedChanged(sender, e);
            }
        }
        private void chklb_CPLProtocol_DoubleClick(object sender, EventArgs e)
        {
            // Repeats the rebuild and notification on double-click, so a change made by that
            // gesture is reported too.
            this.SycnProtocol();
            if (this.CommunicationProtocolChanged != null)
            {
                this.CommunicationProtocolChanged(sender, e);
            }
        }

        private void nud_TransmitDelay_ValueChanged(object sender, EventArgs e)
        {
            if (this.TransmitDelayChanged != null)
            {
                this.TransmitDelayChanged(sender, e);
            }
        }

        /// <summary>
        /// The word-order and axis lists are filled at Load, not in the constructor. So
        /// WordOrder32Bit or AxisHighLow set before Load acts on lists that are still empty; the
        /// word order is shown here.
        /// </summary>
        private void ControlModeSCL_Load(object sender, EventArgs e)
        {
            this.rbl_ModbusWO.DataSource = EnumDescription.Enum2Datatable(typeof(EnumWordOrder32Bit));
            this.rbl_ModbusWO.DataBind();
            this.rbl_modbusAxisSelect.DataSource = EnumDescription.Enum2Datatable(typeof(EnumHighLowAddressSelect));
            this.rbl_modbusAxisSelect.DataBind();
            this.rbl_ModbusWO.DataBind();
            // Shows the word order already set, without raising WordOrder32BitChanged.
            this.rbl_ModbusWO.SelectedIndexChanged -= new System.EventHandler(this.rbl_ModbusWO_SelectedIndexChanged);
            this.rbl_ModbusWO.SelectedIndex = (int)this._wordOrder32Bit;
            this.rbl_ModbusWO.SelectedIndexChanged += new System.EventHandler(this.rbl_ModbusWO_SelectedIndexChanged);
        }

        private void rbl_modbusDataFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected radio index is taken as the enum ordinal.
            this.dataFormat = (EnumDataFormat)(this.rbl_modbusDataFormat.SelectedIndex);
            if (this.DataFormatChanged != null)
            {
                this.DataFormatChanged(sender, e);
            }
        }

        private void rbl_ModbusWO_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is big endian. Any other index, including -1 for no selection, is stored as
            // little endian.
            if (this.rbl_ModbusWO.SelectedIndex == 0)
            {
                this._wordOrder32Bit = EnumWordOrder32Bit.BigEndian;
            }
            else
            {
                this._wordOrder32Bit = EnumWordOrder32Bit.LittleEndian;

            }
            if (this.WordOrder32BitChanged != null)
            {
                this.WordOrder32BitChanged(sender, e);
            }
        }

        private void rbl_modbusAxisSelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected radio index is taken as the ordinal, so 0 is the lower address and 1 is
            // the upper address.
            this.highLowAddress = (EnumHighLowAddressSelect)(this.rbl_modbusAxisSelect.SelectedIndex);
            if (this.AxisHighLowChanged != null)
            {
                this.AxisHighLowChanged(sender, e);
            }
        }
        #endregion

        #region 清理所有正在使用的资源
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container if one was created, then lets the base class release
            // the child controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 组件设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlModeSCL));
            this.grb_CPLProtocol = new System.Windows.Forms.GroupBox();
            this.rbl_modbusAxisSelect = new ELLATRO.WinControl.RadioButtonList();
            this.chb_AutoExcuteQProgram = new ELLATRO.WinControl.MyCheckBox();
            this.gbCPLProtocol = new System.Windows.Forms.GroupBox();
            this.chcbl_CPLProtocol = new ELLATRO.WinControl.MyCheckedListBox();
            this.nud_TransmitDelay = new ELLATRO.WinControl.MyNumericUpDown();
            this.lbl_Ms = new System.Windows.Forms.Label();
            this.Label6 = new System.Windows.Forms.Label();
            this.gb_DataFormat = new System.Windows.Forms.GroupBox();
            this.rbl_modbusDataFormat = new ELLATRO.WinControl.RadioButtonList();
            this.gb_ModbusWO = new System.Windows.Forms.GroupBox();
            this.rbl_ModbusWO = new ELLATRO.WinControl.RadioButtonList();
            this.grb_CPLProtocol.SuspendLayout();
            this.gbCPLProtocol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nud_TransmitDelay)).BeginInit();
            this.gb_DataFormat.SuspendLayout();
            this.gb_ModbusWO.SuspendLayout();
            this.SuspendLayout();
            // 
            // grb_CPLProtocol
            // 
            this.grb_CPLProtocol.Controls.Add(this.rbl_modbusAxisSelect);
            this.grb_CPLProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.grb_CPLProtocol.Location = new System.Drawing.Point(3, 6);
            this.grb_CPLProtocol.Name = "grb_CPLProtocol";
            this.grb_CPLProtocol.Size = new System.Drawing.Size(310, 52);
            this.grb_CPLProtocol.TabIndex = 1;
            this.grb_CPLProtocol.TabStop = false;
            this.grb_CPLProtocol.Text = "Axis high low";
            // 
            // rbl_modbusAxisSelect
            // 
            this.rbl_modbusAxisSelect.DisplayMember = "EnumDescription";
            this.rbl_modbusAxisSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbl_modbusAxisSelect.Location = new System.Drawing.Point(10, 21);
            this.rbl_modbusAxisSelect.Name = "rbl_CPLProtocol";
            this.rbl_modbusAxisSelect.SelectedIndex = -1;
            this.rbl_modbusAxisSelect.SelectedItemColor = System.Drawing.SystemColors.Control;
            this.rbl_modbusAxisSelect.SelectedText = "";
            this.rbl_modbusAxisSelect.SelectedValue = "";
            this.rbl_modbusAxisSelect.Size = new System.Drawing.Size(198, 21);
            this.rbl_modbusAxisSelect.TabIndex = 103;
            this.rbl_modbusAxisSelect.ValueMember = "EnumValue";
            this.rbl_modbusAxisSelect.SelectedIndexChanged += new System.EventHandler(this.rbl_modbusAxisSelect_SelectedIndexChanged);
            // 
            // chb_AutoExcuteQProgram
            // 
            this.chb_AutoExcuteQProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_AutoExcuteQProgram.Location = new System.Drawing.Point(6, 166);
            this.chb_AutoExcuteQProgram.Name = "chb_AutoExcuteQProgram";
            this.chb_AutoExcuteQProgram.Size = new System.Drawing.Size(237, 18);
            this.chb_AutoExcuteQProgram.TabIndex = 117;
            this.chb_AutoExcuteQProgram.Text = "Execute Q Program after cfg.";
            this.chb_AutoExcuteQProgram.UseVisualStyleBackColor = true;
            this.chb_AutoExcuteQProgram.CheckedChanged += new System.EventHandler(this.chb_AutoExcuteQProgram_CheckedChanged);
            // 
            // gbCPLProtocol
            // 
            this.gbCPLProtocol.Controls.Add(this.chcbl_CPLProtocol);
            this.gbCPLProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gbCPLProtocol.Location = new System.Drawing.Point(3, 61);
            this.gbCPLProtocol.Name = "gbCPLProtocol";
            this.gbCPLProtocol.Size = new System.Drawing.Size(313, 99);
            this.gbCPLProtocol.TabIndex = 118;
            this.gbCPLProtocol.TabStop = false;
            this.gbCPLProtocol.Text = "E-CAM following axes";
            // 
            // chcbl_CPLProtocol
            // 
            this.chcbl_CPLProtocol.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.chcbl_CPLProtocol.CheckOnClick = true;
            this.chcbl_CPLProtocol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chcbl_CPLProtocol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chcbl_CPLProtocol.FormattingEnabled = true;
            this.chcbl_CPLProtocol.Location = new System.Drawing.Point(3, 18);
            this.chcbl_CPLProtocol.Name = "chcbl_CPLProtocol";
            this.chcbl_CPLProtocol.ScrollAlwaysVisible = true;
            this.chcbl_CPLProtocol.Size = new System.Drawing.Size(307, 78);
            this.chcbl_CPLProtocol.TabIndex = 23;
            this.chcbl_CPLProtocol.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.chklb_CPLProtocol_ItemCheck);
            this.chcbl_CPLProtocol.SelectedIndexChanged += new System.EventHandler(this.chklb_CPLProtocol_SelectedIndexChanged);
            this.chcbl_CPLProtocol.DoubleClick += new System.EventHandler(this.chklb_CPLProtocol_DoubleClick);
            // 
            // nud_TransmitDelay
            // 
            this.nud_TransmitDelay.DefaultValue = 0D;
            this.nud_TransmitDelay.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nud_TransmitDelay.Increment = 1D;
            this.nud_TransmitDelay.Location = new System.Drawing.Point(420, 56);
            this.nud_TransmitDelay.Maximum = 20D;
            this.nud_TransmitDelay.Minimum = 0D;
            this.nud_TransmitDelay.Name = "nud_TransmitDelay";
            this.nud_TransmitDelay.Size = new System.Drawing.Size(50, 22);
            this.nud_TransmitDelay.TabIndex = 123;
            this.nud_TransmitDelay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.nud_TransmitDelay.Value = 10D;
            this.nud_TransmitDelay.ValueChanged += new System.EventHandler(this.nud_TransmitDelay_ValueChanged);
            // 
            // lbl_Ms
            // 
            this.lbl_Ms.AutoSize = true;
            this.lbl_Ms.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_Ms.Location = new System.Drawing.Point(476, 58);
            this.lbl_Ms.Name = "lbl_Ms";
            this.lbl_Ms.Size = new System.Drawing.Size(33, 19);
            this.lbl_Ms.TabIndex = 122;
            this.lbl_Ms.Text = "(ms)";
            this.lbl_Ms.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl_Ms.UseCompatibleTextRendering = true;
            // 
            // Label6
            // 
            this.Label6.AutoSize = true;
            this.Label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Label6.Location = new System.Drawing.Point(327, 59);
            this.Label6.Name = "Label6";
            this.Label6.Size = new System.Drawing.Size(87, 19);
            this.Label6.TabIndex = 121;
            this.Label6.Text = "Dlv (30uS *) ";
            this.Label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label6.UseCompatibleTextRendering = true;
            // 
            // gb_DataFormat
            // 
            this.gb_DataFormat.Controls.Add(this.rbl_modbusDataFormat);
            this.gb_DataFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gb_DataFormat.Location = new System.Drawing.Point(326, 137);
            this.gb_DataFormat.Name = "gb_DataFormat";
            this.gb_DataFormat.Size = new System.Drawing.Size(237, 47);
            this.gb_DataFormat.TabIndex = 124;
            this.gb_DataFormat.TabStop = false;
            this.gb_DataFormat.Text = "Data format";
            // 
            // rbl_modbusDataFormat
            // 
            this.rbl_modbusDataFormat.DisplayMember = "EnumDescription";
            this.rbl_modbusDataFormat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbl_modbusDataFormat.Location = new System.Drawing.Point(6, 20);
            this.rbl_modbusDataFormat.Name = "rbl_modbusDataFormat";
            this.rbl_modbusDataFormat.SelectedIndex = -1;
            this.rbl_modbusDataFormat.SelectedItemColor = System.Drawing.SystemColors.Control;
            this.rbl_modbusDataFormat.SelectedText = "";
            this.rbl_modbusDataFormat.SelectedValue = "";
            this.rbl_modbusDataFormat.Size = new System.Drawing.Size(225, 21);
            this.rbl_modbusDataFormat.TabIndex = 103;
            this.rbl_modbusDataFormat.ValueMember = "EnumValue";
            this.rbl_modbusDataFormat.SelectedIndexChanged += new System.EventHandler(this.rbl_modbusDataFormat_SelectedIndexChanged);
            // 
            // gb_ModbusWO
            // 
            this.gb_ModbusWO.Controls.Add(this.rbl_ModbusWO);
            this.gb_ModbusWO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.gb_ModbusWO.Location = new System.Drawing.Point(326, 84);
            this.gb_ModbusWO.Name = "gb_ModbusWO";
            this.gb_ModbusWO.Size = new System.Drawing.Size(237, 47);
            this.gb_ModbusWO.TabIndex = 125;
            this.gb_ModbusWO.TabStop = false;
            this.gb_ModbusWO.Text = "Word Order W/32 Bit";
            // 
            // rbl_ModbusWO
            // 
            this.rbl_ModbusWO.DisplayMember = "EnumDescription";
            this.rbl_ModbusWO.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rbl_ModbusWO.Location = new System.Drawing.Point(6, 19);
            this.rbl_ModbusWO.Name = "rbl_ModbusWO";
            this.rbl_ModbusWO.SelectedIndex = -1;
            this.rbl_ModbusWO.SelectedItemColor = System.Drawing.Color.Transparent;
            this.rbl_ModbusWO.SelectedText = "";
            this.rbl_ModbusWO.SelectedValue = "";
            this.rbl_ModbusWO.Size = new System.Drawing.Size(225, 21);
            this.rbl_ModbusWO.TabIndex = 0;
            this.rbl_ModbusWO.ValueMember = "EnumValue";
            this.rbl_ModbusWO.SelectedIndexChanged += new System.EventHandler(this.rbl_ModbusWO_SelectedIndexChanged);
            // 
            // ControlModeSCL
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.gb_ModbusWO);
            this.Controls.Add(this.gb_DataFormat);
            this.Controls.Add(this.nud_TransmitDelay);
            this.Controls.Add(this.lbl_Ms);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.gbCPLProtocol);
            this.Controls.Add(this.chb_AutoExcuteQProgram);
            this.Controls.Add(this.grb_CPLProtocol);
            this.MaximumSize = new System.Drawing.Size(626, 208);
            this.Name = "ControlModeSCL";
            this.Size = new System.Drawing.Size(575, 196);
            this.Load += new System.EventHandler(this.ControlModeSCL_Load);
            this.grb_CPLProtocol.ResumeLayout(false);
            this.grb_CPLProtocol.PerformLayout();
            this.gbCPLProtocol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nud_TransmitDelay)).EndInit();
            this.gb_DataFormat.ResumeLayout(false);
            this.gb_DataFormat.PerformLayout();
            this.gb_ModbusWO.ResumeLayout(false);
            this.gb_ModbusWO.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private GroupBox grb_CPLProtocol;
        private ELLATRO.WinControl.MyCheckBox chb_AutoExcuteQProgram;
        private GroupBox gbCPLProtocol;
        /// <summary>
        /// Its rows come from EnumProtocol. Its ItemCheck, SelectedIndexChanged and DoubleClick
        /// handlers keep the Protocol mask in step with the ticks.
        /// </summary>
        private ELLATRO.WinControl.MyCheckedListBox chcbl_CPLProtocol;

        #region 变量
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Public, and also wrapped by the TransmitDelay, MinimumTransmitDelay and
        /// MaximumTransmitDelay properties. Its ValueChanged raises TransmitDelayChanged.
        /// </summary>
        public ELLATRO.WinControl.MyNumericUpDown nud_TransmitDelay;
        private Label lbl_Ms;
        private Label Label6;
        private GroupBox gb_DataFormat;
        private ELLATRO.WinControl.RadioButtonList rbl_modbusDataFormat;
        private GroupBox gb_ModbusWO;
        private ELLATRO.WinControl.RadioButtonList rbl_ModbusWO;
        private ELLATRO.WinControl.RadioButtonList rbl_modbusAxisSelect;

        #endregion
    }
}
