using System.Collections.Generic;
using System.Text;
using WelreNex.Gov.Epo;

namespace WelreNex.Government.Sender.Epo
{
    /// <summary>
    /// Builder pro EPO služby: the main file, ST_SHORT.MSG and ST_FULL.MSG, the receipt XML and the
    /// signed document (.p7s) where the service gives them.
    /// </summary>
    internal static class EpoOutputFilesContentBuilder
    {
        public static IEnumerable<OutputFileInfo> Build(EpoServiceResponse response, string title, string outputFileName)
        {
            var files = new List<OutputFileInfo>
            {
                new OutputFileInfo(SenderHelper.BuildShortDetailsFileName(outputFileName), response.StateDetailShort),
                new OutputFileInfo(SenderHelper.BuildFullDetailsFileName(outputFileName), response.StateDetailFull)
            };

            var content = new StringBuilder()
                .AppendLine("[" + title + "]")
                .AppendLine("IsOk=" + response.IsOk)
                .AppendLine("State=" + response.State)
                .AppendLine("Number=" + response.Number)
                .AppendLine("Password=" + response.Password)
                .AppendLine("DocumentId=" + response.DocumentId);

            if (!string.IsNullOrEmpty(response.Receipt))
            {
                string fileName = SenderHelper.BuildXmlDocumentFileName(outputFileName);
                content.AppendLine("XmlFile=" + fileName).AppendLine("XmlEncoding=" + Const.UTF8);
                files.Add(new OutputFileInfo(fileName, response.Receipt) { Encoding = Encoding.UTF8 });
            }

            if (response.SignedDocument != null)
            {
                string fileName = SenderHelper.BuildPkcs7FileName(outputFileName);
                content.AppendLine("Pkcs7File=" + fileName);
                files.Add(new OutputFileInfo(fileName, response.SignedDocument));
            }

            // The main output file is the last entry, as for the other services.
            files.Add(new OutputFileInfo(outputFileName, content.ToString()));
            return files;
        }

        /// <summary>
        /// Takes key, value pairs and answers "key: reason" for each empty value.
        /// </summary>
        public static IEnumerable<string> CheckRequired(params string[] keysAndValues)
        {
            var messages = new List<string>();
            for (int i = 0; i < keysAndValues.Length; i += 2)
            {
                if (string.IsNullOrEmpty(keysAndValues[i + 1]))
                {
                    messages.Add(keysAndValues[i] + ": Hodnota není vyplněna.");
                }
            }
            return messages;
        }
    }
}
