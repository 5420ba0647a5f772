/*
 * Starts the Windows Forms application: it installs a handler for UI-thread exceptions, sets up
 * visual styles, and runs the main form's message loop until that form closes.
 */
using System;
using System.Windows.Forms;
using Sellezo.TelvaNix;

namespace TelvaNixKit
{
    static partial class Program
    {
        /// <summary>
        /// Главная точка входа для приложения.
        /// </summary>
        [STAThread]
        static void Main()
        {

            //http://www.thecodeproject.com/csharp/exception_handling.asp?df=100&forumid=3154&exp=0&select=1372592#xx1372592xx
            ThreadExceptionHandler dlg = new ThreadExceptionHandler();
            // Registered before Application.Run, so exceptions thrown on the UI thread reach the
            // handler instead of the default dialog.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(dlg.Application_ThreadException);

            Application.EnableVisualStyles();
            // Must run before any window is created, or Windows Forms throws
            // InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }
    }
}
