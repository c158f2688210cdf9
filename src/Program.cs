using System;
using System.Windows.Forms;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// Start of the configurator.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Runs the main window; it shows the splash while it loads.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
