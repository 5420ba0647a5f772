using System;
using System.Threading;
using System.Windows.Forms;

namespace TelvaNixKit
{
    /// <summary>
    /// Shows an exception thrown on the UI thread to the user and lets the program go on.
    /// </summary>
    internal class ThreadExceptionHandler
    {
        public void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            MessageBox.Show(e.Exception.Message, Program.AssemblyHeader, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
