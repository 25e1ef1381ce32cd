/*
 * Holds one output file's path and its content, either as text or as bytes, and writes it to disk
 * on Save.
 */
using System.IO;
using System.Text;

namespace WelreNex.Cert.Sender
{
    internal class OutputFileInfo
    {
        public OutputFileInfo(string fileName, string content)
        {
            FileName = fileName;
            StringContent = content;
            ByteContent = null;
        }

        public OutputFileInfo(string fileName, byte[] content)
        {
            FileName = fileName;
            ByteContent = content;
            StringContent = null;
        }

        private string FileName { get; }
        /// <summary>
        /// Text content is encoded with code page 852 rather than UTF-8.
        /// </summary>
        private Encoding Encoding => Encoding.GetEncoding(Const.LATIN2_CODEPAGE);

        private string StringContent { get; }
        private byte[] ByteContent { get; }
        private bool IsByteContent => ByteContent != null;

        public void Save()
        {
            // Byte content takes precedence when present; otherwise the text is written. Both
            // write calls replace any existing file.
            if (IsByteContent)
            {
                File.WriteAllBytes(FileName, ByteContent);
            }
            else
            {
                File.WriteAllText(FileName, StringContent, Encoding);
            }
        }
    }
}
