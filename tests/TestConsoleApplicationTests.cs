/*
 * Runs TESTConsoleApplication.exe against controlled machine registry values and checks the text
 * it writes to a file named "-" in a fresh folder. Each row sets or removes Install under the v3.5
 * key and Release under the v4 Full key, runs the program, then restores the registry.
 */
using System.IO;
using Microsoft.Win32;
using WelreNex.Tests.Helpers;
using Xunit;

namespace WelreNex.Tests
{
    public class TestConsoleApplicationTests
    {
        private const string Setup = @"SOFTWARE\Microsoft\NET Framework Setup";
        private const string V35 = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5";
        private const string V4 = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full";

        [Theory]
        [InlineData(null, null, "0\njiny system\n")]
        [InlineData(1, null, "35\njiny system\n")]
        [InlineData(1, 378388, "35\njiny system\n")]
        [InlineData(1, 378389, "45\njiny system\n")]
        [InlineData(null, 528040, "45\njiny system\n")]
        [InlineData(null, 378388, "jiny system\n")]
        [InlineData(null, null, "0\njiny system\n", true)]
        public void WritesFrameworkLevelFromRegistry(int? install35, int? release4, string expected, bool keysWithoutValues = false)
        {
            // Prior values are captured before any write so the finally block can put them back.
            object oldInstall = Read(V35, "Install"), oldRelease = Read(V4, "Release");
            // When the Setup key did not exist beforehand, cleanup deletes its whole tree instead
            // of restoring values.
            bool hadSetupKey = Registry.LocalMachine.OpenSubKey(Setup) != null;
            try
            {
                Write(V35, "Install", install35);
                Write(V4, "Release", release4);
                // The last row leaves both values absent but creates the empty keys, and still
                // expects the same output as when nothing exists.
                if (keysWithoutValues)
                {
                    Registry.LocalMachine.CreateSubKey(V35).Close();
                    Registry.LocalMachine.CreateSubKey(V4).Close();
                }
                string folder = ProgramRunner.NewFolder();

                Assert.Equal(0, ProgramRunner.Run("TESTConsoleApplication.exe", folder));

                // CRLF is folded to LF so the expected strings can use plain \n.
                Assert.Equal(expected, File.ReadAllText(Path.Combine(folder, "-")).Replace("\r\n", "\n"));
            }
            finally
            {
                if (!hadSetupKey)
                {
                    Registry.LocalMachine.DeleteSubKeyTree(Setup, false);
                }
                else
                {
                    // Values were written as DWord, so they read back as int; an absent value
                    // reads as null and Write then removes it.
                    Write(V35, "Install", (int?)oldInstall);
                    Write(V4, "Release", (int?)oldRelease);
                }
            }
        }

        private static object Read(string path, string name)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(path))
                return key?.GetValue(name);
        }

        private static void Write(string path, string name, int? value)
        {
            // Null means remove the value; a missing key or value is ignored rather than thrown.
            if (value == null)
            {
                using (var key = Registry.LocalMachine.OpenSubKey(path, true))
                    key?.DeleteValue(name, false);
                return;
            }
            // CreateSubKey opens the path or creates any missing keys along it.
            using (var key = Registry.LocalMachine.CreateSubKey(path))
                key.SetValue(name, value.Value, RegistryValueKind.DWord);
        }
    }
}
