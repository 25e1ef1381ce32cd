using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Polls the state of a previously sent submission, identified by its correlation id.
    /// </summary>
    internal class CsszPollRunner : IApplicationRunner
    {
        private readonly CsszPollApplicationConfiguration m_configuration;

        /// <summary>
        /// Vytvoří novou instanci <see cref="CsszPollRunner">CsszPollRunner</see>.
        /// </summary>
        /// <param name="configuration">Konfigurace aplikace.</param>
        public CsszPollRunner(CsszPollApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        /// <summary>
        /// Zvaliduje konfiguraci.
        /// </summary>
        /// <returns>Chybové hlášky pokud se eventualně vyskytnou.</returns>
        public IEnumerable<string> CheckConfiguration()
        {
            // No validation is done, so an empty correlation id goes to the service unchecked.
            return new List<string>();
        }

        /// <summary>
        /// Spustí aplikaci v základním režimu.
        /// </summary>
        /// <returns>Výsledné soubory.</returns>
        public IEnumerable<OutputFileInfo> Run()
        {
            var csszService = new CsszService(m_configuration.IsTestEnvironment);
            var result = csszService.SendPoll(m_configuration.PollRequest);
            // The title becomes the section name in the main output file.
            return CsszOutputFilesContentBuilder.Build(result, "CsszPollResult", m_configuration.OutputFileName);
        }
    }
}
