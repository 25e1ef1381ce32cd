/*
 * Turns one CSSZ service response into the list of files to write. The static Build creates a
 * single-use instance. FillResultFromResponseData adds the short and full state detail files, then
 * an XML document file when the response has one, and the main INI-style file last. The main file
 * text is built in a StringBuilder. The header section goes in first, and the XML step may append
 * lines after it, so the main file can only be added once all other steps have run.
 */
using System.Text;
using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Builder pro CSSZ služby.
    /// </summary>
    internal class CsszOutputFilesContentBuilder
    {
        /// <summary>
        /// Read-only source of every value written; never modified here.
        /// </summary>
        private readonly CsszServiceResponse m_csszResponse;
        private readonly string m_title;
        private readonly string m_outputFileName;
        /// <summary>
        /// Output files in the order they are produced: short detail, full detail, optional XML,
        /// then the main file.
        /// </summary>
        private readonly List<OutputFileInfo> m_outputFiles;
        /// <summary>
        /// Main file text: the "[title]" header lines first, then XmlFile/XmlEncoding if an XML
        /// document exists.
        /// </summary>
        private readonly StringBuilder m_mainOutputFileContent;
        
        
        private CsszOutputFilesContentBuilder(CsszServiceResponse csszResponse, string title, string outputFileName)
        {
            m_outputFiles = new List<OutputFileInfo>();
            m_mainOutputFileContent = new StringBuilder();

            m_csszResponse = csszResponse;
            m_title = title;
            m_outputFileName = outputFileName;
        }

        /// <summary>
        /// Vytvoří <see cref="OutputFileInfo">OutputFileInfo</see> pro CSSZ.
        /// </summary>
        /// <param name="csszServiceResult">Response objekt od CSSZ služby.</param>
        /// <param name="title">Název sekce v hlavičkovém výstupním souboru.</param>
        /// <param name="outputFileName">Název výstupního souboru.</param>
        /// <returns>Seznam OutputFileInfo.</returns>
        /// <see cref="CsszSubmitRunner.Run"/> 
        /// <see cref="CsszPoolENeschopenkaRunner.Run"/> 
        public static IEnumerable<OutputFileInfo> Build(CsszServiceResponse csszServiceResult, string title, string outputFileName)
        {
            var builder = new CsszOutputFilesContentBuilder(csszServiceResult, title, outputFileName);
            return builder.Build();
        }

        /// <summary>
        /// Returns the internal list itself, filled by one pass of FillResultFromResponseData.
        /// </summary>
        private IEnumerable<OutputFileInfo> Build()
        {
            FillResultFromResponseData();
            return m_outputFiles;
        }

        private void FillResultFromResponseData()
        {
            // The header must be written first because FillXmlDocumentInfo appends to the same
            // builder, and the main file is snapshotted with ToString only after all fills.
            BuildMainOutputFileContent();
            FillStateDetailShort();
            FillStateDetailFull();
            FillXmlDocumentInfo();

            m_outputFiles.Add(new OutputFileInfo(m_outputFileName, m_mainOutputFileContent.ToString()));
        }

        private void FillStateDetailShort()
        {
            // The short and full detail files are always written beside the output file, even when
            // the state texts are empty.
            var outputInfo = new OutputFileInfo(SenderHelper.BuildShortDetailsFileName(m_outputFileName), m_csszResponse.StateDetailShort);
            m_outputFiles.Add(outputInfo);
        }

        private void FillStateDetailFull()
        {
            var outputInfo = new OutputFileInfo(SenderHelper.BuildFullDetailsFileName(m_outputFileName), m_csszResponse.StateDetailFull);
            m_outputFiles.Add(outputInfo);
        }

        private void FillXmlDocumentInfo()
        {
            // For a null or empty XML document, no XML file is produced and the XmlFile and
            // XmlEncoding lines are left out of the main file.
            if (string.IsNullOrEmpty(m_csszResponse.XmlDocument))
                return;

            string fileName = SenderHelper.BuildXmlDocumentFileName(m_outputFileName);
            // An Error state saves the XML as windows-1250. Any other state saves it as UTF-8.
            var fileEncoding = m_csszResponse.InternalState == CsszState.Error
                ? Encoding.GetEncoding(Const.WIN1250)
                : Encoding.UTF8;
            var outputInfo = new OutputFileInfo(fileName, m_csszResponse.XmlDocument) { Encoding = fileEncoding };
            // The name written to the main file repeats the condition above, so that readers of
            // the main file decode the XML file with the encoding it was saved in.
            string encoding = m_csszResponse.InternalState == CsszState.Error ? Const.WIN1250 : Const.UTF8;

            m_mainOutputFileContent.AppendLine("XmlFile=" + fileName);
            m_mainOutputFileContent.AppendLine("XmlEncoding=" + encoding);
            m_outputFiles.Add(outputInfo);
        }

        private void BuildMainOutputFileContent()
        {
            m_mainOutputFileContent.AppendLine("[" + m_title + "]");
            m_mainOutputFileContent.AppendLine("CorrelationId=" + m_csszResponse.CorrelationId);
            // Dates use day.month.four-digit-year and a 24-hour clock with seconds.
            // NextQuestionDate below uses the same format.
            m_mainOutputFileContent.AppendLine(string.Format("GatewayTimestamp={0:dd.MM.yyyy HH:mm:ss}", m_csszResponse.GatewayTimestamp));
            m_mainOutputFileContent.AppendLine("State=" + m_csszResponse.State);
            m_mainOutputFileContent.AppendLine(string.Format("NextQuestionDate={0:dd.MM.yyyy HH:mm:ss}", m_csszResponse.NextQuestionDate));
            // A bool formatted with {0} becomes "True" or "False".
            m_mainOutputFileContent.AppendLine(string.Format("IsCanceled={0}", m_csszResponse.IsCanceled));
            m_mainOutputFileContent.AppendLine("CertThumbprint=" + m_csszResponse.CertThumbprint);
            m_mainOutputFileContent.AppendLine("CertName=" + m_csszResponse.CertName);
            m_mainOutputFileContent.AppendLine("EncryptionCertThumbprint=" + m_csszResponse.EncryptionCertThumbprint);
            m_mainOutputFileContent.AppendLine("EncryptionCertName=" + m_csszResponse.EncryptionCertName);
        }
    }
}
