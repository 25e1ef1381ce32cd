/*
 * Reads one section of a Windows INI file into a dictionary through the Win32
 * GetPrivateProfileSection call. GetKeyValues fetches the section's raw key=value lines, and
 * GetKeyValuesPair splits each line into a pair. A section that yields no lines gives an empty
 * dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace WelreNex.Cert.Sender
{
    internal class InitFileReader
    {
        private readonly string m_fileName;

        public InitFileReader(string fileName)
        {
            m_fileName = fileName;
        }

        /// <summary>
        /// Empty entries are skipped, so an absent or empty section returns an empty, non-null
        /// dictionary.
        /// </summary>
        public Dictionary<string, string> GetKeyValuesPair(string section)
        {
            List<string> keysValues = GetKeyValues(section);

            Dictionary<string, string> pairs = new Dictionary<string, string>();

            if (keysValues == null || !keysValues.Any())
            {
                return pairs;
            }

            foreach (string keyValue in keysValues)
            {
                if (string.IsNullOrEmpty(keyValue))
                {
                    continue;
                }

                // Splits at the first '=' only, so "A=b=c" gives key "A" and value "b=c". A line
                // without '=' throws, and a repeated key throws ArgumentException from Add.
                string[] splitKeyValue = keyValue.Split(new[] { '=' }, 2);
                pairs.Add(splitKeyValue[0], splitKeyValue[1]);
            }

            return pairs;
        }

        [DllImport("KERNEL32.DLL", EntryPoint = "GetPrivateProfileSectionW", ExactSpelling = true, SetLastError = true, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.StdCall)]
        private static extern int GetPrivateProfileSection(string lpAppName, string lpReturnedString, int nSize, string lpFileName);

        private List<string> GetKeyValues(string section)
        {
            // The 65535-space buffer receives the section as lines each ending in NUL, with one
            // extra NUL after the last line.
            string s = new string(' ', 65535);

            GetPrivateProfileSection(section, s, 65536, m_fileName);

            List<string> strArray = new List<string>(s.Split('\x0000'));
            // Example: "A=1\0B=2\0\0" followed by the leftover spaces splits into "A=1", "B=2", ""
            // and the tail of spaces. Dropping the last two elements leaves the two real lines.
            strArray.RemoveRange(strArray.Count - 2, 2);

            return strArray;
        }
    }
}
