/*
 * Reads one section of a Windows INI file through GetPrivateProfileSectionW and turns its
 * "key=value" lines into a dictionary for the configuration classes.
 */
using System.Collections.Generic;
using System.Linq;

namespace WelreNex.Government.Sender
{
    internal class InitFileReader
    {
        private readonly string m_fileName;

        public InitFileReader(string fileName)
        {
            m_fileName = fileName;
        }

        /// <summary>
        /// Each non-empty entry is split at its first '=' only, so "Url=a=b" gives key "Url" and
        /// value "a=b". An entry with no '=' has no second part and throws. Dictionary.Add also
        /// throws on a repeated key.
        /// </summary>
        public Dictionary<string, string> GetKeyValuesPair(string section)
        {
            var keyValues = GetKeyValues(section);
            var keyValuePair = new Dictionary<string, string>();

            if (keyValues == null || !keyValues.Any()) return keyValuePair;

            foreach (var item in keyValues)
            {
                if (string.IsNullOrEmpty(item)) continue;

                var keyValue = item.Split(new[] { '=' }, 2);
                keyValuePair.Add(keyValue[0], keyValue[1]);
            }

            return keyValuePair;
        }

        private List<string> GetKeyValues(string section)
        {
            // The API writes each entry followed by a null character and adds one more null after
            // the last entry. Splitting "a=1", NUL, "b=2", NUL, NUL plus the unused space padding
            // yields "a=1", "b=2", an empty string and the padding. The last two of these are
            // removed.
            var returnString = new string(' ', 65535);
            GetPrivateProfileSection(section, returnString, 65536, m_fileName);

            var stringValue = new List<string>(returnString.Split('\0'));
            stringValue.RemoveRange(stringValue.Count - 2, 2);
            return stringValue;
        }
                
        [System.Runtime.InteropServices.DllImport("KERNEL32.DLL", CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall,
          SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Unicode, ExactSpelling = true,
          EntryPoint = "GetPrivateProfileSectionW")]
        private static extern int GetPrivateProfileSection(
            string lpAppName,
            string lpReturnedString,
            int nSize,
            string lpFileName);
    }
}
