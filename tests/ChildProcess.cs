using System;
using System.Reflection;
using System.Windows.Forms;
using GeXr2Z0bxgMPGfac8RC;
using TelbeVio;

namespace Tests
{
    /// <summary>
    /// The program's window in a process of its own, for jobs that end the process: "exit" presses the
    /// login window's Exit button, "esc" presses Esc on it. Prints "login" once the login window shows;
    /// returns 3 if the process goes on after that.
    /// </summary>
    internal static class ChildProcess
    {
        [STAThread]
        internal static int Main(string[] args)
        {
            MainForm main = new MainForm();
            Ui.Answering(main.Show, delegate (Form form)
            {
                if (form is ThreadExceptionDialog)
                {
                    form.Close();
                }
                else if (form is Frm系统登录)
                {
                    Console.WriteLine("login");
                    Console.Out.Flush();
                    if (args[0] == "exit")
                    {
                        Ui.Find<Button>(form, "#80726").PerformClick();
                    }
                    else
                    {
                        Message message = Message.Create(form.Handle, 0x100, (IntPtr)Keys.Escape, IntPtr.Zero);
                        object[] call = { message, Keys.Escape };
                        typeof(Frm系统登录).GetMethod("ProcessCmdKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, call);
                    }
                    form.Close();
                }
            });
            return 3;
        }
    }
}
