using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.ControlHelper;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// List of the alarm codes a drive keeps, in the order it reports them, each with its description.
    /// </summary>
    public class AlarmHistory : UserControl
    {
        #region Fields
        private ListView lvw_History;
        private ColumnHeader col_Code;
        private ColumnHeader col_Alarm;
        private byte[] m_AlarmCodeHistory = new byte[0];
        private Type m_EnumAlarmDescription;
        #endregion

        #region Constructor
        public AlarmHistory()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// Alarm codes, one per byte, in the order the drive reports them.
        /// </summary>
        public byte[] AlarmCodeHistory
        {
            get { return m_AlarmCodeHistory; }
            set
            {
                m_AlarmCodeHistory = value ?? new byte[0];
                ShowHistory();
            }
        }

        /// <summary>
        /// Enum whose member descriptions name the codes (member value = code).
        /// </summary>
        [Browsable(false)]
        public Type EnumAlarmDescription
        {
            get { return m_EnumAlarmDescription; }
            set
            {
                m_EnumAlarmDescription = value;
                ShowHistory();
            }
        }

        /// <summary>
        /// Width of the description column.
        /// </summary>
        public int AlarmTextWidth
        {
            get { return col_Alarm.Width; }
            set { col_Alarm.Width = value; }
        }
        #endregion

        #region Methods
        private void ShowHistory()
        {
            lvw_History.Items.Clear();
            foreach (byte code in m_AlarmCodeHistory)
            {
                // A code that is no member of the enum gets no description.
                object member = m_EnumAlarmDescription == null ? null : Enum.ToObject(m_EnumAlarmDescription, code);
                string text = member != null && Enum.IsDefined(m_EnumAlarmDescription, member) ? EnumDescription.GetFieldText((Enum)member) : string.Empty;
                lvw_History.Items.Add(new ListViewItem(new string[] { code.ToString("X2"), text }));
            }
        }

        private void InitializeComponent()
        {
            lvw_History = new ListView();
            col_Code = new ColumnHeader();
            col_Alarm = new ColumnHeader();
            SuspendLayout();
            col_Code.Text = "Code";
            col_Code.Width = 50;
            col_Alarm.Text = "Alarm";
            col_Alarm.Width = 150;
            lvw_History.Columns.AddRange(new ColumnHeader[] { col_Code, col_Alarm });
            lvw_History.Dock = DockStyle.Fill;
            lvw_History.FullRowSelect = true;
            lvw_History.View = View.Details;
            lvw_History.Name = "lvw_History";
            Controls.Add(lvw_History);
            Name = "AlarmHistory";
            Size = new Size(280, 310);
            ResumeLayout(false);
        }
        #endregion
    }
}
