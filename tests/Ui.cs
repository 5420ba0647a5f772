using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TelvaNixKit.Tests
{
    /// <summary>Reaches the program's private members and runs its message loop in tests.</summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, Any).GetValue(o);
        }

        public static void Set(object o, string name, object value)
        {
            o.GetType().GetField(name, Any).SetValue(o, value);
        }

        public static object Call(object o, string name, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(Any))
            {
                var ps = m.GetParameters();
                if (m.Name == name && ps.Length == args.Length && ps.All(p => args[p.Position] == null
                    || (p.ParameterType.IsByRef ? p.ParameterType.GetElementType() : p.ParameterType).IsInstanceOfType(args[p.Position])))
                {
                    try { return m.Invoke(o, args); }
                    catch (TargetInvocationException e) { throw e.InnerException; }
                }
            }
            throw new MissingMethodException(name);
        }

        /// <summary>Gives the coordinator stand-in a command (see stubs/run-standin.sh).</summary>
        public static void Standin(string command)
        {
            using (var fifo = new System.IO.StreamWriter(new System.IO.FileStream("/tmp/telvanix-cmd", System.IO.FileMode.Open, System.IO.FileAccess.Write)))
            {
                fifo.WriteLine(command);
            }
        }

        /// <summary>
        /// Shows FormMain, opens the stand-in's port with its Open button and runs the job; then
        /// closes every open window, the dialogs first, so the port is closed for the next test.
        /// </summary>
        public static void WithMain(Action<FormMain> job)
        {
            var form = new FormMain();
            try
            {
                form.Show();
                Get<ToolStripComboBox>(form, "cboSerialPort").Text = "/dev/ttyUSB9";
                Call(form, "btnOpenClosePort_Click", form, EventArgs.Empty);
                job(form);
            }
            finally
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Reverse().ToArray())
                {
                    open.Close();
                }
            }
        }

        /// <summary>Runs the message loop until the condition holds; false after the time is up.</summary>
        public static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!until())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }
    }
}
