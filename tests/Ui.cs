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
            // Mono's message box draws its message itself, from a field of its own.
            FieldInfo message = control.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string drawn = message == null ? "" : message.GetValue(control) + "\n";
            return drawn + control.Text + "\n" + string.Concat(control.Controls.Cast<Control>().Select(AllText));
        }

        internal static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        /// <summary>A private field or the result of a private method of the program's own classes.</summary>
        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static object Call(object owner, string name, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Presses the key on the control, which takes the focus, as the keyboard hands it on: to its window first,
        /// then, left unhandled, to the control, followed by the character it types, if any.</summary>
        internal static void Press(Control control, Keys key, char typed = '\0')
        {
            control.Focus();
            Application.DoEvents();
            if (!Handled(control, 0x100, (int)key) && typed != '\0') Handled(control, 0x102, typed);
        }

        static bool Handled(Control control, int message, int value)
        {
            Message key = Message.Create(control.Handle, message, (IntPtr)value, IntPtr.Zero);
            if (control.PreProcessMessage(ref key)) return true;
            object[] args = { key };
            try { typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, args); }
            catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
            return false;
        }

        internal static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(control, new object[] { EventArgs.Empty });
        }
    }
}
