/*
 * Holds one shared trace switch named SellezoTelvaNix, whose level the application configuration
 * sets. It also has a logging helper that writes timestamped lines through
 * System.Diagnostics.Trace.
 */
namespace Sellezo.TelvaNix
{
    using System;
    using System.Diagnostics;
    using System.Globalization;

    public class SellezoDebug
    {
        /// <summary>
        /// The switch name "SellezoTelvaNix" is how the level is set from the application
        /// configuration file.
        /// </summary>
        private static TraceSwitch _traceSwitch =
            new TraceSwitch("SellezoTelvaNix", "переключатель трассировки кода Sellezo.TelvaNix");
        /// <summary>
        /// Culture 1049, with useUserOverride false so local user settings do not change how the
        /// message is formatted.
        /// </summary>
        private static CultureInfo _ruCult = new CultureInfo(1049, false);

        public static TraceSwitch TraceSwitch
        {
            get { return _traceSwitch; } 
        }

        /// <summary>
        /// The Conditional attribute removes calls unless the caller compiles with PARANOIDLOG
        /// defined. Even then a line is written only when the switch level is Verbose.
        /// </summary>
        [Conditional("PARANOIDLOG")]
        public static void TraceParLog(string message)
        {
            var now = DateTime.Now;
            Trace.WriteLineIf(
                TraceSwitch.TraceVerbose,
                string.Format(_ruCult, "[{0}] Sellezo: {1}", now.ToString("dd.MM.yyyy HH:mm:ss.fff"), message));
        }
    }
}
