using System.Windows.Forms;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Start-up window shown while the main window loads.
    /// </summary>
    public partial class SplashForm : Form
    {
        #region Constructor
        public SplashForm()
        {
            InitializeComponent();
            lbl_Product.Text = string.Format("{0} {1}", Application.ProductName, Application.ProductVersion);
        }
        #endregion
    }
}
