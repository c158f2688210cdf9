using System.Globalization;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ELLATRO.Globalization
{
    /// <summary>
    /// Texts of the user interface in the current language. Messages are found by key; control
    /// texts by "FormName.ControlName", then by "ControlName". The texts are the resources
    /// Language.resx (English) and Language.zh-CN.resx (Simplified Chinese).
    /// </summary>
    public static class Language
    {
        #region Fields
        private static readonly ResourceManager m_Resources = new ResourceManager("ELLATRO.STConfigurator.AppMain.Globalization.Language", typeof(Language).Assembly);
        private static readonly ConditionalWeakTable<object, string> m_OriginalTexts = new ConditionalWeakTable<object, string>();
        private static CultureInfo m_Culture = CultureInfo.InvariantCulture;
        #endregion

        #region Public methods

        /// <summary>
        /// Selects the language by culture name ("en-US", "zh-CN"); any other name selects English.
        /// </summary>
        public static void SetCurrentLanguage(string code)
        {
            m_Culture = code == "zh-CN" ? new CultureInfo("zh-CN") : CultureInfo.InvariantCulture;
        }

        /// <summary>
        /// The message with the given key in the current language, or the key itself when there is
        /// none.
        /// </summary>
        public static string GetMessage(string key)
        {
            return m_Resources.GetString(key, m_Culture) ?? key;
        }

        /// <summary>
        /// Sets the texts of the control, its children and its menu items from the current
        /// language. A text without an entry is left as it is, or put back to the text it had
        /// before a language was applied to it.
        /// </summary>
        public static void SetLanguage(Control control)
        {
            Form form = control as Form ?? control.FindForm();
            SetTexts(control, form == null ? string.Empty : form.Name);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Applies the language to a control and, recursively, to its children and tool strip items.
        /// </summary>
        private static void SetTexts(Control control, string formName)
        {
            string text = GetText(control, control.Name, control.Text, formName);
            if (text != control.Text)
            {
                control.Text = text;
            }
            ToolStrip toolStrip = control as ToolStrip;
            if (toolStrip != null)
            {
                SetTexts(toolStrip.Items, formName);
            }
            foreach (Control child in control.Controls)
            {
                SetTexts(child, formName);
            }
            if (control.ContextMenuStrip != null)
            {
                SetTexts(control.ContextMenuStrip.Items, formName);
            }
        }

        /// <summary>
        /// Applies the language to tool strip items and their drop-down items.
        /// </summary>
        private static void SetTexts(ToolStripItemCollection items, string formName)
        {
            foreach (ToolStripItem item in items)
            {
                string text = GetText(item, item.Name, item.Text, formName);
                if (text != item.Text)
                {
                    item.Text = text;
                }
                ToolStripDropDownItem dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null && dropDownItem.HasDropDownItems)
                {
                    SetTexts(dropDownItem.DropDownItems, formName);
                }
            }
        }

        /// <summary>
        /// The text of an element named <paramref name="name"/> in the current language.
        /// </summary>
        private static string GetText(object element, string name, string text, string formName)
        {
            if (string.IsNullOrEmpty(name))
            {
                return text;
            }
            string value = m_Resources.GetString(formName + "." + name, m_Culture) ?? m_Resources.GetString(name, m_Culture);
            string original;
            if (value != null)
            {
                // The designer text is kept so that it can be shown again in a language without
                // an entry for this element.
                if (!m_OriginalTexts.TryGetValue(element, out original))
                {
                    m_OriginalTexts.Add(element, text);
                }
                return value;
            }
            return m_OriginalTexts.TryGetValue(element, out original) ? original : text;
        }

        #endregion
    }
}
