using System;
using System.Data;
using System.Reflection;

namespace ELLATRO.ControlHelper
{
    /// <summary>
    /// Reads the EnumDescription texts of enum members.
    /// </summary>
    public static class EnumDescription
    {
        /// <summary>
        /// One row per member of the enum, in declaration order. Columns: EnumDescription (text),
        /// EnumValue (int), then Index, Description and Value, which repeat the text, the text
        /// and the value for lists bound by those names.
        /// </summary>
        public static DataTable Enum2Datatable(Type enumType)
        {
            DataTable table = new DataTable(enumType.Name);
            table.Columns.Add("EnumDescription", typeof(string));
            table.Columns.Add("EnumValue", typeof(int));
            table.Columns.Add("Index", typeof(string));
            table.Columns.Add("Description", typeof(string));
            table.Columns.Add("Value", typeof(int));
            foreach (FieldInfo field in enumType.GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                string text = GetText(field);
                int value = Convert.ToInt32(field.GetValue(null));
                table.Rows.Add(text, value, text, text, value);
            }
            return table;
        }

        /// <summary>
        /// The description of an enum value, or its name when it has none.
        /// </summary>
        public static string GetFieldText(Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString());
            return field == null ? value.ToString() : GetText(field);
        }

        /// <summary>
        /// The description of a member field, or its name.
        /// </summary>
        private static string GetText(FieldInfo field)
        {
            EnumDescriptionAttribute attribute = (EnumDescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(EnumDescriptionAttribute));
            return attribute == null ? field.Name : attribute.Description;
        }
    }
}
