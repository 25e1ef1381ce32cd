/*
 * Edits EET offline preferences in a modal dialog without touching the caller's object until the
 * user saves. The caller assigns Preferences, which copies the object into a temporary instance
 * and fills the controls from it. From then on each control's event handler writes its value
 * straight into that temporary copy. Save validates the required fields, copies the temporary
 * values into the original object, persists them and closes with DialogResult.OK. Cancel closes
 * without copying. Every handler dereferences m_tempPreferences, so Preferences must be assigned
 * before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace WelreNex.EET.GuiSender
{
    public partial class PreferencesForm : Form
    {
        /// <summary>
        ///    Originál dat o předvolbách.
        ///    V dskutovaném stavu se data nemění, ale data jsou nejdříve kopírována do pomocných dat.
        ///    Do originálních dat se data přepisují pouze, pokud uživatel klikne na tlačítko Uložit.
        /// </summary>
        EetOfflinePreferences m_originalPreferences;

        /// <summary>
        ///    Pomocná data o předvolbách.
        ///    Tato data jsou vlivem dialogu měněna a vrácena originálním datům po kliknutí na tlačítko Uložit.
        /// </summary>
        EetOfflinePreferences m_tempPreferences;

        System.Windows.Forms.Label lbTimeout;
        System.Windows.Forms.TextBox tbTimeout;
        /// <summary>
        /// Set up in InitializeComponent to offer only existing fonts and to hide effects such as
        /// underline, so the chosen font is reduced to a face and a size.
        /// </summary>
        System.Windows.Forms.FontDialog fontDialog;
        private System.Windows.Forms.TableLayoutPanel tlpRegularRegime;
        private System.Windows.Forms.TableLayoutPanel tlpPrintPreferences;
        private System.Windows.Forms.Label lbPrintFont;
        private System.Windows.Forms.Label lbPrintWidth;
        private System.Windows.Forms.TextBox tbPrintWidth;
        private System.Windows.Forms.Button btnFont;
        private System.Windows.Forms.Label lbPrintPreferences;
        private System.Windows.Forms.Panel pnReceiptPath;
        private System.Windows.Forms.Button btnReceiptPath;
        private System.Windows.Forms.TextBox tbReceiptPath;
        private System.Windows.Forms.Panel pnCertificate;
        private System.Windows.Forms.Button btnLoadCertificate;
        private System.Windows.Forms.TextBox tbCertificate;
        private System.Windows.Forms.Label lbTaxIdCaption;
        private System.Windows.Forms.Label lbCashRegisterId;
        private System.Windows.Forms.Label lbBusinessPremisesId;
        private System.Windows.Forms.TextBox tbTaxId;
        private System.Windows.Forms.TextBox tbTaxId1;
        private System.Windows.Forms.TextBox tbCashRegisterId;
        private System.Windows.Forms.TextBox tbBusinessPremisesId;
        private System.Windows.Forms.CheckBox cxPlayground;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lbTaxId1;
        private System.Windows.Forms.Label lbTaxId;
        private System.Windows.Forms.Label lbIdentificationCaption;
        private System.Windows.Forms.Label lbReceiptCaption;
        private System.Windows.Forms.Panel pnReceiptNumber;
        private System.Windows.Forms.TableLayoutPanel tlpReceiptNumber;
        private System.Windows.Forms.Label lbReceiptNumberPrefix;
        private System.Windows.Forms.Label lbReceiptNumberPostfix;
        private System.Windows.Forms.TextBox tbReceiptNumberPostfix;
        private System.Windows.Forms.TextBox tbReceiptNumberPrefix;
        private System.Windows.Forms.Label lbReceiptNumberNumber;
        private System.Windows.Forms.TextBox tbReceiptNumberNumber;
        private System.Windows.Forms.TextBox tbReceiptNumberSample;
        private System.Windows.Forms.Label lbReceiptNumberSample;
        private System.Windows.Forms.Label lbCertificate;
        private System.Windows.Forms.Panel pnVat;
        private System.Windows.Forms.TableLayoutPanel tlpVat;
        private System.Windows.Forms.RadioButton rbVatBase;
        private System.Windows.Forms.RadioButton rbVatSecond;
        private System.Windows.Forms.RadioButton rbVatFirst;
        private System.Windows.Forms.RadioButton rbVatZero;
        private System.Windows.Forms.CheckBox cxSaveReceipt;
        private System.Windows.Forms.CheckBox cxCheckMode;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.TableLayoutPanel tlpEetPreferences;
        private System.Windows.Forms.TabControl tcPreferences;
        private System.Windows.Forms.TabPage tpEetPreferences;
        private System.Windows.Forms.TabPage tpReceiptPreferences;
        private System.Windows.Forms.TableLayoutPanel tlpReceiptPreferences;
        private System.Windows.Forms.CheckBox cxIsPrintPreview;
        private System.Windows.Forms.CheckBox cxIsVatPayer;
        private System.Windows.Forms.Label lbItemName;
        private System.Windows.Forms.TextBox tbItemName;
        private System.Windows.Forms.Label lbVatRate;

        /// <summary>
        /// Only builds the controls; the form holds no preference data until the Preferences setter
        /// runs.
        /// </summary>
        public PreferencesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  Originální data o preferencích.
        /// </summary>
        internal EetOfflinePreferences Preferences
        {
            set
            {
                // The reference is kept so btnSave_Click can copy the edited values back into the
                // very object the caller passed in.
                m_originalPreferences = value;
                // All edits go to this copy, so closing with Cancel leaves the caller's object as
                // it was.
                m_tempPreferences = m_originalPreferences.Copy();
                UpdateViewData();
            }
        }

        /// <summary>
        ///   Persistuje předvolby při kliknutí na tlačítko Uložit.
        /// </summary>
        private void SavePreferences()
        {
            var persistor = new EetOfflinePreferencesPersistor();
            persistor.Save(m_tempPreferences);
        }

        /// <summary>
        ///    Aktualizuje pohled dat o předvolbách.
        /// </summary>
        private void UpdateViewData()
        {
            // Without this, setting prefix, number and postfix one by one would fire
            // tbReceiptNumber_TextChanged three times on half-filled boxes. The other TextChanged
            // handlers stay bound, but they only write back the value just loaded.
            UnbindEventHandlers();
            if (m_tempPreferences.RegularTimeout.HasValue)
            {
                // The stored timeout is in milliseconds and is shown in whole seconds: 30000
                // becomes "30". With no value the box keeps whatever text it already had.
                tbTimeout.Text = (m_tempPreferences.RegularTimeout / 1000).ToString();
            }
            tbTaxId.Text = m_tempPreferences.TaxIdNumber;
            tbTaxId1.Text = m_tempPreferences.TaxIdNumberAppointingPayer;
            // An id of 0 is treated as not set and shown as an empty box, which
            // ValidateDataAndShowValidationErrors then reports as missing.
            tbBusinessPremisesId.Text = m_tempPreferences.BusinessPermisesId != 0 ? m_tempPreferences.BusinessPermisesId.ToString() : string.Empty;
            tbCashRegisterId.Text = m_tempPreferences.CashRegisterId;

            tbReceiptNumberNumber.Text = m_tempPreferences.ReceiptNumberNumber.ToString();
            tbReceiptNumberPrefix.Text = m_tempPreferences.ReceiptNumberPrefix;
            tbReceiptNumberPostfix.Text = m_tempPreferences.ReceiptNumberPostfix;
            // An index outside 0 to 3 checks no button here, so whichever button was already
            // checked (rbVatBase from the designer on first load) stays selected.
            switch (m_tempPreferences.VatRateIndex)
            {
                case 0: rbVatBase.Checked = true; break;
                case 1: rbVatFirst.Checked = true; break;
                case 2: rbVatSecond.Checked = true; break;
                case 3: rbVatZero.Checked = true; break;
            }

            // Setting Checked from code does not raise Click, so these assignments do not write
            // back into the preferences.
            cxPlayground.Checked = m_tempPreferences.IsPlayground;
            cxCheckMode.Checked = m_tempPreferences.IsCheckMode;

            if (!string.IsNullOrEmpty(m_tempPreferences.CertThumbprint))
            {
                // A thumbprint that is no longer found gives null, which UpdateCertificateInfo
                // ignores, so the certificate box keeps its earlier text.
                var crtCheckResult = WelreNex.Cert.CertFinder.FindByThumbprint(m_tempPreferences.CertThumbprint);
                UpdateCertificateInfo(crtCheckResult);
            }

            // Caption format is "Name; Size", e.g. a 10 pt Consolas font shows as "Consolas; 10".
            // btnFont_Click uses the same format.
            btnFont.Text = string.Format("{0}; {1}", m_tempPreferences.PrintFont.Name, m_tempPreferences.PrintFont.Size);
            tbPrintWidth.Text = m_tempPreferences.PrintWidth.ToString();
            cxIsPrintPreview.Checked = m_tempPreferences.IsPrintPreview;

            cxSaveReceipt.Checked = m_tempPreferences.IsSaveReceipt;
            tbReceiptPath.Text = m_tempPreferences.SaveReceiptPath;

            // The receipt folder controls are usable only while receipts are to be saved.
            // cxSaveReceipt_Click keeps them in step afterwards.
            tbReceiptPath.Enabled = cxSaveReceipt.Checked;
            btnReceiptPath.Enabled = cxSaveReceipt.Checked;
            // The VAT rate buttons are enabled only for a VAT payer. The stored rate index is kept
            // even while they are disabled.
            var enabled = m_tempPreferences.IsVatPayer;
            cxIsVatPayer.Checked = enabled;
            rbVatZero.Enabled = enabled;
            rbVatBase.Enabled = enabled;
            rbVatFirst.Enabled = enabled;
            rbVatSecond.Enabled = enabled;
            tbItemName.Text = m_tempPreferences.ItemName;

            BindEventHandlers();
        }

        private void UnbindEventHandlers()
        {
            // InitializeComponent already subscribes these handlers, so removing one subscription
            // here and adding one in BindEventHandlers keeps exactly one per box.
            tbReceiptNumberPrefix.TextChanged -= this.tbReceiptNumber_TextChanged;
            tbReceiptNumberPostfix.TextChanged -= this.tbReceiptNumber_TextChanged;
            tbReceiptNumberNumber.TextChanged -= this.tbReceiptNumber_TextChanged;
        }

        private void BindEventHandlers()
        {
            tbReceiptNumberPrefix.TextChanged += this.tbReceiptNumber_TextChanged;
            tbReceiptNumberPostfix.TextChanged += this.tbReceiptNumber_TextChanged;
            tbReceiptNumberNumber.TextChanged += this.tbReceiptNumber_TextChanged;
            // Runs the handler once by hand so the sample box shows the loaded receipt number and
            // the temporary copy matches the three boxes.
            tbReceiptNumber_TextChanged(this.tbReceiptNumberPostfix, EventArgs.Empty);
        }

        /// <summary>
        ///    Aktualizuje stav certifikátu.
        /// </summary>
        /// <param name="certificate"></param>
        private void UpdateCertificateInfo(System.Security.Cryptography.X509Certificates.X509Certificate2 certificate)
        {
            // A null certificate, from a failed store lookup, leaves the display unchanged.
            if (certificate == null)
            {
                return;
            }
            var simpleName = certificate.GetNameInfo(System.Security.Cryptography.X509Certificates.X509NameType.SimpleName, false);
            // Shows the certificate's simple name followed by its thumbprint in parentheses.
            this.tbCertificate.Text = simpleName + " (" + certificate.Thumbprint + ")";
        }

        /// <summary>
        /// Collects every failed rule into one message, one line per rule, so the user sees all
        /// problems at once. Returns false when anything was collected.
        /// </summary>
        private bool ValidateDataAndShowValidationErrors()
        {
            bool isValid = true;

            var sb = new StringBuilder();
            // These three checks read the text boxes, not the temporary copy. An emptied business
            // premises box blocks saving even though the copy still holds the old id.
            if (string.IsNullOrEmpty(tbTaxId.Text))
            {
                sb.AppendLine("DIČ poplatníka musí být zadáno.");
            }
            if (string.IsNullOrEmpty(tbBusinessPremisesId.Text))
            {
                sb.AppendLine("ID provozovny musí být zadáno.");
            }
            if (string.IsNullOrEmpty(tbCashRegisterId.Text))
            {
                sb.AppendLine("ID pokladního zařízení musí být zadáno.");
            }
            // The certificate can only be set through btnLoadCertificate_Click or the loaded
            // preferences, so its check reads the temporary copy.
            if (string.IsNullOrEmpty(m_tempPreferences.CertThumbprint))
            {
                sb.AppendLine("Certifikát pro podpis EET tržby musí být zadán.");
            }
            var validationMessage = sb.ToString(); if (!string.IsNullOrEmpty(validationMessage))
            {
                System.Windows.Forms.MessageBox.Show(this, validationMessage, "Chyby validace zadaných dat", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                isValid = false;
            }

            return isValid;
        }

        private void btnLoadCertificate_Click(object sender, EventArgs e)
        {
            // Null means the user closed the store dialog without choosing a certificate. The
            // previous selection is then kept.
            var certificate = WelreNex.Cert.CertUi.SelectFromStore("Certifikát EET", "Vyberte certifikát, kterým budou podepisovány tržby posílané na EET.");
            if (certificate == null)
            {
                return;
            }

            UpdateCertificateInfo(certificate);

            // Uložíme Cert thumbprint nově vybraného certifikátu do vybraných předvoleb. 
            // Na (trvalý) disk je uloží až uživatel stiskne tlačítko uložit.
            m_tempPreferences.CertThumbprint = certificate.Thumbprint;
        }
        
        /// <summary>
        /// Shared by the prefix, number and postfix boxes. It rebuilds the sample from all three on
        /// every change, e.g. "P" + "15" + "/A" gives "P15/A".
        /// </summary>
        private void tbReceiptNumber_TextChanged(object sender, EventArgs e)
        {
            var prefix = tbReceiptNumberPrefix.Text;
            var postfix = tbReceiptNumberPostfix.Text;
            var number = tbReceiptNumberNumber.Text;

            m_tempPreferences.ReceiptNumberPrefix = prefix;
            int receiptNumberNumber;
            // Empty or too-large number text fails to parse and leaves the previous number stored,
            // while the sample still shows the raw text.
            if (int.TryParse(number, out receiptNumberNumber))
            {
                m_tempPreferences.ReceiptNumberNumber = receiptNumberNumber;
            }
            m_tempPreferences.ReceiptNumberPostfix = postfix;

            var newText = prefix + number + postfix;
            tbReceiptNumberSample.Text = newText;
        }

        private void tbReceiptNumberNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digit keys and Backspace reach the box. Any other typed character is marked
            // handled and discarded.
            if (!Char.IsDigit(e.KeyChar) && !e.KeyChar.Equals((char)Keys.Back))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by all four rate buttons. It reads which one is checked rather than the sender.
        /// Indexes match the switch in UpdateViewData: base 0, first reduced 1, second reduced 2,
        /// zero 3.
        /// </summary>
        private void radioButtonVatRate_Click(object sender, EventArgs e)
        {
            int index;
            if (this.rbVatBase.Checked)
            {
                index = 0;
            }
            else if (this.rbVatFirst.Checked)
            {
                index = 1;
            }
            else if (this.rbVatSecond.Checked)
            {
                index = 2;
            }
            else
            {
                // The only remaining button is rbVatZero, so no separate check is made.
                index = 3;
            }
            m_tempPreferences.VatRateIndex = index;
        }

        private void tbTaxId_TextChanged(object sender, EventArgs e)
        {
            m_tempPreferences.TaxIdNumber = tbTaxId.Text;
        }

        private void tbTaxId1_TextChanged(object sender, EventArgs e)
        {
            m_tempPreferences.TaxIdNumberAppointingPayer = tbTaxId1.Text;
        }

        private void tbBusinessPremisesId_TextChanged(object sender, EventArgs e)
        {
            int businessPremisesId;
            // An empty box is ignored and the previously stored id is kept. This also covers the
            // empty text set by UpdateViewData for an id of 0.
            if (string.IsNullOrEmpty(tbBusinessPremisesId.Text))
            {
                return;
            }

            businessPremisesId = int.Parse(tbBusinessPremisesId.Text);
            m_tempPreferences.BusinessPermisesId = businessPremisesId;
        }

        private void tbCashRegisterId_TextChanged(object sender, EventArgs e)
        {
            m_tempPreferences.CashRegisterId = tbCashRegisterId.Text;
        }

        private void cxPlayground_Click(object sender, EventArgs e)
        {
            // Click fires after the box has toggled its own state, so Checked already holds the
            // new value. The same holds for the other checkbox Click handlers below.
            m_tempPreferences.IsPlayground = cxPlayground.Checked;
        }

        private void cxCheckMode_Click(object sender, EventArgs e)
        {
            m_tempPreferences.IsCheckMode = cxCheckMode.Checked;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (!ValidateDataAndShowValidationErrors())
            {
                // The focus goes to the first field of the first tab whichever rule failed.
                tbTaxId.Focus();
                return;
            }

            // The caller's object is updated in memory first. SavePreferences then writes the
            // temporary copy, which holds the same values.
            m_tempPreferences.CopyTo(m_originalPreferences);
            SavePreferences();
            // Setting DialogResult closes the modal dialog and returns OK to ShowDialog.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Nothing is copied to the original preferences, so every edit made in the dialog is
            // dropped.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        /// <summary>
        /// The designer limits this box to two characters, so typed timeouts range from 0 to 99
        /// seconds.
        /// </summary>
        private void tbTimeout_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !e.KeyChar.Equals((char)Keys.Back))
            {
                e.Handled = true;
            }
        }

        private void tbBusinessPremisesId_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !e.KeyChar.Equals((char)Keys.Back))
            {
                e.Handled = true;
            }
        }
        
        private void btnFont_Click(object sender, EventArgs e)
        {
            // The dialog opens on the current print font. Cancelling it leaves both the preference
            // and the button caption unchanged.
            fontDialog.Font = m_tempPreferences.PrintFont;
            var result = fontDialog.ShowDialog(this);
            if (result != DialogResult.OK)
            {
                return;
            }
            m_tempPreferences.PrintFont = fontDialog.Font;
            btnFont.Text = string.Format("{0}; {1}", m_tempPreferences.PrintFont.Name, m_tempPreferences.PrintFont.Size);
        }

        private void PreferencesForm_SizeChanged(object sender, EventArgs e)
        {
        }

        private void tbPrintWidth_TextChanged(object sender, EventArgs e)
        {
            // An empty box is ignored, so the last parsed width stays stored while the user
            // retypes.
            if (string.IsNullOrEmpty(tbPrintWidth.Text))
            {
                return;
            }

            var printWidth = int.Parse(tbPrintWidth.Text);
            m_tempPreferences.PrintWidth = printWidth;
        }

        private void tbPrintWidth_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && !e.KeyChar.Equals((char)Keys.Back))
            {
                e.Handled = true;
            }
        }


        private void tbTimeout_TextChanged(object sender, EventArgs e)
        {
            // Clearing the box removes the timeout. The following TryParse then fails on the empty
            // text, so null is what remains.
            if (string.IsNullOrEmpty(tbTimeout.Text))
            {
                m_tempPreferences.RegularTimeout = null;
            }

            int timeout;
            if (int.TryParse(this.tbTimeout.Text, out timeout))
            {
                // Seconds are stored as milliseconds: "12" is stored as 12000, the inverse of the
                // display conversion in UpdateViewData.
                m_tempPreferences.RegularTimeout = timeout * 1000;
            }
        }

        private void cxSaveReceipt_Click(object sender, EventArgs e)
        {
            m_tempPreferences.IsSaveReceipt = cxSaveReceipt.Checked;
            // Keeps the folder controls usable only while saving is on. The stored path itself is
            // kept when saving is turned off.
            tbReceiptPath.Enabled = cxSaveReceipt.Checked;
            btnReceiptPath.Enabled = cxSaveReceipt.Checked;
        }

        private void cxIsPrintPreview_Click(object sender, EventArgs e)
        {
            m_tempPreferences.IsPrintPreview = cxIsPrintPreview.Checked;
        }

        private void cxIsVatPayer_Click(object sender, EventArgs e)
        {
           // Toggles the payer flag and the usability of the four rate buttons together, matching
           // the state UpdateViewData sets on load.
           var enabled = cxIsVatPayer.Checked;
           m_tempPreferences.IsVatPayer = enabled;
           rbVatZero.Enabled = enabled;
           rbVatBase.Enabled = enabled;
           rbVatFirst.Enabled = enabled;
           rbVatSecond.Enabled = enabled;
        }

        private void tbReceiptPath_TextChanged(object sender, EventArgs e)
        {
            // The path box is read-only, so this runs only when UpdateViewData or
            // btnReceiptPath_Click sets its text.
            m_tempPreferences.SaveReceiptPath = tbReceiptPath.Text;
        }

        private void btnReceiptPath_Click(object sender, EventArgs e)
        {
            // Only an OK result changes the path. Setting the text then reaches the preferences
            // through tbReceiptPath_TextChanged.
            var dialogResult = folderBrowserDialog.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                tbReceiptPath.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void PreferencesForm_Resize(object sender, EventArgs e)
        {
            // A width of 0 occurs while the form is closing, where a computed tab size would be
            // meaningless.
            if (tcPreferences.Width == 0)
            {
                // Form je zaviraný, takže nemá smysl si s mezera hrát.
                return;
            }
            // Splits the tab strip between the two tabs: a tab control 420 px wide gives each tab
            // 420 / 2 - 2 = 208 px, with a fixed height of 36.
            tcPreferences.ItemSize = new System.Drawing.Size(tcPreferences.Width / 2 - 2, 36);
        }

        private void tbItemName_TextChanged(object sender, EventArgs e)
        {
            m_tempPreferences.ItemName = this.tbItemName.Text;
        }
    }
}
