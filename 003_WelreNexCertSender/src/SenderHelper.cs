/*
 * Helpers that place the side files beside the output file and read trimmed, unquoted values from
 * a parsed input section.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace WelreNex.Cert.Sender
{
    internal static class SenderHelper
    {
        public static string BuildExceptionDocumentFileName(string outputFileName)
        {
            // A bare file name gives an empty directory, so the file lands in the current
            // directory; only null input falls back to ".".
            string directoryPath = Path.GetDirectoryName(outputFileName) ?? ".";

            return Path.Combine(directoryPath, "EXCEPT.MSG");
        }

        public static string BuildShortDetailFileName(string outputFileName)
        {
            string directoryPath = Path.GetDirectoryName(outputFileName) ?? ".";

            return Path.Combine(directoryPath, "ST_SHORT.MSG");
        }

        /// <summary>
        /// Keys match by exact case, and a missing key yields an empty string rather than null or
        /// an exception.
        /// </summary>
        public static string GetValue(this IDictionary<string, string> configuration, string key)
        {
            if (configuration.TryGetValue(key, out string value))
            {
                return TrimConfigurationValue(value);
            }

            return string.Empty;
        }

        private static string TrimConfigurationValue(string value)
        {
            value = value.Trim();
            if (value.StartsWith("'") && value.EndsWith("'"))
            {
                // value.Length still holds the length before the first Remove. For "'abc'" the
                // first Remove gives "abc'", then Remove(3, 1) drops the closing quote, leaving
                // "abc".
                value = value.Remove(0, 1).Remove(value.Length - 2, 1);
            }

            return value;
        }
    }
}
