/*
 * Builds one EET sales record from a Revenue and the saved Preferences, sends it through
 * EetService, archives the outcome under the receipt folder and shows the service's short message.
 * Send drives the whole path. CreateRequest picks a builder by revenue type, and the response
 * decides which archive folder and files get the record. Finally the preferences, with any
 * thumbprint the service returned, are saved and put on the running App. Records that have PKP and
 * BKP but no FIK land in Neodeslane/EETNeodeslanaData.eet, the file OfflineSender later loads for
 * re-sending.
 */
using System;
using System.IO;
using System.Windows;

namespace WelreNex.EET.WpfGuiSender.Model
{
    class EetSender
    {
        private readonly Revenue m_revenue;
        private readonly Preferences m_preferences;
        private readonly SharedData.RevenueTypeEnum m_revenueType;

        /// <summary>
        /// Set by CreateRequest and replaced on each call; the Request property exposes the record
        /// built last.
        /// </summary>
        private EetServiceSendRequest m_request;
        /// <summary>
        /// Only Send assigns this, so it stays null until the first Send.
        /// </summary>
        EetServiceResponse m_response;

        public EetSender(Revenue revenue, Preferences preferences, SharedData.RevenueTypeEnum revenueType)
        {
            this.m_revenue = revenue;
            this.m_preferences = preferences;
            this.m_revenueType = revenueType;
        }

        public EetServiceSendRequest Request => m_request;

        public void CreateRequest()
        {
            // Regular revenue goes out with zero used-goods amounts, while used goods, travel
            // service and art share the builder that copies UsedGoods1 to UsedGoods3 from the
            // revenue.
            switch (m_revenueType)
            {
                case SharedData.RevenueTypeEnum.Regular:
                    m_request = CreateEetRequest();
                    break;

                case SharedData.RevenueTypeEnum.UsedGoods:
                case SharedData.RevenueTypeEnum.TravelService:
                case SharedData.RevenueTypeEnum.Art:
                    m_request = CreateEetRequestForUsedGoods();
                    break;
            }
        }

        public EetServiceResponse Send()
        {
            // Rebuilding here gives every Send a fresh DatTrzby from DateTime.Now, even when
            // CreateRequest was called earlier.
            CreateRequest();
            var eetService = new EetService();
            m_response = eetService.Send(m_request);

            // Archiving runs before the message box, so the record is on disk while the modal
            // dialog waits for the user; both steps check the response with null-conditional
            // access.
            SaveRevenue(m_request, m_response);
            ShowEetMessages(m_response);

            // The thumbprint the service answered with, when it gave one, is saved to disk and
            // written back to App.Preferences, so later senders start from it.
            if (!string.IsNullOrEmpty(m_response?.CertThumbprint))
            {
                m_preferences.CertThumbprint = m_response.CertThumbprint;
            }
            // Preferences are saved and assigned to the app on every Send, whether or not the
            // thumbprint changed.
            var preferencesPersistor = new PreferencesPersistor();
            preferencesPersistor.Save(m_preferences);

            var app = (App)Application.Current;
            app.Preferences = m_preferences;
            
            return m_response;
        }

