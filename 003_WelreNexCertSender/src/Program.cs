/*
 * Entry point that reads an INI-style input file, runs the first operation whose section has
 * entries, and records any failure. Main resolves both command-line paths against the executable's
 * folder and walks the sections in a fixed order. ConfigureApplication builds the matching
 * settings object into shared static state, which is then handed to ApplicationRunner. Returned
 * error texts go to EXCEPT.MSG beside the output file. Uncaught exceptions are written there too
 * by the AppDomain handler, which then exits with code 1.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace WelreNex.Cert.Sender
{
    internal static class Program
    {
        /// <summary>
        /// The list order sets priority: when the input holds several sections, only the first
        /// non-empty one in this list runs.
        /// </summary>
        private static readonly List<string> SECTIONS = new List<string> {
            "SelectCertificate", "DisplayCertificate", "CertificateValidByFileName", "CertificateValidByThumbprint", "GetCsszCert" 
        };

        private static IApplicationConfiguration s_applicationConfiguration;
        private static string s_inputFileName;
        private static string s_outputFileName;

        private static void Main(string[] args)
        {
            // Registered first so that even a missing argument gets reported. At that point
            // s_outputFileName is still null, so the handler writes EXCEPT.MSG in the current
            // directory.
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;

            // Path.Combine returns a rooted argument unchanged, so absolute paths are kept.
            // Relative paths resolve against the executable's folder, not the current directory.
            s_inputFileName = Path.Combine(GetActualPath(), args[0]);
            s_outputFileName = Path.Combine(GetActualPath(), args[1]);

            // Removes a previous run's error file, so a file present after the run means this run
            // failed. File.Delete does nothing when the file is absent.
            File.Delete(SenderHelper.BuildExceptionDocumentFileName(s_outputFileName));

            // The paths are compared after both are resolved, so a relative and an absolute
            // spelling of the same path are also caught.
            if (string.Equals(s_inputFileName, s_outputFileName))
            {
                ShowErrorWindow("Vstupní parametry aplikace nesmí být stejné.");
                Environment.Exit(2);
            }

            InitFileReader reader = new InitFileReader(s_inputFileName);

            foreach (string section in SECTIONS)
            {
                Dictionary<string, string> sectionConfiguration = reader.GetKeyValuesPair(section);

                // A section that is absent or has no key=value lines is skipped.
                if (sectionConfiguration.Count == 0)
                {
                    continue;
                }

                ConfigureApplication(section, sectionConfiguration);
                List<string> errorMessages = ApplicationRunner.Run(s_applicationConfiguration).ToList();

                // An empty list means success; otherwise every message is written to EXCEPT.MSG,
                // one per line.
                if (errorMessages.Count != 0)
                {
                    StringBuilder sb = new StringBuilder();

                    errorMessages.ForEach(error => sb.AppendLine(error));

                    string errorDocumentFileName = SenderHelper.BuildExceptionDocumentFileName(s_outputFileName);

                    OutputFileInfo errorFileInfo =
                        new OutputFileInfo(errorDocumentFileName, sb.ToString());

                    errorFileInfo.Save();

                    // ShowErrors is false unless the display section set it.
                    if (s_applicationConfiguration.ShowErrors)
                    {
                        ShowErrorWindow(sb.ToString());
                    }
                }

                // Stops after the first section that ran, whether or not it succeeded. If no
                // section had entries, nothing is written.
                break;
            }
        }

        private static void ShowErrorWindow(string errorMessage)
        {
            MessageBox.Show(
                errorMessage,
                "Chyba v aplikaci", 
                MessageBoxButtons.OK,
                MessageBoxIcon.Error);
        }

        private static void ConfigureApplication(string operation, Dictionary<string, string> sectionConfiguration)
        {
            switch (operation)
            {
                case Const.OPERATION_SELECT_CERT:
                    s_applicationConfiguration = new SelectCertApplicationConfiguration();
                    break;
                case Const.OPERATION_DISPLAY_CERT:
                    s_applicationConfiguration = new DisplayCertApplicationConfiguration(sectionConfiguration);
                    break;
                case Const.OPERATION_CERT_VALID_BY_THUMBPRINT:
                    s_applicationConfiguration = new CertValidByThumprintApplicationConfiguration(sectionConfiguration);
                    break;
                case Const.OPERATION_CERT_VALID_BY_FILENAME:
                    s_applicationConfiguration = new CertValidByFileNameApplicationConfiguration(sectionConfiguration);
                    break;
                case Const.OPERATION_GET_CSSZ_CERT:
                    s_applicationConfiguration = new CertGetCsszCertificateApplicationConfiguration(sectionConfiguration);
                    break;
            }

            // Set after construction for every operation, because no settings constructor takes
            // the output path.
            s_applicationConfiguration.OutputFileName = s_outputFileName;
        }

        /// <summary>
        /// Takes the assembly's CodeBase URI and decodes percent escapes such as %20, giving the
        /// folder the executable was loaded from.
        /// </summary>
        private static string GetActualPath()
        {
            string codeBase = Assembly.GetExecutingAssembly().CodeBase;

            UriBuilder uri = new UriBuilder(codeBase);

            string path = Uri.UnescapeDataString(uri.Path);

            return Path.GetDirectoryName(path);
        }

        private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            string errorDocumentFileName = SenderHelper.BuildExceptionDocumentFileName(s_outputFileName);

            string exceptionContent = e.ExceptionObject.ToString();
            OutputFileInfo outputFile = new OutputFileInfo(errorDocumentFileName, exceptionContent);
            outputFile.Save();

            // Exit code 1 marks a crash, and 2 marks identical input and output paths.
            Environment.Exit(1);
        }
    } 
}
