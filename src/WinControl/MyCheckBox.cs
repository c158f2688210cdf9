using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// The library's check box.
    /// </summary>
    public class MyCheckBox : CheckBox
    {
    }
}
