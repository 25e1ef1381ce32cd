/*
 * Starts the WinForms sender: it installs two global exception handlers that show errors in
 * message boxes, reads up to three positional command-line arguments (a file path, "autorun",
 * "autoexit") and runs MainForm with them. A MessageException shows only its message under an
 * error icon; any other exception shows its full ToString text.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace WelreNex.EET.GuiSender {
    static class Program {
        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            // Both handlers are registered before the form exists, so exceptions raised during
            // startup are also shown.
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(UnhandledException);
            Application.ThreadException += new ThreadExceptionEventHandler(ApplicationThreadException);

            Application.EnableVisualStyles();
            // This must run before any window is created, otherwise WinForms throws.
            Application.SetCompatibleTextRenderingDefault(false);

            // Arguments are positional: "data.xml AUTORUN" gives the file name if that file
            // exists, autoRun true and autoExit false.
            string fileName = TryGetFirstArg(args);
            bool autoRun    = TryGetSecondArg(args);
            bool autoExit   = TryGetThirdArg(args);

            MainForm mainForm  = new MainForm() {
                FileName  = fileName,
                IsAutoRun = autoRun,
                IsAutoExit = autoExit,
            };

            Application.Run(mainForm);
        }

        private static void ApplicationThreadException(object sender, ThreadExceptionEventArgs e) {
            MessageException messageException = e.Exception as MessageException;
            if (messageException != null) {
                MessageBox.Show(messageException.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                MessageBox.Show(e.Exception.ToString(), "Chyba v aplikaci");
            }
        }

        private static void UnhandledException(object sender, UnhandledExceptionEventArgs e) {
            object exceptionObject = e.ExceptionObject;
            MessageException messageException = exceptionObject as MessageException;

            if (messageException != null) {
                MessageBox.Show(messageException.Message, "Chyba", MessageBoxButtons.OK, MessageBoxIcon.Error);
            } else {
                MessageBox.Show(e.ExceptionObject.ToString(), "Chyba v aplikaci");
            }
        }

        private static string TryGetFirstArg(string[] args) {
            if (1 > args.Length) { return null; }

            string arg = args[0];
            // A path that does not exist yields null, the same result as passing no argument.
            return File.Exists(arg) ? arg : null;
        }

        private static bool TryGetSecondArg(string[] args) {
            if (2 > args.Length) { return false; }

            string second = args[1];
            // Matching ignores case, so "AutoRun" counts; any other word gives false.
            return "autorun".Equals(second.ToLowerInvariant());
        }

        private static bool TryGetThirdArg(string[] args) {
            if (3 > args.Length) { return false; }

            string third = args[2];
            return "autoexit".Equals(third.ToLowerInvariant());
        }
    }
}
