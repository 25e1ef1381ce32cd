/*
 * Holds the thumbprints the tests use to pick certificates, installs the test and expired
 * certificates with their private keys into Mono's CurrentUser My store through certmgr, and
 * prepares the data folder. UseStandInCopy copies the whole sample tree into a new temporary
 * folder and sets WELRENEX_STANDIN to it, so programs started afterwards inherit that folder.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace WelreNex.Tests.Helpers
{
    /// <summary>
    /// The test certificates of tests/data, put into Mono's CurrentUser My store with certmgr.
    /// </summary>
    internal static class TestCertificates
    {
        /// <summary>
        /// Thumbprints are 40 uppercase hexadecimal characters, the form
        /// X509Certificate2.Thumbprint returns and the tests compare against.
        /// </summary>
        public const string VALID = "66AC908443BCCF2FE340EF1BA9963F49B6954ECD";
        public const string EXPIRED = "A9ADEDBD3835953581891E6DCE0F8182BAEF88A5";
        public const string CSSZ = "8474A0E561F6C923017F39266788B64B872DDFCE";

        /// <summary>
        /// Stays set for the life of the test process, so certmgr runs only on the first Install.
        /// </summary>
        private static bool s_installed;

        public static string Data(string name) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);

        public static string StandInData => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "standin");

        /// <summary>
        /// Points WELRENEX_STANDIN at a fresh copy of the sample stand-in data (servers keep
        /// submissions there) and answers its path.
        /// </summary>
        public static string UseStandInCopy()
        {
            string copy = ProgramRunner.NewFolder();
            foreach (string file in Directory.GetFiles(StandInData, "*", SearchOption.AllDirectories))
            {
                // Keeps the subfolder layout: a file at standin/cssz/x.cer lands at
                // <copy>/cssz/x.cer.
                string target = Path.Combine(copy, file.Substring(StandInData.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            Environment.SetEnvironmentVariable("WELRENEX_STANDIN", copy);
            return copy;
        }

        public static void Install()
        {
            // The variable is reset before the early return, so every call first points back at
            // the shared folder, even after an earlier test switched it to a copy.
            Environment.SetEnvironmentVariable("WELRENEX_STANDIN", StandInData);
            if (s_installed) return;
            foreach (string name in new[] { "test", "expired" })
            {
                Certmgr("-add -c My \"" + Data(name + ".cer") + "\"");
                // Imports the private key from the .pfx with the given password, which signing
                // needs.
                Certmgr("-importKey -c -p test My \"" + Data(name + ".pfx") + "\"");
            }
            s_installed = true;
        }

        private static void Certmgr(string arguments)
        {
            var info = new ProcessStartInfo("certmgr", arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (var process = Process.Start(info))
            {
                // Output is read to the end before waiting, so a full output pipe cannot stall
                // certmgr.
                process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
        }
    }
}
