/*
 * Declares three private void delegate types nested in the main form: one taking nothing, one
 * taking a string, one taking a byte list. Being private, only MainForm's own partial parts can
 * name them.
 */
using System.Windows.Forms;
using System.IO.Ports;
using C1.Win.C1FlexGrid;

using ELLATRO.Utility;
using ELLATRO.WinControl;
using ELLATRO.ControlHelper;
using ELLATRO.Communication;
using ELLATRO.STConfigurator.BLL;
using ELLATRO.STConfigurator.Common;
using ELLATRO.Globalization;
using System.Collections.Generic;
using ELLATRO.STConfigurator.Model;
using ELLATRO.CRC;
using log4net;

namespace ELLATRO.STConfigurator.AppMain
{
    /// <summary>
    /// 软件主窗体
    /// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        private delegate void InvokeDelegate();
        private delegate void SetTextDelegate(string text);
        /// <summary>
        /// A List&lt;byte&gt; argument passes a reference, so the callee sees the caller's list
        /// itself rather than a copy.
        /// </summary>
        private delegate void ReceiveBufferDelegate(System.Collections.Generic.List<byte> buf);
    }
}
