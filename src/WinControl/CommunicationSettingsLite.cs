using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Link chooser: a port list (auto detect, the serial ports, Ethernet) and below it either the
    /// RS-485 address of a serial link or the address and port of an Ethernet link.
    /// </summary>
    public class CommunicationSettingsLite : UserControl
    {
        /// <summary>
        /// Kind of link chosen in the port list.
        /// </summary>
        public enum EnumCommunicationTypeEx
        {
            None,
            SerialPort,
            Ethernet,
            AllSupported,
        }

        #region Fields
        private ComboBox cmb_Port;
        private Label lbl_RS485Address;
        private ComboBox cmb_RS485Address;
        private TextBox txt_IPAddress;
        private Label lbl_Colon;
        private TextBox txt_PortNumber;
        private bool m_RS485AddressVisible = true;
        #endregion

        #region Events
        /// <summary>
        /// Raised when another port is chosen, or an edited Ethernet address or port is committed.
        /// </summary>
        public event EventHandler SerialPortChanged;

        /// <summary>
        /// Raised when the RS-485 address changes, by typing, choosing or code.
        /// </summary>
        public event EventHandler RS485AddressChanged;
        #endregion

        #region Constructor
        public CommunicationSettingsLite()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Kind of link chosen: index 0 auto detect, the last entry Ethernet, the rest serial ports.
        /// </summary>
        [Browsable(false)]
        public EnumCommunicationTypeEx CommunicationType
        {
            get
            {
                if (cmb_Port.SelectedIndex < 0)
                {
                    return EnumCommunicationTypeEx.None;
                }
                if (cmb_Port.SelectedIndex == 0)
                {
                    return EnumCommunicationTypeEx.AllSupported;
                }
                return cmb_Port.SelectedIndex == cmb_Port.Items.Count - 1 ? EnumCommunicationTypeEx.Ethernet : EnumCommunicationTypeEx.SerialPort;
            }
        }

        /// <summary>
        /// True while Ethernet is chosen; true chooses it, false goes back to auto detect.
        /// </summary>
        [DefaultValue(false)]
        public bool EthernetOption
        {
            get { return CommunicationType == EnumCommunicationTypeEx.Ethernet; }
            set
            {
                if (value)
                {
                    PortIndex = PortCounts - 1;
                }
                else if (EthernetOption)
                {
                    PortIndex = 0;
                }
            }
        }

        /// <summary>
        /// Number of entries in the port list.
        /// </summary>
        [Browsable(false)]
        public int PortCounts
        {
            get { return cmb_Port.Items.Count; }
        }

        /// <summary>
        /// Position chosen in the port list; a position out of range is ignored.
        /// </summary>
        public int PortIndex
        {
            get { return cmb_Port.SelectedIndex; }
            set
            {
                if (value >= -1 && value < cmb_Port.Items.Count)
                {
                    cmb_Port.SelectedIndex = value;
                }
            }
        }

        /// <summary>
        /// Name of the chosen serial port ("" for auto detect and Ethernet); setting a name of the
        /// list chooses it, other names are ignored.
        /// </summary>
        public string PortName
        {
            get { return CommunicationType == EnumCommunicationTypeEx.SerialPort ? cmb_Port.Text : string.Empty; }
            set
            {
                int index = cmb_Port.Items.IndexOf(value);
                if (index > 0 && index < cmb_Port.Items.Count - 1)
                {
                    cmb_Port.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// Ethernet address as "host:port", or "host" while no port is entered.
        /// </summary>
        [Browsable(false)]
        public string IPAddress
        {
            get
            {
                string host = txt_IPAddress.Text.Trim();
                return PortNumber > 0 ? host + ":" + PortNumber : host;
            }
            set
            {
                string text = value ?? string.Empty;
                int colon = text.LastIndexOf(':');
                txt_IPAddress.Text = colon < 0 ? text : text.Substring(0, colon);
                txt_PortNumber.Text = colon < 0 ? string.Empty : text.Substring(colon + 1);
            }
        }

        /// <summary>
        /// UDP port of the Ethernet link, 0 while none is entered.
        /// </summary>
        public int PortNumber
        {
            get
            {
                int port;
                return int.TryParse(txt_PortNumber.Text.Trim(), out port) ? port : 0;
            }
            set { txt_PortNumber.Text = value > 0 ? value.ToString() : string.Empty; }
        }

        /// <summary>
        /// RS-485 address of a serial link (one character, "" for none).
        /// </summary>
        [Browsable(false)]
        public string RS485Address
        {
            get { return cmb_RS485Address.Text.Trim(); }
            set { cmb_RS485Address.Text = value; }
        }

        /// <summary>
        /// The RS-485 address box's text.
        /// </summary>
        public string RS485AddressString
        {
            get { return cmb_RS485Address.Text; }
            set { cmb_RS485Address.Text = value; }
        }

        /// <summary>
        /// Lets the RS-485 address be edited.
        /// </summary>
        public bool RS485AddressEnable
        {
            get { return cmb_RS485Address.Enabled; }
            set { cmb_RS485Address.Enabled = value; }
        }

        /// <summary>
        /// Shows the RS-485 address box while a serial link is chosen.
        /// </summary>
        public bool RS485AddressVisible
        {
            get { return m_RS485AddressVisible; }
            set
            {
                m_RS485AddressVisible = value;
                ShowLinkFields();
            }
        }

        /// <summary>
        /// Lets another port be chosen.
        /// </summary>
        [Browsable(false)]
        public bool SerialPortListEnable
        {
            get { return cmb_Port.Enabled; }
            set { cmb_Port.Enabled = value; }
        }
        #endregion

        #region Methods
        private void ShowLinkFields()
        {
            bool ethernet = CommunicationType == EnumCommunicationTypeEx.Ethernet;
            lbl_RS485Address.Visible = m_RS485AddressVisible && !ethernet;
            cmb_RS485Address.Visible = m_RS485AddressVisible && !ethernet;
            txt_IPAddress.Visible = ethernet;
            lbl_Colon.Visible = ethernet;
            txt_PortNumber.Visible = ethernet;
        }

        private void RaiseSerialPortChanged()
        {
            if (SerialPortChanged != null)
            {
                SerialPortChanged(this, EventArgs.Empty);
            }
        }

        private void cmb_Port_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowLinkFields();
            RaiseSerialPortChanged();
        }

        private void cmb_RS485Address_TextChanged(object sender, EventArgs e)
        {
            if (RS485AddressChanged != null)
            {
                RS485AddressChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// An edited address or port counts once it is committed, by Enter or by leaving the box.
        /// </summary>
        private void EthernetField_Commit(object sender, EventArgs e)
        {
            TextBox box = (TextBox)sender;
            KeyEventArgs key = e as KeyEventArgs;
            if (box.Modified && (key == null || key.KeyCode == Keys.Enter))
            {
                box.Modified = false;
                RaiseSerialPortChanged();
            }
        }

        private void InitializeComponent()
        {
            cmb_Port = new ComboBox();
            lbl_RS485Address = new Label();
            cmb_RS485Address = new ComboBox();
            txt_IPAddress = new TextBox();
            lbl_Colon = new Label();
            txt_PortNumber = new TextBox();
            SuspendLayout();
            cmb_Port.DropDownStyle = ComboBoxStyle.DropDownList;
            cmb_Port.Name = "cmb_Port";
            cmb_Port.Bounds = new Rectangle(0, 2, 145, 22);
            cmb_Port.Items.Add("Auto Detect");
            cmb_Port.Items.AddRange(SerialPort.GetPortNames());
            cmb_Port.Items.Add("Ethernet");
            cmb_Port.SelectedIndexChanged += new EventHandler(cmb_Port_SelectedIndexChanged);
            lbl_RS485Address.Name = "lbl_RS485Address";
            lbl_RS485Address.Text = "RS-485:";
            lbl_RS485Address.Bounds = new Rectangle(0, 30, 60, 18);
            cmb_RS485Address.Name = "cmb_RS485Address";
            cmb_RS485Address.MaxLength = 1;
            cmb_RS485Address.Bounds = new Rectangle(62, 27, 50, 22);
            // Drive addresses are the characters 0x21..0x40, digits listed first.
            for (char c = '0'; c <= '@'; c++)
            {
                cmb_RS485Address.Items.Add(c.ToString());
            }
            for (char c = '!'; c < '0'; c++)
            {
                cmb_RS485Address.Items.Add(c.ToString());
            }
            cmb_RS485Address.TextChanged += new EventHandler(cmb_RS485Address_TextChanged);
            txt_IPAddress.Name = "txt_IPAddress";
            txt_IPAddress.Bounds = new Rectangle(0, 27, 92, 22);
            txt_IPAddress.KeyDown += new KeyEventHandler(EthernetField_Commit);
            txt_IPAddress.Leave += new EventHandler(EthernetField_Commit);
            lbl_Colon.Name = "lbl_Colon";
            lbl_Colon.Text = ":";
            lbl_Colon.Bounds = new Rectangle(92, 30, 8, 18);
            txt_PortNumber.Name = "txt_PortNumber";
            txt_PortNumber.Bounds = new Rectangle(100, 27, 45, 22);
            txt_PortNumber.KeyDown += new KeyEventHandler(EthernetField_Commit);
            txt_PortNumber.Leave += new EventHandler(EthernetField_Commit);
            Controls.Add(cmb_Port);
            Controls.Add(lbl_RS485Address);
            Controls.Add(cmb_RS485Address);
            Controls.Add(txt_IPAddress);
            Controls.Add(lbl_Colon);
            Controls.Add(txt_PortNumber);
            Name = "CommunicationSettingsLite";
            Size = new Size(145, 50);
            ShowLinkFields();
            ResumeLayout(false);
        }
        #endregion
    }
}
