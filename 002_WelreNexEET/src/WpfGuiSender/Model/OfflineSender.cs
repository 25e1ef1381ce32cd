/*
 * Re-sends the records that EetSender parked in Neodeslane/EETNeodeslanaData.eet and sorts the
 * results. Send runs four steps in order: load the file into m_offlineRequests, send each entry,
 * write the collected results, then show a summary. Entries carrying a FikRequest are sent to the
 * service, while the rest only get PKP and BKP through GeneratePkp. Outcomes are gathered in the
 * StringBuilders and counters during the loop and written to disk only afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using WelreNex.EET.WpfGuiSender.Extensions;

namespace WelreNex.EET.WpfGuiSender.Model
{
    class OfflineSender
    {
        private readonly EetService m_eetService;
        /// <summary>
        /// These hold the results of one run: the first two feed the day's files in Odeslane, and
        /// the last two replace the pending .eet and .err files in Neodeslane.
        /// </summary>
        private readonly StringBuilder m_fikResults;
        private readonly StringBuilder m_eetResults;
        private readonly StringBuilder m_eetErrResults;
        private readonly StringBuilder m_errResults;
        private readonly Preferences m_preferences;

        /// <summary>
        /// Raised per entry by SendOfflineRequests and LogSendError, and reported by ShowResults.
        /// </summary>
        private int m_successSend;
        private int m_failedSend;
        private List<EetOfflineRequest> m_offlineRequests;

        public OfflineSender(Preferences preferences)
        {
            m_preferences = preferences;
            m_eetService = new EetService();
            m_fikResults = new StringBuilder();
            m_eetResults = new StringBuilder();
            m_eetErrResults = new StringBuilder();
            m_errResults = new StringBuilder();
        }

        public void Send()
        {
            LoadOfflineData();

            // The list stays null only when the archive path check fails. An empty file still
            // gives an empty list, so the run goes on and empties the pending files.
            if(m_offlineRequests == null)
                return;

            SendOfflineRequests();
            SaveResults();
            ShowResults();
        }

        private void LoadOfflineData()
        {
            if (!m_preferences.CheckReceiptArchivePath())
            {
                return;
            }

            var saveFilePath = m_preferences.SaveReceiptPath;
            var notSended = Path.Combine(saveFilePath, "Neodeslane", "EETNeodeslanaData.eet");
            var reader = new EetOfflineFileReader(notSended, m_preferences);

            m_offlineRequests = reader.Load().ToList();
        }

        private void SendOfflineRequests()
        {
            // A FikRequest entry counts as sent only when a FIK comes back; a PKP-only entry
            // counts as done once a BKP is generated.
            m_offlineRequests?.ForEach(offlineRequest =>
            {
                if (offlineRequest.FikRequest != null)
                {
                    var response = m_eetService.Send(offlineRequest.FikRequest);
                    var sourceData = EetDataBuilder.BuildForFik(offlineRequest.FikRequest, response, offlineRequest.Id);

                    if (string.IsNullOrEmpty(response?.Fik))
                    {
                        LogSendError(sourceData, offlineRequest.Id, response?.DetailFull);
                    }
                    else
                    {
                        m_successSend++;
                        m_eetResults.AppendLine(sourceData);
                        m_fikResults.AppendLine($"{offlineRequest.Id};{response.Fik};{response.Pkp};{response.Bkp};{response.IdMessage}");
                    }
                }
                else
                {
                    var response = m_eetService.GeneratePkp(offlineRequest.PkpRequest);

                    if (string.IsNullOrEmpty(response.Bkp))
                    {
                        var sourceData = EetDataBuilder.BuildForPkp(offlineRequest.SourceData, response);
                        LogSendError(sourceData, offlineRequest.Id, response.DetailFull);
                    }
                    else
                    {
                        m_successSend++;
                        m_eetResults.AppendLine(EetDataBuilder.BuildForPkp(offlineRequest.SourceData, response));
                        // There is no FIK or message id here, so those fields stay empty:
                        // id;;Pkp;Bkp;.
                        m_fikResults.AppendLine($"{offlineRequest.Id};;{response.Pkp};{response.Bkp};");
                    }
                }
            });
        }

        /// <summary>
        /// Keeps the failed entry's source data for the next run and adds an ID line, the service
        /// message and a separator to the error text, in the same layout EetSender writes to its
        /// .err files.
        /// </summary>
        private void LogSendError(string sourceData, string id, string message)
        {
            m_failedSend++;
            m_eetErrResults.AppendLine(sourceData);
            m_errResults.AppendLine($"ID: {id}")
                        .AppendLine(message)
                        .AppendLine("--------------------------------------------"); ;
        }

        private void SaveResults()
        {
            if (!m_preferences.CheckReceiptArchivePath())
            {
                return;
            }

            var saveFilePath = m_preferences.SaveReceiptPath;
            var sentPath = Path.Combine(saveFilePath, "Odeslane");

            if (!Directory.Exists(sentPath))
            {
                Directory.CreateDirectory(sentPath);
            }

            var notSendPath = Path.Combine(saveFilePath, "Neodeslane");
            
            if (!Directory.Exists(notSendPath))
            {
                Directory.CreateDirectory(notSendPath);
            }

            var sentFikFile = Path.Combine(sentPath, $"{DateTime.Now:yyyy_MM_dd}.fik");
            var sentEetFile = Path.Combine(sentPath, $"{DateTime.Now:yyyy_MM_dd}.eet");
            var sentErrFile = Path.Combine(notSendPath, "EETNeodeslanaData.err");
            var sentEetErrFile = Path.Combine(notSendPath, "EETNeodeslanaData.eet");

            // Successful results are appended to the dated files, and only when there is something
            // to add.
            if (m_fikResults.Length > 0)
            {
                File.AppendAllText(sentFikFile, m_fikResults.ToString());
            }

            if (m_eetResults.Length > 0)
            {
                File.AppendAllText(sentEetFile, m_eetResults.ToString());
            }

            // The pending files are deleted and rewritten with just this run's failures. Entries
            // that went through therefore drop out, while failed ones stay for the next run. With
            // no failures, both files end up empty. File.Delete does not throw when the file is
            // missing.
            File.Delete(sentErrFile);
            File.AppendAllText(sentErrFile, m_errResults.ToString());            
            File.Delete(sentEetErrFile);
            File.AppendAllText(sentEetErrFile, m_eetErrResults.ToString());
        }

        private void ShowResults()
        {
            // With 5 entries of which 3 succeed, the text reports 5 processed and 3 successful,
            // then adds a line for the 2 failures. The failure line is left out when none failed.
            var message = $"Bylo zpracováno celkem {m_offlineRequests.Count} záznamů.\r\nU {m_successSend} záznamů bylo zpracování úspěšné.";

            if (m_failedSend > 0)
            {
                message += $"\r\nU {m_failedSend} záznamů došlo při odesílání k chybě. ";
            }

            var mainWindow = WindowExtensions.CurrentMainWindow();

            MessageBox.Show
            (
                mainWindow,
                message,
                "Výsledek operace",
                MessageBoxButton.OK,
                MessageBoxImage.Asterisk
            );
        }
    }
}
