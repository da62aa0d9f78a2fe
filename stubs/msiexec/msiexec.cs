// Stand-in for Windows Installer (msiexec.exe), which can't be had on this machine.
// It removes nothing: it records the command line it is given (one line in the file that
// MSIEXEC_LOG names, else /tmp/msiexec.log) and says which product the request would remove.
using System;
using System.IO;

namespace MsiexecStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            string line = string.Join(" ", args);
            string log = Environment.GetEnvironmentVariable("MSIEXEC_LOG");
            File.AppendAllText(string.IsNullOrEmpty(log) ? "/tmp/msiexec.log" : log, line + Environment.NewLine);
            int x = Array.FindIndex(args, a => a.Equals("/x", StringComparison.OrdinalIgnoreCase) || a.Equals("-x", StringComparison.OrdinalIgnoreCase));
            if (x < 0 || x + 1 >= args.Length)
            {
                Console.WriteLine("msiexec stand-in: asked " + line + "; no product to remove");
                return 1639; // ERROR_INVALID_COMMAND_LINE
            }
            Console.WriteLine("msiexec stand-in: asked " + line + "; would remove product " + args[x + 1]);
            return 0;
        }
    }
}
