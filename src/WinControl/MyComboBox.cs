using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// The library's combo box; items come from ComboBoxHelper or the designer.
    /// </summary>
    public class MyComboBox : ComboBox
    {
    }
}
