using System;

namespace ELLATRO.ControlHelper
{
    /// <summary>
    /// Display text of an enum member.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class EnumDescriptionAttribute : Attribute
    {
        #region Fields
        private string m_Description;
        #endregion

        /// <summary>
        /// Creates the attribute with the member's display text.
        /// </summary>
        public EnumDescriptionAttribute(string description)
        {
            m_Description = description;
        }

        /// <summary>
        /// The display text.
        /// </summary>
        public string Description
        {
            get { return m_Description; }
        }
    }
}
