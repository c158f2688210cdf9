using System.Windows.Forms;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Edits the brake release delay and the brake engage delay.
    /// </summary>
    public partial class BrakeSettingsForm : Form
    {
        #region Constructor
        public BrakeSettingsForm()
        {
            InitializeComponent();
            ELLATRO.Globalization.Language.SetLanguage(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Delay in ms after the brake is released before motion starts.
        /// </summary>
        public int BrakeDelay
        {
            get { return (int)nud_BrakeDelay.Value; }
            set { nud_BrakeDelay.Value = value; }
        }

        /// <summary>
        /// Delay in ms after the brake is engaged before the drive is disabled.
        /// </summary>
        public int BrakeEngage
        {
            get { return (int)nud_BrakeEngage.Value; }
            set { nud_BrakeEngage.Value = value; }
        }
        #endregion
    }
}
