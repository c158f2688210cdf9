using System.Windows.Forms;

namespace ELLATRO.WinControl
{
    /// <summary>
    /// Switches the speed and acceleration controls of a window between rps and rpm units.
    /// </summary>
    public static class UnitModeHelper
    {
        /// <summary>
        /// Sets every acceleration control inside the container to rps/s (true) or rpm/s (false).
        /// </summary>
        public static void SetVelocityAccelDecelUnitMode(Control container, bool rpsUnitMode)
        {
            foreach (Control control in container.Controls)
            {
                AccelerationEditor editor = control as AccelerationEditor;
                if (editor != null)
                {
                    editor.IsRPSS = rpsUnitMode;
                }
                else
                {
                    SetVelocityAccelDecelUnitMode(control, rpsUnitMode);
                }
            }
        }
    }
}
