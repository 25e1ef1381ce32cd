/*
 * Holds one file to write, either text or raw bytes, and writes it when Save is called.
 */
using System.IO;

namespace WelreNex.Government.Sender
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

        /// <summary>
        /// Applies only to text content. Text is written in code page 852 unless a caller sets
        /// another encoding before Save.
        /// </summary>
        public System.Text.Encoding Encoding { private get; set; } = System.Text.Encoding.GetEncoding(852);
        
        private string FileName { get; }

        private string StringContent { get; }

        private byte[] ByteContent { get; }

        private bool IsByteContent => ByteContent != null;

        /// <summary>
        /// Byte content wins when it is present. Both write calls create the file or overwrite an
        /// existing one.
        /// </summary>
        public void Save()
        {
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
