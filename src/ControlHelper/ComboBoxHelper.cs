using System;
using System.Data;
using System.Windows.Forms;

namespace ELLATRO.ControlHelper
{
    /// <summary>
    /// Fills combo boxes with ComboBoxItems and selects items by text or value.
    /// </summary>
    public static class ComboBoxHelper
    {
        /// <summary>
        /// Fills the combo box with one item per row of the table.
        /// </summary>
        public static void BindComboBox(ComboBox comboBox, DataTable table, string displayMember, string valueMember)
        {
            comboBox.Items.Clear();
            if (table == null)
            {
                return;
            }
            foreach (DataRow row in table.Rows)
            {
                comboBox.Items.Add(new ComboBoxItem(row[displayMember].ToString(), row[valueMember].ToString()));
            }
        }

        /// <summary>
        /// Fills the combo box with the members of an enum: description and numeric value.
        /// </summary>
        public static void BindComboBox(ComboBox comboBox, Type enumType)
        {
            BindComboBox(comboBox, EnumDescription.Enum2Datatable(enumType), "EnumDescription", "EnumValue");
        }

        /// <summary>
        /// Selects the first item whose text is the given text; with none, nothing is selected.
        /// </summary>
        public static void ShowDefaultText(ComboBox comboBox, string text)
        {
            comboBox.SelectedIndex = IndexOf(comboBox, text, false);
        }

        /// <summary>
        /// Selects the first item whose value is the given value; with none, nothing is selected.
        /// </summary>
        public static void ShowDefaultValue(ComboBox comboBox, string value)
        {
            comboBox.SelectedIndex = IndexOf(comboBox, value, true);
        }

        /// <summary>
        /// Index of the first ComboBoxItem whose value (or text) equals the key, or -1.
        /// </summary>
        private static int IndexOf(ComboBox comboBox, string key, bool byValue)
        {
            for (int i = 0; i < comboBox.Items.Count; i++)
            {
                ComboBoxItem item = comboBox.Items[i] as ComboBoxItem;
                if (item != null && (byValue ? item.Value : item.Text) == key)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
