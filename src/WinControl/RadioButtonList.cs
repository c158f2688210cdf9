using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Row of radio buttons built from a data table: one button per row, showing DisplayMember,
    /// valued by ValueMember.
    /// </summary>
    [DefaultEvent("SelectedIndexChanged")]
    public class RadioButtonList : UserControl
    {
        #region Fields
        private object m_DataSource;
        private string m_DisplayMember = string.Empty;
        private string m_ValueMember = string.Empty;
        private Color m_SelectedItemColor = Color.Transparent;
        private int m_SelectedIndex = -1;
        private readonly List<RadioButton> m_Buttons = new List<RadioButton>();
        private readonly List<string> m_Values = new List<string>();
        #endregion

        #region Events
        /// <summary>
        /// Raised when another button becomes the chosen one, by a click or by code.
        /// </summary>
        public event EventHandler SelectedIndexChanged;
        #endregion

        #region Constructor
        public RadioButtonList()
        {
            Resize += new EventHandler(RadioButtonList_Resize);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Data table (or its view) whose rows become the buttons at DataBind.
        /// </summary>
        [Browsable(false)]
        public object DataSource
        {
            get { return m_DataSource; }
            set { m_DataSource = value; }
        }

        /// <summary>
        /// Column shown as each button's text.
        /// </summary>
        public string DisplayMember
        {
            get { return m_DisplayMember; }
            set { m_DisplayMember = value; }
        }

        /// <summary>
        /// Column holding each button's value.
        /// </summary>
        public string ValueMember
        {
            get { return m_ValueMember; }
            set { m_ValueMember = value; }
        }

        /// <summary>
        /// Back colour of the chosen button.
        /// </summary>
        public Color SelectedItemColor
        {
            get { return m_SelectedItemColor; }
            set
            {
                m_SelectedItemColor = value;
                ShowSelection();
            }
        }

        /// <summary>
        /// Position of the chosen button, -1 for none. A position out of range is ignored.
        /// </summary>
        public int SelectedIndex
        {
            get { return m_SelectedIndex; }
            set
            {
                if (value < -1 || value >= m_Buttons.Count || value == m_SelectedIndex)
                {
                    return;
                }
                m_SelectedIndex = value;
                ShowSelection();
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Value of the chosen button as text; setting a value chooses its button ("" or an
        /// unknown value chooses none).
        /// </summary>
        [Browsable(false)]
        public string SelectedValue
        {
            get { return m_SelectedIndex >= 0 ? m_Values[m_SelectedIndex] : string.Empty; }
            set { SelectedIndex = m_Values.IndexOf(value ?? string.Empty); }
        }

        /// <summary>
        /// Text of the chosen button; setting a text chooses its button.
        /// </summary>
        [Browsable(false)]
        public string SelectedText
        {
            get { return m_SelectedIndex >= 0 ? m_Buttons[m_SelectedIndex].Text : string.Empty; }
            set { SelectedIndex = m_Buttons.FindIndex(b => b.Text == value); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Rebuilds the buttons from DataSource; no button is chosen afterwards.
        /// </summary>
        public void DataBind()
        {
            Controls.Clear();
            m_Buttons.Clear();
            m_Values.Clear();
            m_SelectedIndex = -1;
            DataTable table = m_DataSource is DataView ? ((DataView)m_DataSource).Table : m_DataSource as DataTable;
            if (table == null)
            {
                return;
            }
            foreach (DataRow row in table.Rows)
            {
                RadioButton button = new RadioButton();
                // Named "<list>_<value>", so Language.SetLanguage can translate the text.
                button.Name = Name + "_" + row[m_ValueMember];
                button.Text = row[m_DisplayMember].ToString();
                button.AutoCheck = false;
                button.Click += new EventHandler(Button_Click);
                Controls.Add(button);
                m_Buttons.Add(button);
                m_Values.Add(row[m_ValueMember].ToString());
            }
            RadioButtonList_Resize(this, EventArgs.Empty);
        }

        private void Button_Click(object sender, EventArgs e)
        {
            SelectedIndex = m_Buttons.IndexOf((RadioButton)sender);
        }

        private void ShowSelection()
        {
            for (int i = 0; i < m_Buttons.Count; i++)
            {
                m_Buttons[i].Checked = i == m_SelectedIndex;
                m_Buttons[i].BackColor = i == m_SelectedIndex ? m_SelectedItemColor : Color.Transparent;
            }
        }

        private void RadioButtonList_Resize(object sender, EventArgs e)
        {
            // Buttons share the width evenly, side by side.
            if (m_Buttons.Count == 0)
            {
                return;
            }
            int width = Width / m_Buttons.Count;
            for (int i = 0; i < m_Buttons.Count; i++)
            {
                m_Buttons[i].Bounds = new Rectangle(i * width, 0, width, Height);
            }
        }
        #endregion
    }
}
