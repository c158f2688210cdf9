using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ELLATRO.ControlHelper;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Drop-down list of an enum's descriptions whose value is the chosen member, boxed. The
    /// library's option, sensor and parameter lists are built on it.
    /// </summary>
    internal class EnumComboBox : ComboBox
    {
        #region Fields
        private Type m_EnumType;
        private readonly List<object> m_Values = new List<object>();
        #endregion

        #region Constructor
        public EnumComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
        }
        #endregion

        #region Properties
        /// <summary>
        /// Enum listed, one item per member in Enum2Datatable order. Null empties the list.
        /// </summary>
        public Type EnumType
        {
            get { return m_EnumType; }
            set
            {
                m_EnumType = value;
                Items.Clear();
                m_Values.Clear();
                if (value == null)
                {
                    return;
                }
                foreach (DataRow row in EnumDescription.Enum2Datatable(value).Rows)
                {
                    Items.Add(row["EnumDescription"].ToString());
                    m_Values.Add(Enum.ToObject(value, Convert.ToInt64(row["EnumValue"])));
                }
            }
        }

        /// <summary>
        /// Chosen member (boxed enum), or null when nothing is chosen. Setting a value that is not
        /// listed clears the choice.
        /// </summary>
        public object Value
        {
            get { return SelectedIndex >= 0 ? m_Values[SelectedIndex] : null; }
            set { SelectedIndex = value == null ? -1 : m_Values.FindIndex(v => Convert.ToInt64(v) == Convert.ToInt64(value)); }
        }
        #endregion
    }
}
