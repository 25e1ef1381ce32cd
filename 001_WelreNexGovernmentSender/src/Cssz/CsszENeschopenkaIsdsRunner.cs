using System.Collections.Generic;
using System.IO;
using System.Text;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Writes the DZDPN data file of the e-Neschopenka notification received in a data-box message.
    /// </summary>
    internal sealed class CsszENeschopenkaIsdsRunner : IApplicationRunner
    {
        private readonly CsszENeschopenkaIsdsApplicationConfiguration m_configuration;

        /// <summary>
        /// Vytvoří novou instanci <see cref="CsszENeschopenkaIsdsRunner">CsszENeschopenkaIsdsRunner</see>.
        /// </summary>
        /// <param name="configuration">Konfigurace aplikace.</param>
        public CsszENeschopenkaIsdsRunner(CsszENeschopenkaIsdsApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        /// <summary>
        /// Zvaliduje konfiguraci.
        /// </summary>
        /// <returns>Chybové hlášky pokud se eventualně vyskytnou.</returns>
        public IEnumerable<string> CheckConfiguration()
        {
            var messages = new List<string>();
            if (!File.Exists(m_configuration.IsdsXmlFileName))
            {
                messages.Add(Const.ENESCHOPENKA_ISDS_XML + ": Soubor " + m_configuration.IsdsXmlFileName + " nebyl nalezen.");
            }
            return messages;
        }

        /// <summary>
        /// Spustí aplikaci v základním režimu.
        /// </summary>
        /// <returns>Výsledné soubory.</returns>
        public IEnumerable<OutputFileInfo> Run()
        {
            CsszENeschopenkaData data = CsszIsdsMessageReader.ReadENeschopenka(m_configuration.IsdsXmlFileName);

            string dataFileName = SenderHelper.BuildENeschopenkaDataFileName(m_configuration.OutputFileName);
            string mainContent = new StringBuilder()
                .AppendLine("[CsszENeschopenkaIsdsResult]")
                .AppendLine("DataFile=" + dataFileName)
                .ToString();

            return new List<OutputFileInfo>
            {
                new OutputFileInfo(dataFileName, ENeschopenkaContentBuilder.BuildForOne(data)),
                new OutputFileInfo(m_configuration.OutputFileName, mainContent)
            };
        }
    }
}
