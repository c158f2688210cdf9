using System.Windows.Forms;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Asks for one whole number within a range.
    /// </summary>
    public partial class NumberInputForm : Form
    {
        #region Constructor
        public NumberInputForm()
        {
            InitializeComponent();
            ELLATRO.Globalization.Language.SetLanguage(this);
        }
        #endregion

        #region Properties
        /// <summary>
        /// Smallest value allowed.
        /// </summary>
        public int MinimumValue
        {
            get { return (int)nud_Value.Minimum; }
            set { nud_Value.Minimum = value; }
        }

        /// <summary>
        /// Largest value allowed.
        /// </summary>
        public int MaximumValue
        {
            get { return (int)nud_Value.Maximum; }
            set { nud_Value.Maximum = value; }
        }

        /// <summary>
        /// The value entered.
        /// </summary>
        public int Value
        {
            get { return (int)nud_Value.Value; }
            set { nud_Value.Value = value; }
        }
        #endregion
    }
}
