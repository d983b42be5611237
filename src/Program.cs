/*
 * Starts the Windows Forms application on an STA thread with MainForm, after hooking a handler
 * that shows a generic error box for unhandled exceptions.
 */
using System;
using System.Windows.Forms;
using OPCClient;

namespace OPCClient
{
    static class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Hooked before Application.Run so that failures while MainForm is built also reach
            // the handler, which cannot stop the process from terminating.
            AppDomain.CurrentDomain.UnhandledException += MyGlobExcept;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
        public static void MyGlobExcept(object Sender, UnhandledExceptionEventArgs e)
        {
            MessageBox.Show("При работе программы произошла ошибка. Свяжитесь с прозводителем.", "Сообщение программы", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            Exception TestExc = (Exception)e.ExceptionObject;
         }
    }
}
