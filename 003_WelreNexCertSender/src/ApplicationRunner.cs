/*
 * Runs the operation named by a configuration and turns the outcome into a list of error texts,
 * where an empty list means every output file was written. Run picks an IApplicationRunner by the
 * configuration's Operation string, lets it build OutputFileInfo objects, and then saves them in
 * order. Exceptions thrown while choosing, running or saving are caught and returned as their full
 * ToString text instead of propagating.
 */
using System;
using System.Collections.Generic;

namespace WelreNex.Cert.Sender
{
    internal class ApplicationRunner
    {
        private readonly IApplicationConfiguration m_configuration;

        private ApplicationRunner(IApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        public static IEnumerable<string> Run(IApplicationConfiguration configuration)
        {
            ApplicationRunner runner = new ApplicationRunner(configuration);

            return runner.Run();
        }

        private IEnumerable<string> Run()
        {
            try
            {
                IApplicationRunner runner = CreateApplicationRunner();
                // A null runner (no matching operation) and a runner that returns null both end in
                // the single fixed message below.
                IEnumerable<OutputFileInfo> outputFiles = runner?.Run();

                if (outputFiles == null)
                {
                    return new List<string> {"Nepodařilo se vygenerovat výstupní soubory"};
                }

                return SaveOutputFiles(outputFiles);
            }
            catch (Exception ex)
            {
                // The whole exception text, stack trace included, becomes the only error entry.
                return new List<string> { ex.ToString() };
            }
        }

        private IApplicationRunner CreateApplicationRunner()
        {
            // Each case casts to the settings class paired with that operation string. A
            // configuration of another class under the same Operation would throw
            // InvalidCastException, which Run turns into an error text.
            switch (m_configuration.Operation)
            {
                case Const.OPERATION_SELECT_CERT:
                    return new SelectCertRunner((SelectCertApplicationConfiguration)m_configuration);
                case Const.OPERATION_DISPLAY_CERT:
                    return new DisplayCertRunner((DisplayCertApplicationConfiguration)m_configuration);
                case Const.OPERATION_CERT_VALID_BY_THUMBPRINT:
                    CertValidByThumprintApplicationConfiguration validByThumbprintConfiguration = (CertValidByThumprintApplicationConfiguration)m_configuration;
                    return new CertValidByThumbprintRunner(validByThumbprintConfiguration);
                case Const.OPERATION_CERT_VALID_BY_FILENAME:
                    CertValidByFileNameApplicationConfiguration validByFileName = (CertValidByFileNameApplicationConfiguration)m_configuration;
                    return new CertValidByFileNameRunner(validByFileName);
                case Const.OPERATION_GET_CSSZ_CERT:
                    CertGetCsszCertificateApplicationConfiguration getCsszCertConfig = (CertGetCsszCertificateApplicationConfiguration)m_configuration;
                    return new CertGetCsszCertificateRunner(getCsszCertConfig);
            }

            return null;
        }

        private IEnumerable<string> SaveOutputFiles(IEnumerable<OutputFileInfo> outputFiles)
        {
            // Copying into a list runs any deferred enumeration before the first file is written.
            List<OutputFileInfo> outputFileList = new List<OutputFileInfo>(outputFiles);

            try
            {
                // Saving stops at the first failure. Files written before it stay on disk and the
                // remaining ones are not written.
                outputFileList.ForEach(f => f.Save());
            }
            catch (Exception ex)
            {
                return new List<string> {ex.ToString()};
            }

            // An empty list signals success to Program.
            return new List<string>();
        }
    }
}
