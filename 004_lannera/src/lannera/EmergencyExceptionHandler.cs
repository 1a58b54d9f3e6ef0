/*
 * Registers a native crash handler when constructed. The minidump path is built in
 * Program.BaseDirectory with the local time to the second as suffix, formatted in invariant
 * culture, and passed to crashhandler.dll.
 */
using System;
using System.Runtime.InteropServices;

namespace lannera
{
    public class EmergencyExceptionHandler
    {
        [DllImport("crashhandler.dll", EntryPoint = "SetupGlobalExceptionHandler")]
        private static extern void SetupGlobalExceptionHandler(string crashDumpFilename);

        public EmergencyExceptionHandler()
        {
            string timesuffix = DateTime.Now.ToString("yyyyMMdd_HHmmss", System.Globalization.CultureInfo.InvariantCulture);
            string crashDumpFilename = String.Format("{0}producergui_{1}.mdmp", Program.BaseDirectory, timesuffix );
            SetupGlobalExceptionHandler(crashDumpFilename);
        }
    }
}
