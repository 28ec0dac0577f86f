using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using App.Inventory2;
using Inventory6;
using ProgressDialogs;
using System.Windows.Forms;
using Startup;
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
            if (args[0] == "delete")
            {
                return DeleteProducts();
            }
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

        /// <summary>
        /// "delete": deletes the selected product of the product page, answering Yes. When an exception ends the
        /// worker, prints "progress" if the progress dialog shows, then the exception.
        /// </summary>
        static int DeleteProducts()
        {
            AppDomain.CurrentDomain.UnhandledException += delegate (object sender, UnhandledExceptionEventArgs e)
            {
                Console.WriteLine(Application.OpenForms.OfType<ProgressForm>().Any(form => form.Visible) ? "progress" : "no progress");
                Console.WriteLine(e.ExceptionObject);
                Console.Out.Flush();
            };
            Form host = new Form();
            CategoryTreeControl page = ProductTests.Page(host, new Product { ID = 7, 编码 = "P7" });
            Ui.Field<DataGridView>(page, "productGrid").Rows[0].Selected = true;
            Ui.Answering(delegate
            {
                Ui.Call(page, "DeleteSelectedProducts");
                for (int wait = 0; wait < 3000; wait++)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
            }, delegate (Form form)
            {
                if (!(form is ProgressForm))
                {
                    form.AcceptButton.PerformClick();
                }
            });
            return 3;
        }
    }
}
