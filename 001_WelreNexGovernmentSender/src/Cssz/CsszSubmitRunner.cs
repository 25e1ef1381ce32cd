using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Runner pro CSSZ.
    /// </summary>
    /// <seealso cref="IApplicationRunner" />
    internal class CsszSubmitRunner : IApplicationRunner
    {
        private readonly CsszSubmitApplicationConfiguration m_configuration;

        /// <summary>
        /// Vytvoří novou instanci <see cref="CsszSubmitRunner">CsszSubmitRunner</see>.
        /// </summary>
        /// <param name="configuration">Konfigurace aplikace.</param>
        public CsszSubmitRunner(CsszSubmitApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        /// <summary>
        /// Zvaliduje konfiguraci.
        /// </summary>
        /// <returns>Chybové hlášky pokud se eventualně vyskytnou.</returns>
        public IEnumerable<string> CheckConfiguration()
        {
            // Validator errors are turned into "key: message" lines, one for each invalid field.
            var messages = new List<string>();

            var csszRequestValidator = new CsszRequestValidator();
            Dictionary<string, string> invalidValues = csszRequestValidator.ValidateSubmitRequest(m_configuration.SubmitRequest);

            foreach (string key in invalidValues.Keys)
            {
                messages.Add(key + ": " + invalidValues[key]);
            }
                
            return messages;
        }

        /// <summary>
        /// Spustí aplikaci v základním režimu.
        /// </summary>
        /// <returns>Výsledné soubory.</returns>
        public IEnumerable<OutputFileInfo> Run()
        {
            var csszService = new CsszService(m_configuration.IsTestEnvironment);
            // The XML and templates were already prepared when the configuration was constructed.
            var result = csszService.SendSubmit(m_configuration.SubmitRequest);
            return CsszOutputFilesContentBuilder.Build(result, "CsszSubmitResult", m_configuration.OutputFileName);
        }
    }
}
