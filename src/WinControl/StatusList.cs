using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ELLATRO.ControlHelper;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Column of status lamps, one per member of an enum, each with its description beside it.
    /// </summary>
    public class StatusList : UserControl
    {
        /// <summary>
        /// Colours a lamp can show.
        /// </summary>
        public enum StatusColor
        {
            Silver,
            Green,
            Red,
            Yellow,
        }

        #region Fields
        private Type m_EnumStatusList;
        private readonly List<Panel> m_Lamps = new List<Panel>();
        private readonly List<Label> m_Labels = new List<Label>();
        private readonly List<long> m_Values = new List<long>();
        #endregion

        #region Constructor
        public StatusList()
        {
            Resize += new EventHandler(StatusList_Resize);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Enum whose members are listed, in Enum2Datatable order; every lamp starts silver.
        /// </summary>
        public Type EnumStatusList
        {
            get { return m_EnumStatusList; }
            set
            {
                m_EnumStatusList = value;
                Controls.Clear();
                m_Lamps.Clear();
                m_Labels.Clear();
                m_Values.Clear();
                if (value == null)
                {
                    return;
                }
                foreach (DataRow row in EnumDescription.Enum2Datatable(value).Rows)
                {
                    long itemValue = Convert.ToInt64(row["EnumValue"]);
                    Panel lamp = new Panel();
                    lamp.Size = new Size(12, 12);
                    lamp.BorderStyle = BorderStyle.FixedSingle;
                    lamp.BackColor = Color.Silver;
                    Label label = new Label();
                    // Named after the member, so Language.SetLanguage can translate the text.
                    label.Name = Enum.GetName(value, Enum.ToObject(value, itemValue));
                    label.Text = row["EnumDescription"].ToString();
                    label.AutoSize = true;
                    Controls.Add(lamp);
                    Controls.Add(label);
                    m_Lamps.Add(lamp);
                    m_Labels.Add(label);
                    m_Values.Add(itemValue);
                }
                StatusList_Resize(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Number of lamps.
        /// </summary>
        public int Count
        {
            get { return m_Lamps.Count; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Colours the lamp at a list position; a position out of range is ignored.
        /// </summary>
        public void SetStatus(int index, StatusColor color)
        {
            if (index >= 0 && index < m_Lamps.Count)
            {
                m_Lamps[index].BackColor = Color.FromName(color.ToString());
            }
        }

        /// <summary>
        /// Colours the lamp of the member whose value is given (e.g. an alarm bit number).
        /// </summary>
        public void SetStatusByValue(int value, StatusColor color)
        {
            SetStatus(m_Values.IndexOf(value), color);
        }

        /// <summary>
        /// Replaces the text beside a lamp.
        /// </summary>
        public void SetItemText(int index, string text)
        {
            if (index >= 0 && index < m_Labels.Count)
            {
                m_Labels[index].Text = text;
            }
        }

        /// <summary>
        /// Renames the text beside a lamp, which changes the text Language.SetLanguage gives it.
        /// </summary>
        public void SetItemName(int index, string name)
        {
            if (index >= 0 && index < m_Labels.Count)
            {
                m_Labels[index].Name = name;
            }
        }

        private void StatusList_Resize(object sender, EventArgs e)
        {
            // Rows share the height evenly, as the buttons of ButtonList do.
            if (m_Lamps.Count == 0)
            {
                return;
            }
            int pitch = Height / m_Lamps.Count;
            for (int i = 0; i < m_Lamps.Count; i++)
            {
                m_Lamps[i].Location = new Point(2, i * pitch + (pitch - 12) / 2);
                m_Labels[i].Location = new Point(18, i * pitch + (pitch - m_Labels[i].Height) / 2);
            }
        }
        #endregion
    }
}
