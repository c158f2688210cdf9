using System;
using System.Globalization;
using System.Windows.Forms;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Move profile window: sends the velocity, acceleration and deceleration to the drive and runs
    /// a relative move of the distance given in revolutions.
    /// </summary>
    public partial class MoveProfileForm : Form
    {
        #region Fields
        private int m_StepsPerRev = 20000;
        #endregion

        #region Constructor
        public MoveProfileForm()
        {
            InitializeComponent();
            ELLATRO.Globalization.Language.SetLanguage(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// RS-485 address of the drive the profile goes to (shown in the window).
        /// </summary>
        public string RS485Address
        {
            get { return lbl_AddressValue.Text; }
            set { lbl_AddressValue.Text = value; }
        }

        /// <summary>
        /// Steps per revolution of the drive, used to turn the distance into steps.
        /// </summary>
        public int StepsPerRev
        {
            get { return m_StepsPerRev; }
            set { m_StepsPerRev = value; }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Sends the profile (VA, ADA, DEA), the distance in steps (PR) and starts the move (FP).
        /// </summary>
        private void btn_Move_Click(object sender, EventArgs e)
        {
            CultureInfo culture = CultureInfo.InvariantCulture;
            CommandHelper.ExecuteSCLCommand(string.Format(culture, "VA{0}", nud_Velocity.Value));
            CommandHelper.ExecuteSCLCommand(string.Format(culture, "ADA{0}", ae_Accel.Value));
            CommandHelper.ExecuteSCLCommand(string.Format(culture, "DEA{0}", ae_Decel.Value));
            CommandHelper.ExecuteSCLCommand(string.Format(culture, "PR{0}", Convert.ToInt32(nud_Distance.Value * m_StepsPerRev)));
            CommandHelper.ExecuteSCLCommand("FP");
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
