using System;
using System.Threading;
using System.Windows.Forms;

namespace ELLATRO.Utility
{
    /// <summary>
    /// Waiting helpers.
    /// </summary>
    public static class TimeHelper
    {
        /// <summary>
        /// Waits the given milliseconds; with <paramref name="doEvents"/> the window messages are
        /// handled while waiting, so the user interface stays responsive.
        /// </summary>
        public static void Delay(int milliseconds, bool doEvents)
        {
            if (!doEvents)
            {
                Thread.Sleep(milliseconds);
                return;
            }
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }
}
