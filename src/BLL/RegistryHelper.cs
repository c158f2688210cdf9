using Microsoft.Win32;

namespace ELLATRO.STConfigurator.BLL
{
    /// <summary>
    /// Reads and writes the program's preferences as values of one current-user registry key
    /// (Mono keeps the registry in files under the user's profile).
    /// </summary>
    public class RegistryHelper
    {
        #region Constants

        private const string KeyPath = @"Software\ELLATRO\STConfigurator";

        #endregion

        #region Methods

        /// <summary>
        /// Whether a value of that name is stored.
        /// </summary>
        public bool IsRegeditKeyExist(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key != null && key.GetValue(name) != null;
            }
        }

        /// <summary>
        /// The stored value; null when there is none.
        /// </summary>
        public object ReadRegeditKey(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(KeyPath))
            {
                return key == null ? null : key.GetValue(name);
            }
        }

        /// <summary>
        /// Stores the value as text.
        /// </summary>
        public void WriteRegeditKey(string name, object value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(KeyPath))
            {
                key.SetValue(name, value.ToString());
            }
        }

        #endregion
    }
}
