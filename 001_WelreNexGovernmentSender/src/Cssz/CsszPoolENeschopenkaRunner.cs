/*
 * Sends one e-Neschopenka poll to CSSZ and collects the files to write. These are the standard
 * state, XML and main files built from the response nested in the result. A DZDPN data file is
 * added after them when the result carries records. CheckConfiguration always returns an empty
 * list, so no validation happens before Run.
 */
using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    internal class CsszPoolENeschopenkaRunner : IApplicationRunner
    {
        private readonly CsszPollENeschopenkaApplicationConfiguration m_configuration;

        /// <summary>
        /// Vytvoří novou instanci <see cref="CsszPoolENeschopenkaRunner">CsszPoolENeschopenkaRunner</see>.
        /// </summary>
        /// <param name="configuration">Konfigurace aplikace.</param>
        public CsszPoolENeschopenkaRunner(CsszPollENeschopenkaApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        /// <summary>
        /// Zvaliduje konfiguraci.
        /// </summary>
        /// <returns>Chybové hlášky pokud se eventualně vyskytnou.</returns>
        public IEnumerable<string> CheckConfiguration()
        {
            return new List<string>();
        }

        /// <summary>
        /// Spustí aplikaci v základním režimu.
        /// </summary>
        /// <returns>Výsledné soubory.</returns>
        public IEnumerable<OutputFileInfo> Run()
        {
            // IsTestEnvironment selects which CSSZ environment the service talks to.
            var csszService = new CsszService(m_configuration.IsTestEnvironment);
            var result = csszService.SendENeschopenkaPoll(m_configuration.PollRequest);

            // Copied into a List so that the DZDPN file can be appended after the standard files.
            var filesInfos = new List<OutputFileInfo>(CsszOutputFilesContentBuilder.Build(result.Response, "CsszENeschopenkaPollResult", m_configuration.OutputFileName));

            OutputFileInfo dzdpnFileInfo = CsszOutputENeschopenkaContentBuilder.Build(result, m_configuration.OutputFileName);
            // CsszOutputENeschopenkaContentBuilder returns null when the result has no records,
            // and in that case no data file is added.
            if (dzdpnFileInfo != null)
            {
                filesInfos.Add(dzdpnFileInfo);
            }

            return filesInfos;
        }
    }
}
