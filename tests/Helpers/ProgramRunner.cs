using System;
using System.Diagnostics;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelreNex.Tests.Helpers
{
    /// <summary>
    /// Starts a built program under Mono the way its users do, in a given working folder.
    /// </summary>
    internal static class ProgramRunner
    {
        public static string ExePath(string exeName) => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exeName);

        public static int Run(string exeName, string workingFolder, params string[] args)
        {
            var info = new ProcessStartInfo("mono", "\"" + ExePath(exeName) + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
            {
                WorkingDirectory = workingFolder,
                UseShellExecute = false,
            };
            info.EnvironmentVariables["LANG"] = "cs_CZ.UTF-8";
            using (var process = Process.Start(info))
            {
                Assert.True(process.WaitForExit(120000), exeName + " did not end");
                return process.ExitCode;
            }
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "welrenex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
