using System.Windows.Forms;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Asks whether to upload the drive's configuration after the drive is connected again.
    /// Yes returns DialogResult.Yes, No returns DialogResult.No.
    /// </summary>
    public partial class AskUploadWhenReconnectForm : Form
    {
        #region Constructor
        public AskUploadWhenReconnectForm()
        {
            InitializeComponent();
            ELLATRO.Globalization.Language.SetLanguage(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Window title.
        /// </summary>
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }

        /// <summary>
        /// The question shown.
        /// </summary>
        public string Message
        {
            get { return lbl_Message.Text; }
            set { lbl_Message.Text = value; }
        }

        /// <summary>
        /// Whether this dialog is shown at the next reconnection.
        /// </summary>
        public bool ShowDialogNextTime
        {
            get { return cb_ShowDialogNextTime.Checked; }
            set { cb_ShowDialogNextTime.Checked = value; }
        }

        /// <summary>
        /// Whether to upload without asking once this dialog is no longer shown.
        /// </summary>
        public bool AutomaticalUpload
        {
            get { return cb_AutomaticalUpload.Checked; }
            set { cb_AutomaticalUpload.Checked = value; }
        }

        /// <summary>
        /// Whether the Q program is uploaded too.
        /// </summary>
        public bool UploadQProgramChecked
        {
            get { return cb_UploadQProgram.Checked; }
            set { cb_UploadQProgram.Checked = value; }
        }

        /// <summary>
        /// Whether the Q program option is offered (Q drives only).
        /// </summary>
        public bool UploadQProgramVisible
        {
            get { return cb_UploadQProgram.Visible; }
            set { cb_UploadQProgram.Visible = value; }
        }
        #endregion
    }
}
