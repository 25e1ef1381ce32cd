/*
 * Runs one sale screen. The user enters an amount and a receipt number, picks a VAT rate, sends a
 * request through EetService, then prints and can save a receipt built from a text template.
 * m_request holds the state: CreateEetRequest builds it once from the controls and Preferences,
 * and both Send and Print reuse it until New clears it through CreateNewRevenue. Preferences must
 * be assigned before any handler runs, because its setter fills the rate buttons, receipt number
 * and item name, and nearly every handler reads it. Building a request also advances and persists
 * the stored receipt counter, and the CalculateDan methods record the VAT amount and rate that the
 * printed receipt shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using WelreNex.EET.GuiSender.Properties;
using WelreNex.EET.WpfGuiSender.Extensions;
using WelreNex.EET.WpfGuiSender.Model;

namespace WelreNex.EET.GuiSender
{
    public partial class RegularRegimeUserControl : UserControl
    {
        /// <summary>
        /// The request for the current sale, or null when none has been built. While it is set,
        /// CreateEetRequest returns early, so Send and Print reuse a loaded or already sent request
        /// unchanged.
        /// </summary>
        private EetServiceSendRequest m_request;
        private EetOfflinePreferences m_preferences;
        /// <summary>
        /// VAT of the current sale. Only the CalculateDan method matching the checked rate sets it,
        /// so it stays zero for the zero-rate button or for a non-VAT payer. The receipt computes
        /// the base as total minus this value.
        /// </summary>
        private decimal m_vat;
        /// <summary>
        /// Rate text printed for $DAN_SAZBA$. It stays "0" until a CalculateDan method sets it to
        /// "21", "15" or "10".
        /// </summary>
        private string m_vatRate;

        /// <summary>
        /// Gross-to-net divisors, used as VAT = amount - amount/coefficient. For example, 121.00 at
        /// 1.21 gives VAT 21.00 and a base of 100.00.
        /// </summary>
        private static readonly decimal VAT1_COEFICIENT = 1.21m;
        private static readonly decimal VAT2_COEFICIENT = 1.15m;
        private static readonly decimal VAT3_COEFICIENT = 1.1m;

        public RegularRegimeUserControl()
        {
            InitializeComponent();

            m_vat = decimal.Zero;
            m_vatRate = "0";
        }


        /// <summary>
        /// The setter refreshes the whole view through UpdateViewData, so assigning it is the
        /// required first step. The getter is private, so callers outside the class can only
        /// replace the object.
        /// </summary>
        internal EetOfflinePreferences Preferences
        {
            private get { return m_preferences; }
            set
            {
                m_preferences = value;
                UpdateViewData();
            }
        }

        internal void FocusMainControl()
        {
            btnNew.Focus();
        }

        /// <summary>
        /// Shows a request read from a file; Send then sends it as it is.
        /// </summary>
        internal void LoadRequest(EetServiceSendRequest request)
        {
            m_request = request;
            // Setting these texts fires their TextChanged handlers, which enable Send once both
            // are non-empty.
            tbAmount.Text = request.CelkTrzba.ToSoapAmountString();
            tbReceiptNumber.Text = request.PoradCis;
        }

        internal void PressSend()
        {
            // PerformClick does nothing while btnSend is disabled, which is the case until both
            // the amount and the receipt number hold text.
            btnSend.PerformClick();
        }

        private void lbTotalAmount_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the total label shows the current preferences as text.
            MessageBox.Show(Preferences.ToString(), "Aktuální nastavení aplikace");
        }

        private void tbAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, '.', '-' and backspace pass. Setting Handled drops any other typed
            // character before it reaches the box.
            if (!Char.IsDigit(e.KeyChar) && !e.KeyChar.Equals('.') && !e.KeyChar.Equals('-') &&
                !e.KeyChar.Equals('\b'))
            {
                e.Handled = true;
            }
        }

        private void tbAmount_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter moves focus to Send instead of sending at once, so the user confirms with a
            // second key press.
            if (e.KeyCode == Keys.Enter)
            {
                e.Handled = true;
                btnSend.Focus();
            }
        }

        private void tbAmount_TextChanged(object sender, EventArgs e)
        {
            // Both TextChanged handlers apply the same rule, so Send is enabled only while both
            // boxes are non-empty.
            btnSend.Enabled = !string.IsNullOrEmpty(tbAmount.Text) && !string.IsNullOrEmpty(tbReceiptNumber.Text);
        }

        private void tbReceiptNumber_TextChanged(object sender, EventArgs e)
        {
            btnSend.Enabled = !string.IsNullOrEmpty(tbAmount.Text) && !string.IsNullOrEmpty(tbReceiptNumber.Text);
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbAmount.Text))
            {
                return;
            }

            // Builds m_request only if none exists. Building also increments and saves the receipt
            // counter, while a request passed to LoadRequest is sent as it was loaded.
            CreateEetRequest();

            var service = new EetService();
            // A null result is tolerated. The ?. reads below leave FIK, PKP and BKP empty,
            // SaveReceipt then writes only the .eet file, and ShowEetMessages shows nothing.
            var result = service.Send(m_request);

            tbFik.Text = result?.Fik;
            tbPkp.Text = result?.Pkp;
            tbBkp.Text = result?.Bkp;
            // Locks the sale after one send. Only New makes these fields editable again and clears
            // the request.
            btnSend.Enabled = false;
            tbAmount.ReadOnly = true;
            tbReceiptNumber.ReadOnly = true;
            btnPrint.Focus();

            SaveReceipt(m_request, result);
            ShowEetMessages(result);
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            CreateNewRevenue();
            btnSend.Enabled = false;
            tbItem.Text = Preferences.ItemName;
            tbAmount.ReadOnly = false;
            tbReceiptNumber.ReadOnly = false;
            tbAmount.Focus();
            tbFik.Text = "";
            tbBkp.Text = "";
            tbPkp.Text = "";
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbAmount.Text))
            {
                return;
            }

            // Print can run without a prior Send. In that case the request is built here, which
            // also uses up a receipt number.
            CreateEetRequest();

            string templateFile;
            // With no FIK, BKP or PKP, nothing has been sent, so the plain template is chosen by
            // VAT status. After a send, a present FIK selects the FIK template and an empty FIK
            // selects the PKP one, each with a non-VAT variant.
            if (string.IsNullOrEmpty(tbFik.Text) && string.IsNullOrEmpty(tbBkp.Text) && string.IsNullOrEmpty(tbPkp.Text))
            {
                templateFile = Preferences.IsVatPayer ? "Uctenka.txt" : "UctenkaBezDPH.txt";
            }
            else
            {
                if (Preferences.IsVatPayer)
                {
                    templateFile = string.IsNullOrEmpty(tbFik.Text) ? "UctenkaPKP.txt" : "UctenkaFIK.txt";
                }
                else
                {
                    templateFile = string.IsNullOrEmpty(tbFik.Text) ? "UctenkaPKPBezDPH.txt" : "UctenkaFIKBezDPH.txt";
                }
            }

            // The template names are relative, so they resolve against the process's current
            // directory, not against the executable folder that GetActualPath returns.
            if (!File.Exists(templateFile))
            {
                MessageBox.Show(this,
                    "Nebyla nalezena šablona pro tisk účtenky " + templateFile + ".\r\n\r\nÚčtenka nemůže být vytištěna.",
                    "Nenalezena účtenka",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Stop);
                return;
            }

            var receiptTemplate = File.ReadAllText(templateFile);

            // Tax base shown on the receipt. When m_vat is zero (zero rate or a non-VAT payer),
            // the base equals the total.
            var amountRevenue = m_request.CelkTrzba - m_vat;

            // Each $NAME$ token in the template is replaced by plain substring replacement. A
            // token that is absent from the template is simply skipped.
            var values = new Dictionary<string, string>
            {
                {"$DIC$", m_preferences.TaxIdNumber},
                {"$DIC_POVERUJICIHO$", m_preferences.TaxIdNumberAppointingPayer},
                {"$PROVOZOVNA$", m_preferences.BusinessPermisesId.ToString()},
                {"$POKLADNA$", m_preferences.CashRegisterId},
                {"$POLOZKA$", tbItem.Text},
                {"$UCTENKA$", m_request.PoradCis},
                {"$DATUM$", $"{m_request.DatTrzby:dd.MM.yyyy HH:mm:ss}"},
                {"$ZAKLAD_DAN$", $"{amountRevenue:0.00}"},
                {"$DAN$", $"{m_vat:0.00}"},
                {"$DAN_SAZBA$", m_vatRate},
                {"$TRZBA$", $"{m_request.CelkTrzba:0.00}"},
                {"$REZIM$", "běžný"},
                {"$FIK$", tbFik.Text},
                {"$BKP$", tbBkp.Text},
                {"$PKP$", tbPkp.Text}
            };

            foreach (string key in values.Keys)
            {
                receiptTemplate = receiptTemplate.Replace(key, values[key]);
            }

            // Wrapping runs after replacement, so the length of each inserted value counts toward
            // the print width.
            receiptTemplate = WrapLines(receiptTemplate);

            // The preview is only a message box; saving and printing still follow whatever the
            // user does with it.
            if (Preferences.IsPrintPreview)
            {
                MessageBox.Show(this, receiptTemplate, "Účtenka");
            }

            if (Preferences.IsSaveReceipt)
            {
                string saveReceiptPath;
                if (ChekSaveReceiptPath(out saveReceiptPath))
                {
                    // Uses the same number-plus-timestamp naming as SaveReceipt, with a .txt
                    // extension. When the folder check returns false, saving is skipped and
                    // printing goes on.
                    string path = m_request.PoradCis + $"_{DateTime.Now:yyyy_MM_dd HH_mm_ss}.txt";
                    path = FileNameToSafeVersion(path);
                    path = Path.Combine(saveReceiptPath, path);

                    File.WriteAllText(path, receiptTemplate);
                }
            }

            var printDocument = new PrintDocument();
            // The whole receipt is drawn into one rectangle the size of the default printable
            // area. No further pages are requested, so text that does not fit is cut off.
            printDocument.PrintPage += (sender1, e1) => e1.Graphics.DrawString(receiptTemplate,
                m_preferences.PrintFont,
                Brushes.Black,
                new RectangleF(
                    0,
                    0,
                    printDocument.DefaultPageSettings.PrintableArea.Width,
                    printDocument.DefaultPageSettings.PrintableArea.Height));

            // A print failure is rethrown wrapped with a Czech message, and finally still disposes
            // the document.
            try
            {
                printDialog.Document = printDocument;
                if (DialogResult.OK == printDialog.ShowDialog())
                {
                    printDocument.Print();
                }
            }
            catch (Exception exc)
            {
                throw new Exception("Chyba při tisku účtenky", exc);
            }
            finally
            {
                printDocument.Dispose();
            }

            // Starts a fresh sale after the print dialog closes, whether it was confirmed or
            // cancelled. If printing threw, this line is not reached.
            btnNew_Click(btnNew, EventArgs.Empty);
        }

        /// <summary>
        /// The hover handlers are attached to both the picture and the label of each bottom button.
        /// Each pair swaps that button's picture between its Over and Normal images.
        /// </summary>
        private void preferencesButton_MouseEnter(object sender, EventArgs e)
        {
            PreferencesButtonEnter();
        }

        private void preferencesButton_MouseLeave(object sender, EventArgs e)
        {
            PreferencesButtonLeave();
        }

        private void helpButton_MouseEnter(object sender, EventArgs e)
        {
            HelpButtonEnter();
        }

        private void helpButton_MouseLeave(object sender, EventArgs e)
        {
            HelpButtonLeave();
        }

        private void aboutButton_MouseEnter(object sender, EventArgs e)
        {
            AboutButtonEnter();
        }

        private void aboutButton_MouseLeave(object sender, EventArgs e)
        {
            AboutButtonLeave();
        }

        private void preferencesButton_Click(object sender, EventArgs e)
        {
            OpenPreferences();
        }

        private void helpButton_Click(object sender, EventArgs e)
        {
            // Opens a fixed help address through the shell's default handler.
            System.Diagnostics.Process.Start("https://www.cashdesk-help.example/eet");
        }

        private void aboutButton_Click(object sender, EventArgs e)
        {
            // The using block disposes the modal about form when it closes.
            using (var aboutForm = new AboutForm())
            {
                aboutForm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Splits on CRLF only and cuts each line longer than PrintWidth into pieces of that width.
        /// AppendLine ends every piece, including the last one, with Environment.NewLine.
        /// </summary>
        private string WrapLines(String text)
        {
            var result = new StringBuilder();
            var maxLength = m_preferences.PrintWidth;
            var lines = text.Split(new[] {"\r\n"}, StringSplitOptions.None);
            foreach (var line in lines)
            {
                if (maxLength >= line.Length)
                {
                    result.AppendLine(line);
                }
                else
                {
                    // Piece count is the ceiling of length/width. For width 10 and a 25-character
                    // line, 2.5 becomes 3 pieces starting at 0, 10 and 20, and the last piece
                    // takes the remaining 5 characters.
                    var count = line.Length/(maxLength*1.0f);
                    var count2 = (int) Math.Ceiling(count);
                    for (int i = 0; i < count2; i++)
                    {
                        var start = i*maxLength;
                        var len = maxLength;
                        if (i == (count2 - 1))
                        {
                            len = line.Length - start;
                        }
                        result.AppendLine(line.Substring(start, len));
                    }
                }
            }

            return result.ToString();
        }

        private void UpdateViewData()
        {
            var isVatPayer = Preferences.IsVatPayer;
            // For a non-VAT payer the rate buttons are disabled but still checked from
            // VatRateIndex. The Calculate methods return zero in that case anyway, since they also
            // test IsVatPayer. An index outside 0 to 3 leaves all four buttons unchecked.
            rbVatZero.Enabled = isVatPayer;
            rbVatBase.Enabled = isVatPayer;
            rbVatFirst.Enabled = isVatPayer;
            rbVatSecond.Enabled = isVatPayer;
            rbVatBase.Checked = (Preferences.VatRateIndex == 0);
            rbVatFirst.Checked = (1 == Preferences.VatRateIndex);
            rbVatSecond.Checked = (2 == Preferences.VatRateIndex);
            rbVatZero.Checked = (3 == Preferences.VatRateIndex);

            // Rebuilds the receipt number from the stored counter, which may have changed in the
            // preferences dialog.
            BuildReceiptNumber();

            tbItem.Text = Preferences.ItemName;
        }

        private void CreateEetRequest()
        {
            // Returns early when a request exists, so the amount, rate and timestamp are fixed at
            // the first build. Only CreateNewRevenue clears m_request.
            if (m_request != null)
            {
                return;
            }

            var amountRevenue = tbAmount.Text.ToDecimal();
            // Each CalculateDan and CalculateZaklDan pair returns zero unless its button is
            // checked and the user pays VAT, so at most one rate slot is non-zero. For example,
            // 115.00 at the first reduced rate gives Dan2 = 115 - 115/1.15 = 15.00 and ZaklDan2 =
            // 100.00.
            var vat1 = CalculateDan1(amountRevenue);
            var vat2 = CalculateDan2(amountRevenue);
            var vat3 = CalculateDan3(amountRevenue);
            var receipt1 = CalculateZaklDan1(amountRevenue, vat1);
            var receipt2 = CalculateZaklDan2(amountRevenue, vat2);
            var receipt3 = CalculateZaklDan3(amountRevenue, vat3);

            // Rezim 0 with IsFirstSend marks a regular first send. The timeout falls back to 2000
            // when RegularTimeout is null. DatTrzby is the build time, which the printed receipt
            // also shows. ZaklNepodlDph carries the whole amount only when the zero-rate button is
            // checked, whatever the VAT status.
            m_request = new EetServiceSendRequest
            {
                DicPopl = m_preferences.TaxIdNumber,
                Certificate = new EetCertRequest()
                {
                    Thumbprint = m_preferences.CertThumbprint,
                    Kind = CertificateKind.FromPersonalStore
                },
                IdPokl = m_preferences.CashRegisterId,
                IdProvoz = m_preferences.BusinessPermisesId,
                Rezim = 0,
                Timeout = m_preferences.RegularTimeout ?? 2000,
                DatTrzby = DateTime.Now,
                PoradCis = tbReceiptNumber.Text,
                IsFirstSend = true,
                IsPlayground = m_preferences.IsPlayground,
                IsCheckMode = m_preferences.IsCheckMode,

                CelkTrzba = amountRevenue,
                Dan1 = vat1,
                Dan2 = vat2,
                Dan3 = vat3,
                ZaklDan1 = receipt1,
                ZaklDan2 = receipt2,
                ZaklDan3 = receipt3,

                CerpZuct = decimal.Zero,
                CestSluz = decimal.Zero,
                PouzitZboz1 = decimal.Zero,
                PouzitZboz2 = decimal.Zero,
                PouzitZboz3 = decimal.Zero,
                UrcenoCerpZuct = decimal.Zero,
                ZaklNepodlDph = rbVatZero.Checked ? amountRevenue : decimal.Zero
            };

            // The appointing payer's tax id is set only when preferences hold a non-empty one;
            // otherwise the field keeps its default.
            if (!String.IsNullOrEmpty(m_preferences.TaxIdNumberAppointingPayer))
            {
                m_request.DicPoverujiciho = m_preferences.TaxIdNumberAppointingPayer;
            }

            // The counter is advanced and saved as soon as a request is built, before any send, so
            // every built request uses up one number.
            UpdateReceiptNumberPreferences();
        }

        private void UpdateReceiptNumberPreferences()
        {
            // Persists the whole preferences object, so any other unsaved change in it is written
            // to storage as well.
            m_preferences.ReceiptNumberNumber += 1;

            var preferencesPersitor = new EetOfflinePreferencesPersistor();
            preferencesPersitor.Save(m_preferences);
        }

        private void SaveReceipt(EetServiceSendRequest request, EetServiceResponse response)
        {
            if (!m_preferences.IsSaveReceipt)
            {
                return;
            }

            string savePath;
            if (!ChekSaveReceiptPath(out savePath))
            {
                return;
            }

            // Name pattern: receipt number, '_', then the current time as yyyy_MM_dd HH_mm_ss. A
            // receipt number such as "P42/A" becomes "P42_A" after FileNameToSafeVersion.
            var saveFileName = request.PoradCis + $"_{DateTime.Now:yyyy_MM_dd HH_mm_ss}";
            saveFileName = FileNameToSafeVersion(saveFileName);
            saveFileName = Path.Combine(savePath, saveFileName);
            var data = EetDataBuilder.BuildForFik(request, response, request.PoradCis);
            // The files are appended to, not overwritten, so two saves of the same number within
            // one second go into one file. The .eet file is always written. The .fik file is
            // written only when a FIK came back, and the .err file only when there is a full
            // detail text. With no response at all, only the .eet file is written.
            File.AppendAllText(saveFileName + ".eet", data);
            if (!string.IsNullOrEmpty(response?.Fik))
            {
                // Writes one line of fields separated by semicolons, with no line ending, so
                // repeated appends to the same file run together.
                File.AppendAllText(saveFileName + ".fik", request.PoradCis + ";" + response.Fik + ";" + response.Pkp + ";" + response.Bkp + ";" + response.IdMessage);
            }
            if (!String.IsNullOrEmpty(response?.DetailFull))
            {
                // Ends each error entry with a dashed separator, so entries appended to the same
                // .err file stay apart.
                const string header = @"--------------------------------------------";
                var message = "ID: " + request.PoradCis +
                              Environment.NewLine +
                              response.DetailFull +
                              Environment.NewLine +
                              header;
                File.AppendAllText(saveFileName + ".err", message);
            }
        }

        private bool ChekSaveReceiptPath(out string savePath)
        {
            // Returns true when a usable folder is found: the configured path, or the executable's
            // folder when none is set. If the folder is missing, the user may pick another, which
            // is stored and persisted for later saves. Cancelling either dialog returns false, and
            // the caller then skips saving.
            savePath = m_preferences.SaveReceiptPath;

            if (string.IsNullOrEmpty(savePath))
            {
                savePath = GetActualPath();
            }

            if (!Directory.Exists(savePath))
            {
                var result = MessageBox.Show(this, $"Cesta nastavená pro uložení účtenky ({savePath}) nebyla nalezena.\r\n\r\n" +
                    "Pokud chcete účtenku uložit, vyberte novou cestu pomocí tlačítka OK.\r\n" +
                    "Pokud vyberete Zrušit, odeslaná učtenka nebude uložena.",
                    "Nenalezena cesta pro uložení účtenky",
                    MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Stop);

                if (DialogResult.OK == result)
                {
                    var dlg = new FolderBrowserDialog()
                    {
                        Description = "Vyberte cestu pro uložení účtenky.",
                        ShowNewFolderButton = true,
                        RootFolder = Environment.SpecialFolder.Desktop
                    };

                    var dlgResult = dlg.ShowDialog(this);
                    if (DialogResult.OK == dlgResult)
                    {
                        savePath = dlg.SelectedPath;
                        m_preferences.SaveReceiptPath = savePath;

                        var preferencesPersitor = new EetOfflinePreferencesPersistor();
                        preferencesPersitor.Save(m_preferences);
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        private void ShowEetMessages(EetServiceResponse response)
        {
            // Only the short detail is shown to the user; a null response or an empty detail shows
            // nothing.
            if (String.IsNullOrEmpty(response?.DetailShort))
            {
                return;
            }

            MessageBox.Show(
                response.DetailShort,
                "EET hlášení",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        private void BuildReceiptNumber()
        {
            var prefix = Preferences.ReceiptNumberPrefix;
            var postfix = Preferences.ReceiptNumberPostfix;
            var number = Preferences.ReceiptNumberNumber.ToString();
            // Receipt number is prefix + counter + postfix; for example, "P" + 42 + "/A" gives
            // "P42/A". Setting the text box fires its TextChanged handler, which re-evaluates
            // Send.
            var result = prefix + number + postfix;

            tbReceiptNumber.Text = result;
        }

        private decimal CalculateDan1(decimal amount)
        {
            // Besides returning the VAT, this records m_vat and the rate text for printing.
            // CalculateDan2 and CalculateDan3 do the same for their rates, and only the method for
            // the checked button writes them.
            if (!rbVatBase.Checked || !Preferences.IsVatPayer)
            {
                return decimal.Zero;
            }

            var result = amount - (amount/VAT1_COEFICIENT);
            m_vat = result;
            m_vatRate = "21";

            return result;
        }

        private decimal CalculateDan2(decimal amount)
        {
            if (!rbVatFirst.Checked || !Preferences.IsVatPayer)
            {
                return decimal.Zero;
            }

            var result = amount - (amount/VAT2_COEFICIENT);
            m_vat = result;
            m_vatRate = "15";

            return result;
        }

        private decimal CalculateDan3(decimal amount)
        {
            if (!rbVatSecond.Checked || !Preferences.IsVatPayer)
            {
                return decimal.Zero;
            }

            var result = amount - (amount/VAT3_COEFICIENT);
            m_vat = result;
            m_vatRate = "10";

            return result;
        }

        private decimal CalculateZaklDan1(decimal amount, decimal vat)
        {
            // Base is gross minus the VAT just computed. It is zero under exactly the same
            // conditions as the matching CalculateDan method, and the other two base methods
            // follow the same rule.
            if (!rbVatBase.Checked || !Preferences.IsVatPayer)
            {
                return decimal.Zero;
            }

            return amount - vat;
        }

        private decimal CalculateZaklDan2(decimal amount, decimal vat)
        {
            if (!rbVatFirst.Checked || !Preferences.IsVatPayer)
            {
                return decimal.Zero;
            }

            return amount - vat;
        }

        private decimal CalculateZaklDan3(decimal amount, decimal vat)
        {
            if (!rbVatSecond.Checked || !Preferences.IsVatPayer)
            {
                return decimal.Zero;
            }

            return amount - vat;
        }

        private void CreateNewRevenue()
        {
            // Clearing m_request forces the next Send or Print to build a new request. Clearing
            // tbAmount disables Send through its TextChanged handler.
            m_request = null;
            m_vat = decimal.Zero;
            m_vatRate = "0";
            tbAmount.Text = "";
            rbVatBase.Checked = (Preferences.VatRateIndex == 0);
            rbVatFirst.Checked = (1 == Preferences.VatRateIndex);
            rbVatSecond.Checked = (2 == Preferences.VatRateIndex);
            rbVatZero.Checked = (3 == Preferences.VatRateIndex);

            BuildReceiptNumber();
        }

        private void OpenPreferences()
        {
            // The form receives this control's own preferences instance. The view is refreshed
            // from it only when the dialog returns OK.
            var preferencesForm = new PreferencesForm
            {
                Preferences = Preferences,
                Font = Font
            };

            if (TopLevelControl != null)
            {
                // Matches the dialog size to the window hosting this control, when there is one.
                preferencesForm.Size = TopLevelControl.Size;
            }

            var dlgResult = preferencesForm.ShowDialog();

            if (DialogResult.OK == dlgResult)
            {
                UpdateViewData();
            }

            tbAmount.Focus();
        }

        private void PreferencesButtonEnter()
        {
            pbPreferencesBtn.Image = Resources.PreferencesOver;
        }

        private void PreferencesButtonLeave()
        {
            pbPreferencesBtn.Image = Resources.PreferencesNormal;
        }

        private void HelpButtonEnter()
        {
            pbHelpBtn.Image = Resources.HelpOver;
        }

        private void HelpButtonLeave()
        {
            pbHelpBtn.Image = Resources.HelpNormal;
        }

        private void AboutButtonEnter()
        {
            pbAboutBtn.Image = Resources.AboutOver;
        }

        private void AboutButtonLeave()
        {
            pbAboutBtn.Image = Resources.AboutNormal;
        }

        private static string GetActualPath()
        {
            // CodeBase is a file URI. UriBuilder.Path gives the escaped path, unescaping turns
            // sequences such as %20 back into spaces, and GetDirectoryName drops the assembly file
            // name.
            var filePath = Assembly.GetExecutingAssembly().CodeBase;
            var uriBuilder = new UriBuilder(filePath);
            var excutablePath = Uri.UnescapeDataString(uriBuilder.Path);
            return Path.GetDirectoryName(excutablePath);
        }

        private static string FileNameToSafeVersion(string fileName)
        {
            // Replaces each of these nine characters with '_'. They can reach file names because
            // the receipt number comes from editable text, the prefix and the postfix.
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
    }
}
