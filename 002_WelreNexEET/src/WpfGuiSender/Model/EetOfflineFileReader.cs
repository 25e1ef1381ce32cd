/*
 * Loads offline revenue records from a text file, one semicolon-separated line per record, into
 * EetOfflineRequest objects. A line whose fields 27 and 28 are exactly "1" and "0" becomes a short
 * PKP request built from a few fields; any other line becomes a full send request. A missing file
 * yields an empty result, and blank lines are skipped. Parsing errors inside the two parsers reach
 * the caller as a MessageException with a user-facing message. The preferences supply a fallback
 * certificate thumbprint and can override each record's timeout.
 */
using WelreNex.EET.GuiSender;
using WelreNex.EET.WpfGuiSender.Extensions;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace WelreNex.EET.WpfGuiSender.Model
{
    internal sealed class EetOfflineFileReader
    {
        private readonly EetOfflinePreferences m_preferences;
        private readonly string m_fileName;

        public EetOfflineFileReader(string fileName, EetOfflinePreferences preferences)
        {
            m_fileName = fileName;
            m_preferences = preferences;
        }

        /// <summary>
        /// ToList reads the whole file before any record is built, so a parsing error stops the
        /// load and nothing is returned.
        /// </summary>
        public IEnumerable<EetOfflineRequest> Load()
        {
            var result = new List<EetOfflineRequest>();

            var lines = LoadLinesFromFile();
            lines.ToList().ForEach(line =>
            {
                if (string.IsNullOrEmpty(line))
                    return;

                EetServicePkpRequest pkpRequest = null;
                EetServiceSendRequest fikRequest = null;
                // The checks on fields 27 and 28 run outside the parsers' try blocks, so a line
                // with fewer than 29 fields throws IndexOutOfRangeException here without being
                // wrapped.
                var records = line.Split(';');

                if (records[27] == "1" && records[28] == "0")
                {
                    pkpRequest = ParseRevenueItemsForPkpRequest(records);
                }
                else
                {
                    fikRequest = ParseRevenuItemsFikRequest(records);
                }

                // Exactly one of the two requests is set; SourceData keeps the raw line so
                // EetDataBuilder.BuildForPkp can later rewrite it field by field.
                var request = new EetOfflineRequest
                {
                    Id = records[0],
                    FikRequest = fikRequest,
                    PkpRequest = pkpRequest,
                    SourceData = line
                };
                result.Add(request);
            });
            return result;
        }

        /// <summary>
        /// ReadLines opens the file only when the lines are enumerated, which happens in Load.
        /// </summary>
        private IEnumerable<string> LoadLinesFromFile()
        {
            return File.Exists(m_fileName)
                          ? File.ReadLines(m_fileName)
                          : new List<string>();
        }

        /// <summary>
        /// Reads only fields 1, 5, 7, 8, 9, 10 and 11; the codes, the tax breakdown and the timeout
        /// are ignored.
        /// </summary>
        private EetServicePkpRequest ParseRevenueItemsForPkpRequest(IReadOnlyList<string> items)
        {
            try
            {
                // An empty thumbprint field falls back to the one in preferences.
                var thumbprint = string.IsNullOrEmpty(items[1]) ? m_preferences.CertThumbprint : items[1];

                var cert = new EetCertRequest
                {
                    Kind = CertificateKind.SoftwareFile,
                    Thumbprint = thumbprint,
                };

                var request = new EetServicePkpRequest
                {
                    Certificate = cert,
                    DicPopl = items[5],
                    IdProvoz = int.Parse(items[7]),
                    IdPokl = items[8],
                    PoradCis = items[9],
                    DatTrzby = items[10].ToDateTime(),
                    CelkTrzba = items[11].ToDecimal(),
                };

                return request;
            }
            catch (Exception ex)
            {
                // Any failure, such as a non-numeric IdProvoz, is reported with this fixed text,
                // and the original exception is kept as the inner exception.
                const string exceptionMessage = "Při načítání dat ze souboru došlo k chybě. \r\nOvěřte si prosím, že soubor s daty odpovídá požadavkům podle dokumentace.\r\n";
                throw new MessageException(exceptionMessage, ex);
            }
        }

        private EetServiceSendRequest ParseRevenuItemsFikRequest(IReadOnlyList<string> items)
        {
            try
            {
                var thumbprint = string.IsNullOrEmpty(items[1]) ? m_preferences.CertThumbprint : items[1];

                var cert = new EetCertRequest
                {
                    Kind = CertificateKind.SoftwareFile,
                    Thumbprint = thumbprint,
                };

                // Field 6 set to an empty string becomes null, while the other string fields keep
                // empty values as they are.
                var request = new EetServiceSendRequest
                {
                    Certificate = cert,
                    IsFirstSend = bool.Parse(items[2]),
                    IsCheckMode = bool.Parse(items[3]),
                    IsPlayground = bool.Parse(items[4]),
                    DicPopl = items[5],
                    DicPoverujiciho = "" == items[6] ? null : items[6],
                    IdProvoz = int.Parse(items[7]),
                    IdPokl = items[8],
                    PoradCis = items[9],
                    DatTrzby = items[10].ToDateTime(),
                    CelkTrzba = items[11].ToDecimal(),
                    ZaklNepodlDph = items[12].ToDecimal(),
                    ZaklDan1 = items[13].ToDecimal(),
                    Dan1 = items[14].ToDecimal(),
                    ZaklDan2 = items[15].ToDecimal(),
                    Dan2 = items[16].ToDecimal(),
                    ZaklDan3 = items[17].ToDecimal(),
                    Dan3 = items[18].ToDecimal(),
                    CestSluz = items[19].ToDecimal(),
                    PouzitZboz1 = items[20].ToDecimal(),
                    PouzitZboz2 = items[21].ToDecimal(),
                    PouzitZboz3 = items[22].ToDecimal(),
                    UrcenoCerpZuct = items[23].ToDecimal(),
                    CerpZuct = items[24].ToDecimal(),
                    Bkp = items[25],
                    Pkp = items[26],
                    Rezim = int.Parse(items[27]),
                    Timeout = GetTimeout(int.Parse(items[28]))
                };

                return request;
            }
            catch (Exception ex)
            {
                const string exceptionMessage = "Při načítání dat ze souboru došlo k chybě. \r\nOvěřte si prosím, že soubor s daty odpovídá požadavkům podle dokumentace.\r\n";
                throw new MessageException(exceptionMessage, ex);
            }
        }

        /// <summary>
        /// A non-null FileTimeout in preferences wins over the record's value; with no preferences
        /// or a null FileTimeout, a record value of 5000 stays 5000. Field 28 is still parsed
        /// first, so it must be numeric either way.
        /// </summary>
        private int GetTimeout(int recordTimeout)
        {
            return m_preferences?.FileTimeout ?? recordTimeout;
        }
    }
}
