using System;
using System.Windows.Forms;
using ELLATRO.STConfigurator.BLL;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Options: the unit of velocities (rps or rpm).
    /// </summary>
    public partial class OptionForm : Form
    {
        #region Constructor
        public OptionForm()
        {
            InitializeComponent();
            ELLATRO.Globalization.Language.SetLanguage(this);
        }
        #endregion

        #region Methods
        private void OptionForm_Load(object sender, EventArgs e)
        {
            rb_Rps.Checked = AppSettings.RPSUnitMode;
            rb_Rpm.Checked = !AppSettings.RPSUnitMode;
        }

        /// <summary>
        /// Keeps the chosen unit; the caller applies it to its controls.
        /// </summary>
        private void btn_OK_Click(object sender, EventArgs e)
        {
            AppSettings.RPSUnitMode = rb_Rps.Checked;
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
