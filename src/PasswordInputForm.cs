using System.Windows.Forms;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Asks for the Q program password.
    /// </summary>
    public partial class PasswordInputForm : Form
    {
        #region Constructor
        public PasswordInputForm()
        {
            InitializeComponent();
            ELLATRO.Globalization.Language.SetLanguage(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// The password entered.
        /// </summary>
        public string Password
        {
            get { return txt_Password.Text; }
        }
        #endregion
    }
}
