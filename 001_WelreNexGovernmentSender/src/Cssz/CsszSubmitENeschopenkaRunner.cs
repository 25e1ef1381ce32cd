using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Runner pro odeslání žádosti o e-Neschopenky CSSZ.
    /// </summary>
    internal sealed class CsszSubmitENeschopenkaRunner : IApplicationRunner
    {
        private readonly CsszSubmitENeschopenkaApplicationConfiguration m_configuration;
        
        /// <summary>
        /// Vytvoří novou instanci <see cref="CsszSubmitENeschopenkaRunner">CsszSubmitENeschopenkaRunner</see>.
        /// </summary>
        /// <param name="configuration">Konfigurace aplikace.</param>
        public CsszSubmitENeschopenkaRunner(CsszSubmitENeschopenkaApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        /// <summary>
        /// Zvaliduje konfiguraci.
        /// </summary>
        /// <returns>Chybové hlášky pokud se eventualně vyskytnou.</returns>
        public IEnumerable<string> CheckConfiguration()
        {
            // An empty result means the request is valid; each message has the form "field:
            // reason".
            var messages = new List<string>();

            var csszRequestValidator = new CsszRequestValidator();
            Dictionary<string, string> invalidValues = csszRequestValidator.ValidateENeschopenkaSubmitRequest(m_configuration.SubmitRequest);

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
            // Run does not call CheckConfiguration itself; the caller is expected to do so first.
            var result = csszService.SendENeschopenkaSubmit(m_configuration.SubmitRequest);
            // Uses the same main file layout as other submits, with its own section title.
            return CsszOutputFilesContentBuilder.Build(result, "CsszENeschopenkaSubmitResult", m_configuration.OutputFileName);
        }
    }
}
