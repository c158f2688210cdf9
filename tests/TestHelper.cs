using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace ELLATRO.STConfigurator.Tests
{
    /// <summary>
    /// Reaches the private members of the program's windows and answers the dialogs they open.
    /// </summary>
    internal static class TestHelper
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The value of a field (a form's control, a state flag).
        /// </summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        /// <summary>
        /// Calls a method, e.g. a handler, or a control's On... method as a user action does.
        /// </summary>
        internal static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
        }

        /// <summary>
        /// The text a dialog shows: a message box's message, else its title.
        /// </summary>
        internal static string DialogText(Form dialog)
        {
            FieldInfo text = dialog.GetType().GetField("msgbox_text", Members);
            return text == null ? dialog.Text : (string)text.GetValue(dialog);
        }

        /// <summary>
        /// Starts a timer that hands each modal dialog opened, once, to answer, until it is disposed.
        /// </summary>
        internal static Timer Answering(Action<Form> answer)
        {
            List<Form> answered = new List<Form>();
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && !answered.Contains(f)).ToList())
                {
                    answered.Add(dialog);
                    dialog.BeginInvoke(answer, dialog);
                }
            };
            timer.Start();
            return timer;
        }
    }
}
