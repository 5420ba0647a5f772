// Stand-in for the coordinator board (the device), used for running and testing TelvaNixKit on a
// machine without the board. This file: the entry point and the commands read from standard input.
//
//   mono Coordinator.exe [device path, default /tmp/telvanix-device] [-v]
//
// Commands, one a line: reset [reason] | garbage | silence <nwk> | resume <nwk> | button <nwk> | nodes
// (nwk in hex as 0x1A2B, or decimal). At the end of standard input it keeps running.
namespace TelvaNixStandIn
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Threading;

    internal static class Program
    {
        private static int Main(string[] args)
        {
            string path = args.FirstOrDefault(a => !a.StartsWith("-")) ?? "/tmp/telvanix-device";
            MtLink link;
            try
            {
                link = new MtLink(path) { Trace = args.Contains("-v") };
            }
            catch (Exception ex)
            {
                Log.Write("cannot open " + path + ": " + ex.Message);
                return 1;
            }

            CoordinatorBoard board = new CoordinatorBoard(new Network(), link);
            new Thread(() =>
            {
                try
                {
                    board.Serve();
                }
                catch (IOException ex)
                {
                    Log.Write("the link closed: " + ex.Message);
                }
                Environment.Exit(2);
            }) { Name = "replies" }.Start();
            new Thread(board.RunTimers) { Name = "sampler", IsBackground = true }.Start();
            Log.Write("coordinator stand-in on " + path + ", silent until the first request");
            board.ListNodes();

            try
            {
                string line;
                while ((line = Console.In.ReadLine()) != null)
                {
                    // With standard input closed, Mono may hand fd 0 to a file it opens itself.
                    if (line.Any(c => char.IsControl(c) && c != '\t'))
                    {
                        Log.Write("standard input is not text: commands off");
                        break;
                    }
                    Command(board, line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries));
                }
            }
            catch (Exception ex)
            {
                Log.Write("standard input: " + ex.Message);
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void Command(CoordinatorBoard board, string[] words)
        {
            if (words.Length == 0)
            {
                return;
            }
            string verb = words[0].ToLowerInvariant();
            ushort nwk = 0;
            bool needsNode = verb == "silence" || verb == "resume" || verb == "button";
            if (needsNode && (words.Length < 2 || !TryParseAddress(words[1], out nwk)))
            {
                Log.Write(verb + ": give a network address, e.g. 0x1A2B or 6699");
                return;
            }
            Log.Write("command: " + string.Join(" ", words));
            switch (verb)
            {
                case "reset":
                    byte reason;
                    board.Reset(words.Length > 1 && byte.TryParse(words[1], out reason) ? reason : (byte)1);
                    break;
                case "garbage": board.Garbage(); break;
                case "silence": board.Silence(nwk, true); break;
                case "resume": board.Silence(nwk, false); break;
                case "button": board.Button(nwk); break;
                case "nodes": board.ListNodes(); break;
                default: Log.Write("commands: reset [reason] | garbage | silence <nwk> | resume <nwk> | button <nwk> | nodes"); break;
            }
        }

        private static bool TryParseAddress(string text, out ushort nwk)
        {
            if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                return ushort.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out nwk);
            }
            return ushort.TryParse(text, NumberStyles.None, CultureInfo.InvariantCulture, out nwk);
        }
    }
}
