/*
 * Starts a built program under mono with the given working folder and quotes every argument, then
 * checks once per second whether it has ended, failing after 120 checks. On request it sends an
 * Enter key press through xdotool at each check. The assembly attribute turns off parallel tests:
 * WELRENEX_STANDIN is a process-wide variable that every child process inherits, and a key press
 * reaches whichever window has focus.
 */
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

        public static int Run(string exeName, string workingFolder, params string[] args) => Run(exeName, workingFolder, false, args);

        /// <summary>
        /// Like Run, and presses Enter (xdotool) while the program runs, to confirm its message boxes.
        /// </summary>
        public static int RunConfirmingWindows(string exeName, string workingFolder, params string[] args) => Run(exeName, workingFolder, true, args);

        private static int Run(string exeName, string workingFolder, bool confirmWindows, string[] args)
        {
            // Each argument is wrapped in double quotes so that a path with spaces stays one
            // argument.
            var info = new ProcessStartInfo("mono", "\"" + ExePath(exeName) + "\" " + string.Join(" ", Array.ConvertAll(args, a => "\"" + a + "\"")))
            {
                WorkingDirectory = workingFolder,
                UseShellExecute = false,
            };
            // EnvironmentVariables starts from this process's environment, so the child also
            // inherits WELRENEX_STANDIN; only LANG is set here.
            info.EnvironmentVariables["LANG"] = "cs_CZ.UTF-8";
            using (var process = Process.Start(info))
            {
                // i counts the one-second waits, so the assertion fails on the 120th wait, about
                // two minutes in.
                for (int i = 0; !process.WaitForExit(1000); i++)
                {
                    Assert.True(i < 120, exeName + " did not end");
                    // Start may return null, so the ?. skips waiting in that case.
                    if (confirmWindows) Process.Start("xdotool", "key Return")?.WaitForExit();
                }
                return process.ExitCode;
            }
        }

        public static string NewFolder()
        {
            // The "N" format gives 32 hexadecimal characters without dashes, so every call gets a
            // new folder.
            string folder = Path.Combine(Path.GetTempPath(), "welrenex-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
