/*
 * Formats an unreliable-payer service response as an INI-like text file. The static Build creates
 * a one-use instance. BuildMainOutputFileContent fills the shared StringBuilder with a [title]
 * header, the response status lines and one block per VAT payer. It then adds a single
 * OutputFileInfo named by the output path.
 */
using WelreNex.Gov.UnreliablePayer;
using System.Collections.Generic;
using System.Text;

namespace WelreNex.Government.Sender.UnreliablePayer
{
    internal class UnreliablePayerOutputFilesContentBuilder
    {
        private readonly UnreliablePayerServiceResponse m_response;
        private readonly string m_title;
        private readonly string m_outputFileName;
        private readonly List<OutputFileInfo> m_outputFiles;

        private UnreliablePayerOutputFilesContentBuilder(UnreliablePayerServiceResponse response, string title, string outputFileName)
        {
            m_outputFileName = outputFileName;
            m_title = title;
            m_response = response;
            m_outputFiles = new List<OutputFileInfo>();
            m_mainOutputFileContent = new StringBuilder();
        }

        public static IEnumerable<OutputFileInfo> Build(UnreliablePayerServiceResponse response, string title, string outputFileName)
        {
            var builder = new UnreliablePayerOutputFilesContentBuilder(response, title, outputFileName);
            return builder.Build();
        }

        /// <summary>
        /// The result always holds exactly one file, which is written with OutputFileInfo's default
        /// text encoding.
        /// </summary>
        private IEnumerable<OutputFileInfo> Build()
        {
            BuildMainOutputFileContent();
            return m_outputFiles;
        }


        #region Main output file.

        private readonly StringBuilder m_mainOutputFileContent;

        /// <summary>
        /// For title UnreliablePayersList and two payers, the text starts with
        /// "[UnreliablePayersList]", then the AnswerDate, StatusCode and StatusText lines and
        /// "VatPayerInfoCount=2". Blocks VatPayerInfo.0 and VatPayerInfo.1 follow. The count comes
        /// before the blocks so a reader knows how many to expect.
        /// </summary>
        private void BuildMainOutputFileContent()
        {
            var vatPayers = new List<VatPayerInfo>(m_response.VatPayersInfo);
            m_mainOutputFileContent
                .AppendFormat("[{0}]", m_title).AppendLine()
                .AppendFormat("AnswerDate={0}", m_response.AnswerGeneratedAt).AppendLine()
                .AppendFormat("StatusCode={0}", m_response.StatusCode).AppendLine()
                .AppendFormat("StatusText={0}", m_response.StatusText).AppendLine()
                .AppendFormat("VatPayerInfoCount={0}", vatPayers.Count).AppendLine();
            int index = 0;
            vatPayers.ForEach(item => m_mainOutputFileContent.AppendVatPayerInfo(item, index++));
            
            m_outputFiles.Add(new OutputFileInfo(m_outputFileName, m_mainOutputFileContent.ToString()));
        }

        #endregion

    }
}
