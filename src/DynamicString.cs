using ELLATRO.Globalization;
using ELLATRO.STConfigurator.Common;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Texts that follow the current language.
    /// </summary>
    public static class DynamicString
    {
        /// <summary>
        /// Caption of error message boxes.
        /// </summary>
        public static string ErrorCaption
        {
            get { return Language.GetMessage(AppEnum.DefinedMessage.Error.ToString()); }
        }
    }
}
