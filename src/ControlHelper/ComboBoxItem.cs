namespace ELLATRO.ControlHelper
{
    /// <summary>
    /// An item of a combo box or list box: the text shown and the value behind it.
    /// </summary>
    public class ComboBoxItem
    {
        #region Fields
        private string m_Text;
        private string m_Value;
        #endregion

        /// <summary>
        /// Creates an item.
        /// </summary>
        public ComboBoxItem(string text, string value)
        {
            m_Text = text;
            m_Value = value;
        }

        /// <summary>
        /// The text shown.
        /// </summary>
        public string Text
        {
            get { return m_Text; }
        }

        /// <summary>
        /// The value behind the text.
        /// </summary>
        public string Value
        {
            get { return m_Value; }
        }

        /// <summary>
        /// The text shown, used by lists without a DisplayMember.
        /// </summary>
        public override string ToString()
        {
            return m_Text;
        }
    }
}
