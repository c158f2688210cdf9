using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// The library's checked list box, bound through DataSource, DisplayMember and ValueMember.
    /// </summary>
    public class MyCheckedListBox : CheckedListBox
    {
        /// <summary>
        /// Gives the list its own binding context, so a data source shows before the list is on a form.
        /// </summary>
        public MyCheckedListBox()
        {
            BindingContext = new BindingContext();
        }
    }
}