        private EetServiceSendRequest CreateEetRequest()
        {
            // Timeout is in milliseconds: a RegularTimeout of 5 gives 5000, and a RegularTimeout
            // with no value makes the product null, so 2000 is used. PouzitZboz1 to PouzitZboz3,
            // CestSluz, CerpZuct and UrcenoCerpZuct are all sent as 0, and the certificate kind is
            // fixed to Email.
            var newRequest = new EetServiceSendRequest
            {
                DicPopl = m_preferences.TaxIdNumber,
                Certificate = new EetCertRequest
                {
                    Thumbprint = m_preferences.CertThumbprint,
                    Kind = CertificateKind.Email
                },      
                IdPokl = m_preferences.CashRegisterId, 
                IdProvoz = m_preferences.BusinessPermisesId,      
                Rezim = 0,

                Timeout = m_preferences.RegularTimeout * 1000 ?? 2000,

                DatTrzby = DateTime.Now,        
                PoradCis = m_revenue.RevenueNumber,
                IsFirstSend = true,
                IsPlayground = m_preferences.IsPlayground,
                IsCheckMode = m_preferences.IsCheckMode,
                CelkTrzba = m_revenue.TotalAmount,
                Dan1 = m_revenue.Vat1,
                Dan2 = m_revenue.Vat2,
                Dan3 = m_revenue.Vat3,
                ZaklDan1 = m_revenue.BaseVat1,
                ZaklDan2 = m_revenue.BaseVat2,
                ZaklDan3 = m_revenue.BaseVat3,
                CerpZuct = 0,
                CestSluz = 0,
                PouzitZboz1 = 0,
                PouzitZboz2 = 0,
                PouzitZboz3 = 0,
                UrcenoCerpZuct = 0,
                ZaklNepodlDph = m_revenue.SumZero
            };

            // When TaxIdNumberAppointingPayer is null or empty, DicPoverujiciho keeps its default.
            if (!string.IsNullOrEmpty(m_preferences.TaxIdNumberAppointingPayer))
            {
                newRequest.DicPoverujiciho = m_preferences.TaxIdNumberAppointingPayer;
            }

            return newRequest;
        }       

        private EetServiceSendRequest CreateEetRequestForUsedGoods()
        {
            // Matches CreateEetRequest field for field except that PouzitZboz1 to PouzitZboz3 come
            // from the revenue and DicPoverujiciho is never set here.
            var newRequest = new EetServiceSendRequest
            {
                DicPopl = m_preferences.TaxIdNumber,
                Certificate = new EetCertRequest
                {
                    Thumbprint = m_preferences.CertThumbprint,
                    Kind = CertificateKind.Email
                },
                IdPokl = m_preferences.CashRegisterId,
                IdProvoz = m_preferences.BusinessPermisesId,
                Rezim = 0,
                
                Timeout = m_preferences.RegularTimeout * 1000 ?? 2000,

                DatTrzby = DateTime.Now,
                PoradCis = m_revenue.RevenueNumber,
                IsFirstSend = true,
                IsPlayground = m_preferences.IsPlayground,
                IsCheckMode = m_preferences.IsCheckMode,
                CelkTrzba = m_revenue.TotalAmount,
                Dan1 = m_revenue.Vat1,
                Dan2 = m_revenue.Vat2,
                Dan3 = m_revenue.Vat3,
                ZaklDan1 = m_revenue.BaseVat1,
                ZaklDan2 = m_revenue.BaseVat2,
                ZaklDan3 = m_revenue.BaseVat3,
                CerpZuct = 0,
                CestSluz = 0,
                PouzitZboz1 = m_revenue.UsedGoods1,
                PouzitZboz2 = m_revenue.UsedGoods2,
                PouzitZboz3 = m_revenue.UsedGoods3,
                UrcenoCerpZuct = 0,
                ZaklNepodlDph = m_revenue.SumZero
            };

            return newRequest;
        }

