// Stand-in for the maker's government-services library WelreNex.Gov: the XML declaration's encoding.
using System;
using System.Text.RegularExpressions;

namespace WelreNex.Gov
{
    public static class EncodingHelper
    {
        private static readonly Regex DECLARATION = new Regex(@"^\s*<\?xml[^>]*?encoding\s*=\s*[""']([^""']+)[""']", RegexOptions.IgnoreCase);

        /// <summary>
        /// True when the XML declaration at the start of the text names UTF-8, or names no encoding
        /// (XML's default).
        /// </summary>
        public static bool IsXmlUtf8(string xml)
        {
            string encoding = DeclaredEncoding(xml);
            return encoding == null ? (xml ?? "").TrimStart().StartsWith("<?xml") : IsName(encoding, "utf-8");
        }

        public static bool IsXmlWin1250(string xml)
        {
            string encoding = DeclaredEncoding(xml);
            return encoding != null && IsName(encoding, "windows-1250");
        }

        private static string DeclaredEncoding(string xml)
        {
            Match match = DECLARATION.Match(xml ?? "");
            return match.Success ? match.Groups[1].Value : null;
        }

        private static bool IsName(string encoding, string name) => string.Equals(encoding, name, StringComparison.OrdinalIgnoreCase);
    }
}
