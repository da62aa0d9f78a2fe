/*
 * Starts Windows Installer to uninstall one product by its product code.
 */
using System;
using System.Diagnostics;

namespace SMSuninst
{
    class Program
    {
        static void Main(string[] args)
        {
            string msiPath = Environment.SystemDirectory;
            // Main returns without waiting for msiexec to exit.
            Process.Start(msiPath + "\\msiexec.exe","/x {AD8D173C-6A73-4143-AA0A-A624718E162C}");
        }
    }
}
