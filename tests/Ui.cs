using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Drives windows as a person would: answers each window that opens, clicks controls.</summary>
    internal static class Ui
    {
        /// <summary>Runs the action; each window that shows meanwhile is handed once to answer when it is the newest, which
        /// acts on it or closes it (a window whose answer fails is closed, and the failure thrown at the end). Returns the windows in the order they showed.</summary>
        internal static List<Form> Answering(Action action, Action<Form> answer)
        {
            List<Form> seen = new List<Form>();
            ExceptionDispatchInfo failure = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                // Only the newest window can take input while it shows; the ones below it wait.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(open => open.Visible);
                if (form != null && !seen.Contains(form))
                {
                    seen.Add(form);
                    try { answer(form); }
                    catch (Exception e)
                    {
                        failure = failure ?? ExceptionDispatchInfo.Capture(e);
                        form.Close();
                    }
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Dispose(); }
            failure?.Throw();
            return seen;
        }

        /// <summary>Every text the control and the controls inside it show.</summary>
        internal static string AllText(Control control)
        {
            return control.Text + "\n" + string.Concat(control.Controls.Cast<Control>().Select(AllText));
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
