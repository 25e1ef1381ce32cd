/*
 * Shared helpers: output file names derived from the output path, typed readers for configuration
 * dictionaries with fallback values, fixed-width padding, and loading of an XML file in the
 * encoding its first line indicates.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using WelreNex.Gov;

namespace WelreNex.Government.Sender
{
    static class SenderHelper
    {
        private const string XML_EXTENSION = ".XML"; 
        private const string P7S_EXTENSION = ".p7s";

        /// <summary>
        /// These name builders keep only the directory of outputFileName and use a fixed file name,
        /// so "C:\out\data.txt" gives "C:\out\DZDPN.dat". When GetDirectoryName returns null, as it
        /// does for a null path, "." is used.
        /// </summary>
        public static string BuildENeschopenkaDataFileName(string outputFileName)
        {
            var directory = Path.GetDirectoryName(outputFileName) ?? ".";
            return Path.Combine(directory, "DZDPN.dat");
        }

        /// <summary>
        /// Replaces the extension, so "C:\out\data.txt" becomes "C:\out\data.XML".
        /// </summary>
        public static string BuildXmlDocumentFileName(string outputFileName)
        {
            var fileName = Path.GetFileNameWithoutExtension(outputFileName) ?? "XmlDocument";
            var directory = Path.GetDirectoryName(outputFileName) ?? ".";
            var fileFullPath = Path.Combine(directory, fileName);
            return fileFullPath + XML_EXTENSION;
        }

        public static string BuildExceptionDocumentFileName(string outputFileName)
        {
            var directory = Path.GetDirectoryName(outputFileName) ?? ".";
            return Path.Combine(directory, "EXCEPT.MSG");
        }

        public static string BuildShortDetailsFileName(string outputFileName)
        {
            var directory = Path.GetDirectoryName(outputFileName) ?? ".";
            return Path.Combine(directory, "ST_SHORT.MSG");
        }

        public static string BuildFullDetailsFileName(string outputFileName)
        {
            var directory = Path.GetDirectoryName(outputFileName) ?? ".";
            return Path.Combine(directory, "ST_FULL.MSG");
        }

        /// <summary>
        /// Follows the same rule with .p7s, so "C:\out\data.txt" becomes "C:\out\data.p7s".
        /// </summary>
        public static string BuildPkcs7FileName(string outputFileName)
        {
            var fileName = Path.GetFileNameWithoutExtension(outputFileName) ?? "PKCS7";
            var directory = Path.GetDirectoryName(outputFileName) ?? ".";
            var fileFullPath = Path.Combine(directory, fileName);
            return fileFullPath + P7S_EXTENSION;
        }

        /// <summary>
        /// The file is opened twice: once to detect the encoding from its first line and once to
        /// read it all with that encoding. An undetected encoding throws before the second read.
        /// </summary>
        public static string LoadXmlDocument(string fileName)
        {
            var encoding = GetXmlDocumentEncoding(fileName);
            using (var streamReader = new StreamReader(fileName, encoding))
            {
                return streamReader.ReadToEnd();
            }
        }

        /// <summary>
        /// Returns null for a missing key. A found value is trimmed and loses one pair of
        /// surrounding single quotes, so "  'abc' " becomes "abc". The other getters parse the raw
        /// value without this step.
        /// </summary>
        public static string GetStringValue(this IDictionary<string, string> configuration, string key)
        {
            string value;
            if (configuration.TryGetValue(key, out value))
            {
                return TrimConfigurationValue(value);
            }

            return null;
        }
        
        /// <summary>
        /// Parsed with the current culture. A missing key, or text that is not an integer such as
        /// "'5'" or "5.0", gives defaultValue.
        /// </summary>
        public static int GetIntValue(this IDictionary<string, string> configuration, string key, int defaultValue)
        {
            string value;
            if (configuration.TryGetValue(key, out value))
            {
                int result;
                if (int.TryParse(value, out result))
                {
                    return result;
                }
            }

            return defaultValue;
        }

        public static decimal GetDecimalValue(this IDictionary<string, string> configuration, string key, decimal defaultValue)
        {
            // en-US fixes the separators, so "1,234.50" parses as 1234.50 whatever the machine's
            // culture. NumberStyles.Number allows the thousands separator, a decimal point and a
            // sign.
            var invariantCultureInfo = new CultureInfo("en-US");
            string value;
            if (configuration.TryGetValue(key, out value))
            {
                decimal result;
                if (decimal.TryParse(value, NumberStyles.Number, invariantCultureInfo, out result))
                {
                    return result;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// bool.TryParse accepts only "true" or "false", in any letter case and with surrounding
        /// spaces. Values such as "1" or "yes" give defaultValue.
        /// </summary>
        public static bool GetBoolValue(this IDictionary<string, string> configuration, string key, bool defaultValue)
        {
            string value;
            if (configuration.TryGetValue(key, out value))
            {
                bool result;
                if (bool.TryParse(value, out result))
                {
                    return result;
                }
            }

            return defaultValue;
        }

        public static DateTime GetDateTimeValue(this IDictionary<string, string> configuration, string key, DateTime defaultValue)
        {
            string value;
            if (configuration.TryGetValue(key, out value))
            {
                DateTime result;
                // Parsed with the current culture, then rebuilt without fractions of a second and
                // marked Local, so 12:30:45.678 becomes 12:30:45.
                if (DateTime.TryParse(value, out result))
                {
                    var dateTimeValue = new DateTime(result.Year, result.Month, result.Day, result.Hour, result.Minute, result.Second, DateTimeKind.Local);
                    return dateTimeValue;
                }
            }

            return defaultValue;
        }

        /// <summary>
        /// Pads or cuts to exactly length characters: ("abcdef", 4) gives "abcd" and ("ab", 4)
        /// gives "ab" followed by two spaces. Null or empty input comes back unchanged, not padded.
        /// </summary>
        public static string TrimOrCompleteRightSpaces(this string value, int length)
        {
            if (String.IsNullOrEmpty(value))
            {
                return value;
            }

            if (length < value.Length)
            {
                return value.Substring(0, length);
            }

            var returnValue = value;
            for (int i = value.Length; i < length; i++)
            {
                returnValue += " ";
            }
            return returnValue;
        }

        private static string TrimConfigurationValue(string value)
        {
            value = value.Trim();
            if (value.StartsWith("'") && value.EndsWith("'"))
            {
                value = value.Remove(0, 1).Remove(value.Length - 2, 1);
            }
            return value;
        }

        /// <summary>
        /// Reads the first line with the StreamReader's default encoding and passes it to
        /// EncodingHelper's UTF-8 check, then to its windows-1250 check. The first check that
        /// matches wins, and a line that matches neither throws.
        /// </summary>
        private static Encoding GetXmlDocumentEncoding(string fileName)
        {
            using (var streamReader = new StreamReader(fileName))
            {
                var xmlStart = streamReader.ReadLine();
                var utf8 = EncodingHelper.IsXmlUtf8(xmlStart);
                if (utf8)
                {
                    return Encoding.UTF8;
                }

                var win1250 = EncodingHelper.IsXmlWin1250(xmlStart);
                if (win1250)
                {
                    return Encoding.GetEncoding("windows-1250");
                }

                throw new Exception("V souboru s XML daty, se nepodařilo zjistit kódování dokumentu.");
            }
        }
    }
}
