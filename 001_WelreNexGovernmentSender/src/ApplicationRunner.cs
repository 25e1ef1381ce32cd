/*
 * Turns one parsed configuration into a list of error messages, where an empty list means success.
 * The static Run creates an instance, and the Operation string picks the matching
 * IApplicationRunner. That runner's CheckConfiguration runs first, and its Run is called only if
 * no errors were reported. The OutputFileInfo items it returns are then written to disk. Any
 * exception along the way, including a failed cast of the configuration, comes back as its text
 * instead of propagating.
 */
using System.Collections.Generic;
using System.Linq;
using WelreNex.Government.Sender.Cssz;
using WelreNex.Government.Sender.Epo;
using WelreNex.Government.Sender.UnreliablePayer;
using WelreNex.Government.Sender.Isir;

namespace WelreNex.Government.Sender
{
    internal class ApplicationRunner
    {
        private readonly IApplicationConfiguration m_configuration;

        private ApplicationRunner(IApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        /// <summary>
        /// Callers treat an empty result as success and every entry as one error line. Each branch
        /// of the instance Run returns a materialised list.
        /// </summary>
        public static IEnumerable<string> Run(IApplicationConfiguration configuration)
        {
            var runner = new ApplicationRunner(configuration);
            return runner.Run();
        }

        private IEnumerable<string> Run()
        {
            try
            {
                var applicationRunner = CreateApplicationRunner();

                // Materialised once so the count check and the returned errors come from the same
                // enumeration. A non-empty result stops the run before any service call.
                var checkErrors = applicationRunner.CheckConfiguration().ToList();
                if (checkErrors.Count != 0) return checkErrors;

                var callErrors = applicationRunner.Run();
                // A runner signals that it produced nothing by returning null. That becomes a
                // single fixed message, not an empty success list.
                if (callErrors == null)
                    return new List<string> { "Nepodařilo se vygenerovat výstupní soubory" };
                return SaveOutputFiles(callErrors);

            }
            catch (System.Exception e)
            {
                return new List<string> { e.ToString() };
            }
        }

        /// <summary>
        /// Maps the Operation string to its runner and casts the configuration to the type that
        /// runner needs. The strings must match those the configuration classes assign to
        /// Operation. A mismatched configuration type throws InvalidCastException, which Run
        /// catches, and an unknown string yields null.
        /// </summary>
        private IApplicationRunner CreateApplicationRunner()
        {
            switch (m_configuration.Operation)
            {
                case "CsszSubmit":
                    return new CsszSubmitRunner((CsszSubmitApplicationConfiguration)m_configuration);
                case "CsszPoll":
                    return new CsszPollRunner((CsszPollApplicationConfiguration)m_configuration);
                case "CsszENeschopenkaSubmit":
                    return new CsszSubmitENeschopenkaRunner((CsszSubmitENeschopenkaApplicationConfiguration)m_configuration);
                case "CsszENeschopenkaPoll":
                    return new CsszPoolENeschopenkaRunner((CsszPollENeschopenkaApplicationConfiguration)m_configuration);
                case "CsszENeschopenkaIsds":
                    return new CsszENeschopenkaIsdsRunner((CsszENeschopenkaIsdsApplicationConfiguration)m_configuration);
                case "EpoSubmit":
                    return new EpoSubmitRunner((EpoSubmitApplicationConfiguration) m_configuration);
                case "EpoState":
                    return new EpoStateRunner((EpoStateApplicationConfiguration) m_configuration);
                case "EpoOfflineState" :
                    var epoOfflineStateConfiguration = (EpoOfflineStateApplicationConfiguration) m_configuration;
                    return new EpoOfflineStateRunner(epoOfflineStateConfiguration);
                case "UnreliablePayerStatus":
                    var unreliablePayerStatusConfiguration = (UnreliablePayerStatusApplicationConfiguration) m_configuration;
                    return new UnreliablePayerStatusRunner(unreliablePayerStatusConfiguration);
                case "UnreliablePayerList":
                    var unreliablePayerListConfiguration = (UnreliablePayerListApplicationConfiguration)m_configuration;
                    return new UnreliablePayerListRunner(unreliablePayerListConfiguration);
                case "IsirFind":
                    var isirFindConfiguration = (IsirFindApplicationConfiguration) m_configuration;
                    return new IsirFindRunner(isirFindConfiguration);
                case "IsirMultipleFind":
                    var isirMultipleFind = (IsirMultipleFindApplicationConfiguration)m_configuration;
                    return new IsirMultipleFindRunner(isirMultipleFind);
                default:
                    return null;
            }
        }

        private IEnumerable<string> SaveOutputFiles(IEnumerable<OutputFileInfo> outputFiles)
        {
            // Copying into a List allows ForEach and enumerates a lazy sequence only once. Files
            // are saved in order. The first failing Save stops the loop, so earlier files stay
            // written and later ones are skipped, and only that exception's text is returned.
            var files = new List<OutputFileInfo>(outputFiles);
            try
            {
                files.ForEach(f => f.Save());
            }
            catch (System.Exception e)
            {
                return new List<string> { e.ToString() };
            }
            return new List<string>();
        }
    }
}