        private void SaveRevenue(EetServiceSendRequest request, EetServiceResponse response)
        {
            // Joins the revenue number and the revenue Id, so PoradCis 15 and Id 42 give 15_42;
            // this id tags the lines in every file written below.
            var id = $"{request.PoradCis}_{m_revenue.Id}";

            // When the archive path check fails, nothing is written and no folder is created.
            if (!m_preferences.CheckReceiptArchivePath())
            {
                return;
            }

            var saveFilePath = m_preferences.SaveReceiptPath;            
            //uložení u záznamu, který byl úspěšně přijat (má Fik)
            var sentPath = Path.Combine(saveFilePath, "Odeslane");

            // All three folders are created on each call, before the response is examined, so each
            // one exists after any save.
            if (!Directory.Exists(sentPath))
            {
                Directory.CreateDirectory(sentPath);
            }

            //uložení u záznamu, který nebyl po dobu výpadku odeslán
            var reSendPath = Path.Combine(saveFilePath, "Neodeslane");

            if (!Directory.Exists(reSendPath))
            {
                Directory.CreateDirectory(reSendPath);
            }

            //uložení u záznamu, který nebylo možné zpracovat
            var errorSendPath = Path.Combine(saveFilePath, "Nelze odeslat");

            if (!Directory.Exists(errorSendPath))
            {
                Directory.CreateDirectory(errorSendPath);
            }

            // A FIK means the record was accepted. The record goes to the day's .eet file, its
            // codes to the .fik file and its items to the .pol file, all named by the yyyy_MM_dd
            // date so one file collects a whole day's records.
            if (!string.IsNullOrEmpty(response?.Fik))
            {
                //záznam je v pořádku, uložíme
                var fileName = $"{DateTime.Now:yyyy_MM_dd}";

                fileName = FileNameToSafeVersion(fileName);

                var save = EetDataBuilder.BuildForFik(request, response, id);
                File.AppendAllText(Path.Combine(sentPath, fileName + ".eet"), save);

                if (!string.IsNullOrEmpty(response.Fik))
                {
                    // Each .fik line is id;Fik;Pkp;Bkp;IdMessage, the same layout OfflineSender
                    // writes for re-sent records.
                    File.AppendAllText(Path.Combine(sentPath, fileName + ".fik"), $"{id};{response.Fik};{response.Pkp};{response.Bkp};{response.IdMessage}{Environment.NewLine}");
                }

                //uložení položek výdeje v případě, že je zapotřebí položky dohledat v systému
                var saveItems = EetDataBuilder.BuildForItems(m_revenue, id);
                File.AppendAllText(Path.Combine(sentPath, fileName + ".pol"), saveItems);
            }
            else
            {
                //Nebyla vrácena hodnota FIK, záznam uložíme pro případné opětovné odeslání nebo kontrolu chyby
                var folder = string.IsNullOrEmpty(response?.Bkp) || string.IsNullOrEmpty(response.Pkp) ? errorSendPath : reSendPath;
                var fileName = string.IsNullOrEmpty(response?.Bkp) || string.IsNullOrEmpty(response.Pkp) ? "EETNelzeOdeslat" : "EETNeodeslanaData";
                var saveInfo = EetDataBuilder.BuildForFik(request, response, id);

                File.AppendAllText(Path.Combine(folder, fileName + ".eet"), saveInfo);

                //kvůli uživateli uložíme info i s chybou, kterou systém pro nás vrátil, pokud by se tedy chtěl podívat co je špatně a nechtělo se
                //mu otevírat soubor .eet aby se v něm vyznal
                var saveMessage = "ID: " + id + Environment.NewLine + response?.DetailFull + Environment.NewLine + "--------------------------------------------" + Environment.NewLine;

                File.AppendAllText(Path.Combine(folder, fileName + ".err"), saveMessage);
            }
        }

        /// <summary>
        /// Replaces each of the nine characters Windows rejects in file names with an underscore;
        /// every other character passes through unchanged.
        /// </summary>
        private static string FileNameToSafeVersion(string fileName) {
            return fileName.Replace('<', '_')
                .Replace('>', '_')
                .Replace(':', '_')
                .Replace('"', '_')
                .Replace('/', '_')
                .Replace('\\', '_')
                .Replace('|', '_')
                .Replace('?', '_')
                .Replace('*', '_');
          }

        private void ShowEetMessages(EetServiceResponse response)
        {
            // Nothing is shown when there is no response or its DetailShort is null or empty.
            if(string.IsNullOrEmpty(response?.DetailShort))
                return;

            var mainWindow = Extensions.WindowExtensions.CurrentMainWindow();

            MessageBox.Show
            (
                mainWindow, 
                response.DetailShort, 
                "EET hlášení", 
                MessageBoxButton.OK, 
                MessageBoxImage.Asterisk
            );
        }
    }
}
