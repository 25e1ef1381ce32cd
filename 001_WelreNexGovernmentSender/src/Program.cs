/*
 * Console entry point that takes an input INI path and an output path from the command line,
 * resolves both against the executable's folder and runs a single operation. It first clears
 * message files left by a previous run, then reads the sections in SECTIONS order. It builds the
 * configuration of the first section that has entries and hands it to ApplicationRunner. Returned
 * errors are saved to EXCEPT.MSG next to the output file and can also be shown in a message box.
 * The static fields carry the chosen configuration and file names between Main,
 * ConfigureApplication and the unhandled-exception handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using WelreNex.Gov;
using WelreNex.Government.Sender.Cssz;
using WelreNex.Government.Sender.Epo;
using WelreNex.Government.Sender.UnreliablePayer;
using WelreNex.Government.Sender.Isir;

namespace WelreNex.Government.Sender
{
    static class Program
    {
        /// <summary>
        /// Order matters: Main runs only the first section in this list that has any entries, so
        /// any later section in the same file is ignored.
        /// </summary>
        private static readonly List<string> SECTIONS = new List<string>()
        {
            "CsszSubmit", "CsszPoll", "CsszENeschopenkaSubmit", "CsszENeschopenkaPoll", "CsszENeschopenkaIsds", 
            "EpoSubmit", "EpoState",  "EpoOfflineState", "UnreliablePayerStatus", "UnreliablePayerList", "IsirFind", "IsirMultipleFind"
        };

        private static IApplicationConfiguration s_applicationConfiguration;
        private static string s_inputFileName;
        private static string s_outputFileName;

        [STAThread]
        static void Main(string[] args)
        {
            AppDomain.CurrentDomain.UnhandledException += UnhandledExceptionHandler;

            // Path.Combine returns the argument unchanged when it is already rooted, so absolute
            // paths work too. A missing argument throws and ends up in UnhandledExceptionHandler.
            s_inputFileName = Path.Combine(GetActualPath(), args[0]);
            s_outputFileName = Path.Combine(GetActualPath(), args[1]);

            // Deleting these first ensures that any message file present after the run was written
            // by this run. File.Delete does nothing for a file that does not exist.
            File.Delete(SenderHelper.BuildExceptionDocumentFileName(s_outputFileName));
            File.Delete(SenderHelper.BuildShortDetailsFileName(s_outputFileName));
            File.Delete(SenderHelper.BuildFullDetailsFileName(s_outputFileName));

            // The comparison is on the combined path strings. Exit code 2 marks this case, while
            // UnhandledExceptionHandler exits with 1.
            if (string.Equals(s_inputFileName, s_outputFileName))
            {
                ShowErrorWindow("Vstupní parametry aplikace nesmí být stejné.");
                Environment.Exit(2);
            }

            var fileReader = new InitFileReader(s_inputFileName);
            foreach (var section in SECTIONS)
            {
                var sectionConfiguration = fileReader.GetKeyValuesPair(section);
                // A missing or empty section gives an empty dictionary and is skipped.
                if (sectionConfiguration.Count == 0) continue;

                // Sets s_applicationConfiguration, which the next line reads.
                ConfigureApplication(section, sectionConfiguration);
                var personalErrors = ApplicationRunner.Run(s_applicationConfiguration).ToList();
                if (personalErrors.Count != 0)
                {
                    var content = new StringBuilder();
                    personalErrors.ForEach(error => content.AppendLine(error));
                    var fileName = SenderHelper.BuildExceptionDocumentFileName(s_outputFileName);
                    var exceptionFile = new OutputFileInfo(fileName, content.ToString());
                    exceptionFile.Save();

                    if (s_applicationConfiguration.ShowErrors)
                    {
                        ShowErrorWindow(content.ToString());
                    }
                }

                // Stops after the first section that had entries, whether that run succeeded or
                // failed.
                break;
            }
        }

        /// <summary>
        /// Catches what escapes ApplicationRunner's own try, such as an INI reading failure or a
        /// failed save of EXCEPT.MSG. It writes the exception text to EXCEPT.MSG and exits with
        /// code 1. If this runs before s_outputFileName is set, the directory lookup of null falls
        /// back to ".", so the file lands in the current directory.
        /// </summary>
        private static void UnhandledExceptionHandler(object sender, UnhandledExceptionEventArgs e)
        {
            var fileName = SenderHelper.BuildExceptionDocumentFileName(s_outputFileName);
            var content = e.ExceptionObject.ToString();
            var exceptionFile = new OutputFileInfo(fileName, content);
            exceptionFile.Save();

            Environment.Exit(1);
        }

        /// <summary>
        /// Builds the configuration type for the section name, and the two Poll types also receive
        /// the operation string. OutputFileName is assigned after the switch, whichever branch ran,
        /// because the runners build their output paths from it.
        /// </summary>
        private static void ConfigureApplication(string operation, Dictionary<string, string> sectionConfiguration)
        {
            switch (operation)
            {
                case "CsszSubmit":
                    s_applicationConfiguration = new CsszSubmitApplicationConfiguration(sectionConfiguration);
                    break;
                case "CsszPoll":
                    s_applicationConfiguration = new CsszPollApplicationConfiguration(sectionConfiguration, "CsszPoll");
                    break;
                case "CsszENeschopenkaSubmit":
                    s_applicationConfiguration = new CsszSubmitENeschopenkaApplicationConfiguration(sectionConfiguration);
                    break;
                case "CsszENeschopenkaPoll":
                    s_applicationConfiguration = new CsszPollENeschopenkaApplicationConfiguration(sectionConfiguration, "CsszENeschopenkaPoll");
                    break;
                case "CsszENeschopenkaIsds":
                    s_applicationConfiguration = new CsszENeschopenkaIsdsApplicationConfiguration(sectionConfiguration);
                    break;
                case "EpoSubmit":
                    s_applicationConfiguration = new EpoSubmitApplicationConfiguration(sectionConfiguration);
                    break;
                case "EpoState":
                    s_applicationConfiguration = new EpoStateApplicationConfiguration(sectionConfiguration);
                    break;
                case "EpoOfflineState":
                    s_applicationConfiguration = new EpoOfflineStateApplicationConfiguration(sectionConfiguration);
                    break;
                case "UnreliablePayerStatus":
                    s_applicationConfiguration = new UnreliablePayerStatusApplicationConfiguration(sectionConfiguration);
                    break;
                case "UnreliablePayerList":
                    s_applicationConfiguration = new UnreliablePayerListApplicationConfiguration(sectionConfiguration);
                    break;
                case "IsirFind":
                    s_applicationConfiguration = new IsirFindApplicationConfiguration(sectionConfiguration);
                    break;
                case "IsirMultipleFind":
                    s_applicationConfiguration = new IsirMultipleFindApplicationConfiguration(sectionConfiguration);
                    break;
            }

            s_applicationConfiguration.OutputFileName = s_outputFileName;
        }

        /// <summary>
        /// CodeBase is a file URI with an escaped path, so a folder "My Apps" comes back as
        /// "My%20Apps" until UnescapeDataString restores the space. The directory part is the
        /// folder that holds the executable.
        /// </summary>
        private static string GetActualPath()
        {
            var currentAssembly = Assembly.GetExecutingAssembly();
            var uriBuilder = new UriBuilder(currentAssembly.CodeBase);
            var path = Uri.UnescapeDataString(uriBuilder.Path);
            var assemblyFolder = Path.GetDirectoryName(path);
            return assemblyFolder;
        }

        private static void ShowErrorWindow(string errorMessage)
        {
            System.Windows.Forms.MessageBox.Show(errorMessage, "Chyba v aplikaci", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
        }
    }
}
