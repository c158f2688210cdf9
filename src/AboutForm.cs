/*
 * Fills the About dialog's labels with the running application's product name, version and
 * company.
 */
using System.Windows.Forms;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Shows the program's name, version and maker.
    /// </summary>
    public partial class AboutForm : Form
    {
        #region Constructor
        public AboutForm()
        {
            // Must run first: it creates the labels that the lines below write to.
            InitializeComponent();
            ELLATRO.Globalization.Language.SetLanguage(this);
            lbl_Product.Text = Application.ProductName;
            lbl_Version.Text = string.Format("Version {0}", Application.ProductVersion);
            lbl_Company.Text = Application.CompanyName;
        }
        #endregion
    }
}
