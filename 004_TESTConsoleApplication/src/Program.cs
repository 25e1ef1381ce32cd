/*
 * Reads the .NET Framework 3.5 Install value and the 4.x Full Release value from the local machine
 * registry, then writes a framework code and an operating-system line to a text file.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace TESTConsoleApplication
{
    class Program
    {
        /// <summary>
        /// These stay 0 when a registry key or its value is absent, and the checks below read 0 as
        /// not installed.
        /// </summary>
        public static int hodnota35;
        public static int hodnota45;
        public static string klic1;
        public static string registr1;
        public static string klic2;
        public static string registr2;
        static void Main()
        {
            StreamWriter tw = new StreamWriter(@"-");

            registr1 = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5\";
            klic1 = "Install";
            registr2 = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full\";
            klic2 = "Release";

            RegistryKey rk1 = Registry.LocalMachine.OpenSubKey(registr1);
            if (rk1 != null)
            {
                // GetValue returns its default 0 when the value is missing, and the result is
                // parsed through its string form, so a non-numeric value would throw.
                hodnota35 = int.Parse(rk1.GetValue("Install", 0).ToString());
                rk1.Close();
            }
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registr2))
            {
                if (key != null)
                {
                    hodnota45 = int.Parse(key.GetValue("Release", 0).ToString());
                }
            }
            if (hodnota35 == 0 && hodnota45 == 0)
            {
                tw.WriteLine("0");
            }
            // The checks are independent, so Install 0 with a Release between 1 and 378388 writes
            // no code; Install 1 with Release 378389 writes "45".
            if (hodnota35 == 1 && hodnota45 < 378389)
            {
                tw.WriteLine("35");
            }
            if (hodnota35 == 1 && hodnota45 >= 378389)
            {
                tw.WriteLine("45");
            }
            if (hodnota35 == 0 && hodnota45 >= 378389)
            {
                tw.WriteLine("45");
            }
            // This matches any OS version string containing "NT 5.".
            if (Environment.OSVersion.ToString().Contains("NT 5."))
            {
                tw.WriteLine("system XP");
            }
            else
            {
                tw.WriteLine("jiny system");
            }

            // Closing flushes the buffered lines to the file.
            tw.Close();
        }
    }
}
