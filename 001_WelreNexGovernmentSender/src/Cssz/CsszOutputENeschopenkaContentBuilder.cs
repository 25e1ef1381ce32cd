using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Builder pro datový soubor DZDPN (e-Neschopenky).
    /// </summary>
    /// <see cref="CsszPoolENeschopenkaRunner.Run"/> 
    internal sealed class CsszOutputENeschopenkaContentBuilder
    {
        private readonly List<CsszENeschopenkaData> m_data;
        private readonly string m_outputFileName;
        private OutputFileInfo m_outputFileInfo;

        private CsszOutputENeschopenkaContentBuilder(IEnumerable<CsszENeschopenkaData> data, string outputFileName)
        {
            // The data is copied into a list so Count can be checked without enumerating the
            // response's sequence twice.
            m_data = new List<CsszENeschopenkaData>(data);
            m_outputFileName = outputFileName;
        }

        /// <summary>
        /// Vytvoří <see cref="OutputFileInfo">OutputFileInfo</see> pro DZDPN (CSSZ-ENeschopenka).
        /// </summary>
        /// <param name="csszResponse">Response objekt od CSSZ služby pro poolování.</param>
        /// <param name="outputFileName">Název výstupního DZDPN souboru (Type=...).</param>
        /// <returns>OutputFileInfo pro datový soubor s výsledky.</returns>
        public static OutputFileInfo Build(CsszServiceENeschopenkaResponse csszResponse, string outputFileName)
        {
            var builder = new CsszOutputENeschopenkaContentBuilder(csszResponse.Data, outputFileName);
            return builder.Build();
        }

        private OutputFileInfo Build()
        {
            FillENeschopenkaDataFile();
            return m_outputFileInfo;
        }

        private void FillENeschopenkaDataFile()
        {
            // With no notifications no DZDPN file is produced and Build returns null, so callers
            // must check for null before adding the result.
            if (m_data.Count == 0)
                return;

            // The data file name is derived from the main output file name, so both land side by
            // side for the payroll reader.
            string fileName = SenderHelper.BuildENeschopenkaDataFileName(m_outputFileName);
            string content = ENeschopenkaContentBuilder.BuildForList(m_data);
            m_outputFileInfo = new OutputFileInfo(fileName, content);
        }
    }
}
