using System;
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
                if (value != null)
                {
                    ComboBoxHelper.BindComboBox(this, value);
                }
            }
        }

        /// <summary>
        /// Chosen member (boxed enum), or null when nothing is chosen. Setting a value that is not
        /// listed clears the choice.
        /// </summary>
        public object Value
        {
            get { return SelectedIndex >= 0 ? Enum.ToObject(m_EnumType, Convert.ToInt64(((ComboBoxItem)SelectedItem).Value)) : null; }
            set { ComboBoxHelper.ShowDefaultValue(this, value == null ? null : Convert.ToInt64(value).ToString()); }
        }
        #endregion
    }
}
