namespace WelreNex.EET.GuiSender
{
    partial class PreferencesForm
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lbTimeout = new System.Windows.Forms.Label();
            this.tbTimeout = new System.Windows.Forms.TextBox();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.tlpRegularRegime = new System.Windows.Forms.TableLayoutPanel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.pnReceiptNumber = new System.Windows.Forms.Panel();
            this.pnVat = new System.Windows.Forms.Panel();
            this.cxCheckMode = new System.Windows.Forms.CheckBox();
            this.tlpPrintPreferences = new System.Windows.Forms.TableLayoutPanel();
            this.lbPrintFont = new System.Windows.Forms.Label();
            this.lbPrintWidth = new System.Windows.Forms.Label();
            this.tbPrintWidth = new System.Windows.Forms.TextBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.lbPrintPreferences = new System.Windows.Forms.Label();
            this.pnReceiptPath = new System.Windows.Forms.Panel();
            this.btnReceiptPath = new System.Windows.Forms.Button();
            this.tbReceiptPath = new System.Windows.Forms.TextBox();
            this.pnCertificate = new System.Windows.Forms.Panel();
            this.btnLoadCertificate = new System.Windows.Forms.Button();
            this.tbCertificate = new System.Windows.Forms.TextBox();
            this.lbTaxIdCaption = new System.Windows.Forms.Label();
            this.lbCashRegisterId = new System.Windows.Forms.Label();
            this.lbBusinessPremisesId = new System.Windows.Forms.Label();
            this.tbTaxId = new System.Windows.Forms.TextBox();
            this.tbTaxId1 = new System.Windows.Forms.TextBox();
            this.tbCashRegisterId = new System.Windows.Forms.TextBox();
            this.tbBusinessPremisesId = new System.Windows.Forms.TextBox();
            this.cxPlayground = new System.Windows.Forms.CheckBox();
            this.lbTaxId1 = new System.Windows.Forms.Label();
            this.lbTaxId = new System.Windows.Forms.Label();
            this.lbIdentificationCaption = new System.Windows.Forms.Label();
            this.lbReceiptCaption = new System.Windows.Forms.Label();
            this.tlpReceiptNumber = new System.Windows.Forms.TableLayoutPanel();
            this.lbReceiptNumberPrefix = new System.Windows.Forms.Label();
            this.lbReceiptNumberPostfix = new System.Windows.Forms.Label();
            this.tbReceiptNumberPostfix = new System.Windows.Forms.TextBox();
            this.tbReceiptNumberPrefix = new System.Windows.Forms.TextBox();
            this.lbReceiptNumberNumber = new System.Windows.Forms.Label();
            this.tbReceiptNumberNumber = new System.Windows.Forms.TextBox();
            this.tbReceiptNumberSample = new System.Windows.Forms.TextBox();
            this.lbReceiptNumberSample = new System.Windows.Forms.Label();
            this.lbCertificate = new System.Windows.Forms.Label();
            this.tlpVat = new System.Windows.Forms.TableLayoutPanel();
            this.rbVatBase = new System.Windows.Forms.RadioButton();
            this.rbVatSecond = new System.Windows.Forms.RadioButton();
            this.rbVatFirst = new System.Windows.Forms.RadioButton();
            this.rbVatZero = new System.Windows.Forms.RadioButton();
            this.cxSaveReceipt = new System.Windows.Forms.CheckBox();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.tcPreferences = new System.Windows.Forms.TabControl();
            this.tpEetPreferences = new System.Windows.Forms.TabPage();
            this.tlpEetPreferences = new System.Windows.Forms.TableLayoutPanel();
            this.tpReceiptPreferences = new System.Windows.Forms.TabPage();
            this.tlpReceiptPreferences = new System.Windows.Forms.TableLayoutPanel();
            this.cxIsPrintPreview = new System.Windows.Forms.CheckBox();
            this.cxIsVatPayer = new System.Windows.Forms.CheckBox();
            this.tbItemName = new System.Windows.Forms.TextBox();
            this.lbVatRate = new System.Windows.Forms.Label();
            this.lbItemName = new System.Windows.Forms.Label();
            this.tlpRegularRegime.SuspendLayout();
            this.tlpPrintPreferences.SuspendLayout();
            this.pnReceiptPath.SuspendLayout();
            this.pnCertificate.SuspendLayout();
            this.tlpReceiptNumber.SuspendLayout();
            this.tlpVat.SuspendLayout();
            this.tcPreferences.SuspendLayout();
            this.tpEetPreferences.SuspendLayout();
            this.tlpEetPreferences.SuspendLayout();
            this.tpReceiptPreferences.SuspendLayout();
            this.tlpReceiptPreferences.SuspendLayout();
            this.SuspendLayout();
            // 
            // lbTimeout
            // 
            this.lbTimeout.AutoSize = true;
            this.tlpEetPreferences.SetColumnSpan(this.lbTimeout, 2);
            this.lbTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTimeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTimeout.Location = new System.Drawing.Point(2, 189);
            this.lbTimeout.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbTimeout.Name = "lbTimeout";
            this.lbTimeout.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbTimeout.Size = new System.Drawing.Size(402, 21);
            this.lbTimeout.TabIndex = 12;
            this.lbTimeout.Text = "DOBA MEZNÍ ODEZVY PRO PŘIDĚLENÍ FIK  (s)";
            // 
            // tbTimeout
            // 
            this.tlpEetPreferences.SetColumnSpan(this.tbTimeout, 2);
            this.tbTimeout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTimeout.Location = new System.Drawing.Point(3, 215);
            this.tbTimeout.MaxLength = 2;
            this.tbTimeout.Name = "tbTimeout";
            this.tbTimeout.Size = new System.Drawing.Size(400, 20);
            this.tbTimeout.TabIndex = 13;
            this.tbTimeout.TextChanged += new System.EventHandler(this.tbTimeout_TextChanged);
            this.tbTimeout.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbTimeout_KeyPress);
            // 
            // fontDialog
            // 
            this.fontDialog.AllowVerticalFonts = false;
            this.fontDialog.FontMustExist = true;
            this.fontDialog.ShowEffects = false;
            // 
            // tlpRegularRegime
            // 
            this.tlpRegularRegime.ColumnCount = 2;
            this.tlpRegularRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRegularRegime.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpRegularRegime.Controls.Add(this.btnCancel, 1, 21);
            this.tlpRegularRegime.Controls.Add(this.btnSave, 0, 21);
            this.tlpRegularRegime.Controls.Add(this.pnReceiptNumber, 0, 7);
            this.tlpRegularRegime.Controls.Add(this.pnVat, 0, 13);
            this.tlpRegularRegime.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tlpRegularRegime.Location = new System.Drawing.Point(0, 523);
            this.tlpRegularRegime.Name = "tlpRegularRegime";
            this.tlpRegularRegime.RowCount = 24;
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpRegularRegime.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpRegularRegime.Size = new System.Drawing.Size(420, 46);
            this.tlpRegularRegime.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnCancel.Location = new System.Drawing.Point(212, 14);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(2, 10, 5, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(203, 26);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "&Storno";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSave
            // 
            this.btnSave.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSave.Location = new System.Drawing.Point(5, 14);
            this.btnSave.Margin = new System.Windows.Forms.Padding(5, 10, 2, 10);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(203, 26);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "&Uložit";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // pnReceiptNumber
            // 
            this.pnReceiptNumber.AutoSize = true;
            this.tlpRegularRegime.SetColumnSpan(this.pnReceiptNumber, 2);
            this.pnReceiptNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReceiptNumber.Location = new System.Drawing.Point(0, 0);
            this.pnReceiptNumber.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.pnReceiptNumber.Name = "pnReceiptNumber";
            this.pnReceiptNumber.Size = new System.Drawing.Size(420, 1);
            this.pnReceiptNumber.TabIndex = 11;
            // 
            // pnVat
            // 
            this.pnVat.AutoSize = true;
            this.tlpRegularRegime.SetColumnSpan(this.pnVat, 2);
            this.pnVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnVat.Location = new System.Drawing.Point(2, 2);
            this.pnVat.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnVat.Name = "pnVat";
            this.pnVat.Size = new System.Drawing.Size(416, 1);
            this.pnVat.TabIndex = 16;
            // 
            // cxCheckMode
            // 
            this.cxCheckMode.AutoSize = true;
            this.cxCheckMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cxCheckMode.Location = new System.Drawing.Point(2, 240);
            this.cxCheckMode.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cxCheckMode.Name = "cxCheckMode";
            this.cxCheckMode.Padding = new System.Windows.Forms.Padding(1, 8, 1, 8);
            this.cxCheckMode.Size = new System.Drawing.Size(199, 33);
            this.cxCheckMode.TabIndex = 14;
            this.cxCheckMode.Text = "OVĚŘOVACÍ MÓD";
            this.cxCheckMode.UseVisualStyleBackColor = true;
            this.cxCheckMode.Click += new System.EventHandler(this.cxCheckMode_Click);
            // 
            // tlpPrintPreferences
            // 
            this.tlpPrintPreferences.AutoSize = true;
            this.tlpPrintPreferences.ColumnCount = 2;
            this.tlpReceiptPreferences.SetColumnSpan(this.tlpPrintPreferences, 2);
            this.tlpPrintPreferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 66.66445F));
            this.tlpPrintPreferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33555F));
            this.tlpPrintPreferences.Controls.Add(this.lbPrintFont, 0, 0);
            this.tlpPrintPreferences.Controls.Add(this.lbPrintWidth, 1, 0);
            this.tlpPrintPreferences.Controls.Add(this.tbPrintWidth, 1, 1);
            this.tlpPrintPreferences.Controls.Add(this.btnFont, 0, 1);
            this.tlpPrintPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpPrintPreferences.Location = new System.Drawing.Point(0, 295);
            this.tlpPrintPreferences.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlpPrintPreferences.Name = "tlpPrintPreferences";
            this.tlpPrintPreferences.RowCount = 2;
            this.tlpPrintPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrintPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpPrintPreferences.Size = new System.Drawing.Size(406, 41);
            this.tlpPrintPreferences.TabIndex = 12;
            // 
            // lbPrintFont
            // 
            this.lbPrintFont.AutoSize = true;
            this.lbPrintFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPrintFont.Location = new System.Drawing.Point(2, 2);
            this.lbPrintFont.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbPrintFont.Name = "lbPrintFont";
            this.lbPrintFont.Size = new System.Drawing.Size(266, 13);
            this.lbPrintFont.TabIndex = 0;
            this.lbPrintFont.Text = "FONT";
            this.lbPrintFont.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbPrintWidth
            // 
            this.lbPrintWidth.AutoSize = true;
            this.lbPrintWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPrintWidth.Location = new System.Drawing.Point(272, 2);
            this.lbPrintWidth.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbPrintWidth.Name = "lbPrintWidth";
            this.lbPrintWidth.Size = new System.Drawing.Size(132, 13);
            this.lbPrintWidth.TabIndex = 2;
            this.lbPrintWidth.Text = "ZNAKŮ NA ŘÁDEK";
            this.lbPrintWidth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbPrintWidth
            // 
            this.tbPrintWidth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPrintWidth.Location = new System.Drawing.Point(272, 19);
            this.tbPrintWidth.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbPrintWidth.Name = "tbPrintWidth";
            this.tbPrintWidth.Size = new System.Drawing.Size(132, 20);
            this.tbPrintWidth.TabIndex = 3;
            this.tbPrintWidth.Text = "42";
            this.tbPrintWidth.TextChanged += new System.EventHandler(this.tbPrintWidth_TextChanged);
            this.tbPrintWidth.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbPrintWidth_KeyPress);
            // 
            // btnFont
            // 
            this.btnFont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFont.Location = new System.Drawing.Point(2, 19);
            this.btnFont.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(266, 20);
            this.btnFont.TabIndex = 1;
            this.btnFont.Text = "button1";
            this.btnFont.UseVisualStyleBackColor = true;
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // lbPrintPreferences
            // 
            this.lbPrintPreferences.AutoSize = true;
            this.lbPrintPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbPrintPreferences.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbPrintPreferences.Location = new System.Drawing.Point(2, 272);
            this.lbPrintPreferences.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbPrintPreferences.Name = "lbPrintPreferences";
            this.lbPrintPreferences.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbPrintPreferences.Size = new System.Drawing.Size(199, 21);
            this.lbPrintPreferences.TabIndex = 11;
            this.lbPrintPreferences.Text = "NASTAVENÍ TISKU";
            // 
            // pnReceiptPath
            // 
            this.pnReceiptPath.AutoSize = true;
            this.tlpReceiptPreferences.SetColumnSpan(this.pnReceiptPath, 2);
            this.pnReceiptPath.Controls.Add(this.btnReceiptPath);
            this.pnReceiptPath.Controls.Add(this.tbReceiptPath);
            this.pnReceiptPath.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnReceiptPath.Location = new System.Drawing.Point(2, 136);
            this.pnReceiptPath.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnReceiptPath.Name = "pnReceiptPath";
            this.pnReceiptPath.Size = new System.Drawing.Size(402, 26);
            this.pnReceiptPath.TabIndex = 5;
            // 
            // btnReceiptPath
            // 
            this.btnReceiptPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReceiptPath.Location = new System.Drawing.Point(368, 1);
            this.btnReceiptPath.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnReceiptPath.Name = "btnReceiptPath";
            this.btnReceiptPath.Size = new System.Drawing.Size(30, 23);
            this.btnReceiptPath.TabIndex = 1;
            this.btnReceiptPath.Text = "...";
            this.btnReceiptPath.UseVisualStyleBackColor = true;
            this.btnReceiptPath.Click += new System.EventHandler(this.btnReceiptPath_Click);
            // 
            // tbReceiptPath
            // 
            this.tbReceiptPath.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbReceiptPath.Location = new System.Drawing.Point(0, 3);
            this.tbReceiptPath.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbReceiptPath.Name = "tbReceiptPath";
            this.tbReceiptPath.ReadOnly = true;
            this.tbReceiptPath.Size = new System.Drawing.Size(364, 20);
            this.tbReceiptPath.TabIndex = 0;
            this.tbReceiptPath.TabStop = false;
            this.tbReceiptPath.TextChanged += new System.EventHandler(this.tbReceiptPath_TextChanged);
            // 
            // pnCertificate
            // 
            this.pnCertificate.AutoSize = true;
            this.tlpEetPreferences.SetColumnSpan(this.pnCertificate, 2);
            this.pnCertificate.Controls.Add(this.btnLoadCertificate);
            this.pnCertificate.Controls.Add(this.tbCertificate);
            this.pnCertificate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnCertificate.Location = new System.Drawing.Point(2, 159);
            this.pnCertificate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.pnCertificate.Name = "pnCertificate";
            this.pnCertificate.Size = new System.Drawing.Size(402, 26);
            this.pnCertificate.TabIndex = 11;
            // 
            // btnLoadCertificate
            // 
            this.btnLoadCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadCertificate.Location = new System.Drawing.Point(324, 1);
            this.btnLoadCertificate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.btnLoadCertificate.Name = "btnLoadCertificate";
            this.btnLoadCertificate.Size = new System.Drawing.Size(75, 23);
            this.btnLoadCertificate.TabIndex = 1;
            this.btnLoadCertificate.Text = "&Načíst";
            this.btnLoadCertificate.UseVisualStyleBackColor = true;
            this.btnLoadCertificate.Click += new System.EventHandler(this.btnLoadCertificate_Click);
            // 
            // tbCertificate
            // 
            this.tbCertificate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCertificate.Location = new System.Drawing.Point(0, 3);
            this.tbCertificate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbCertificate.Name = "tbCertificate";
            this.tbCertificate.ReadOnly = true;
            this.tbCertificate.Size = new System.Drawing.Size(318, 20);
            this.tbCertificate.TabIndex = 0;
            this.tbCertificate.TabStop = false;
            // 
            // lbTaxIdCaption
            // 
            this.lbTaxIdCaption.AutoSize = true;
            this.lbTaxIdCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTaxIdCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTaxIdCaption.Location = new System.Drawing.Point(2, 2);
            this.lbTaxIdCaption.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbTaxIdCaption.Name = "lbTaxIdCaption";
            this.lbTaxIdCaption.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbTaxIdCaption.Size = new System.Drawing.Size(199, 21);
            this.lbTaxIdCaption.TabIndex = 0;
            this.lbTaxIdCaption.Text = "DIČ";
            // 
            // lbCashRegisterId
            // 
            this.lbCashRegisterId.AutoSize = true;
            this.lbCashRegisterId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCashRegisterId.Location = new System.Drawing.Point(2, 93);
            this.lbCashRegisterId.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbCashRegisterId.Name = "lbCashRegisterId";
            this.lbCashRegisterId.Size = new System.Drawing.Size(199, 13);
            this.lbCashRegisterId.TabIndex = 6;
            this.lbCashRegisterId.Text = "POKLADNÍHO ZAŘÍZENÍ *";
            this.lbCashRegisterId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbBusinessPremisesId
            // 
            this.lbBusinessPremisesId.AutoSize = true;
            this.lbBusinessPremisesId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbBusinessPremisesId.Location = new System.Drawing.Point(205, 93);
            this.lbBusinessPremisesId.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbBusinessPremisesId.Name = "lbBusinessPremisesId";
            this.lbBusinessPremisesId.Size = new System.Drawing.Size(199, 13);
            this.lbBusinessPremisesId.TabIndex = 8;
            this.lbBusinessPremisesId.Text = "PROVOZOVNY *";
            this.lbBusinessPremisesId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbTaxId
            // 
            this.tbTaxId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTaxId.Location = new System.Drawing.Point(2, 44);
            this.tbTaxId.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbTaxId.Name = "tbTaxId";
            this.tbTaxId.Size = new System.Drawing.Size(199, 20);
            this.tbTaxId.TabIndex = 2;
            this.tbTaxId.TextChanged += new System.EventHandler(this.tbTaxId_TextChanged);
            // 
            // tbTaxId1
            // 
            this.tbTaxId1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbTaxId1.Location = new System.Drawing.Point(205, 44);
            this.tbTaxId1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbTaxId1.Name = "tbTaxId1";
            this.tbTaxId1.Size = new System.Drawing.Size(199, 20);
            this.tbTaxId1.TabIndex = 4;
            this.tbTaxId1.TextChanged += new System.EventHandler(this.tbTaxId1_TextChanged);
            // 
            // tbCashRegisterId
            // 
            this.tbCashRegisterId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbCashRegisterId.Location = new System.Drawing.Point(2, 110);
            this.tbCashRegisterId.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbCashRegisterId.Name = "tbCashRegisterId";
            this.tbCashRegisterId.Size = new System.Drawing.Size(199, 20);
            this.tbCashRegisterId.TabIndex = 7;
            this.tbCashRegisterId.TextChanged += new System.EventHandler(this.tbCashRegisterId_TextChanged);
            // 
            // tbBusinessPremisesId
            // 
            this.tbBusinessPremisesId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBusinessPremisesId.Location = new System.Drawing.Point(205, 110);
            this.tbBusinessPremisesId.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbBusinessPremisesId.Name = "tbBusinessPremisesId";
            this.tbBusinessPremisesId.Size = new System.Drawing.Size(199, 20);
            this.tbBusinessPremisesId.TabIndex = 9;
            this.tbBusinessPremisesId.TextChanged += new System.EventHandler(this.tbBusinessPremisesId_TextChanged);
            this.tbBusinessPremisesId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbBusinessPremisesId_KeyPress);
            // 
            // cxPlayground
            // 
            this.cxPlayground.AutoSize = true;
            this.cxPlayground.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cxPlayground.Location = new System.Drawing.Point(205, 240);
            this.cxPlayground.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.cxPlayground.Name = "cxPlayground";
            this.cxPlayground.Padding = new System.Windows.Forms.Padding(1, 8, 1, 8);
            this.cxPlayground.Size = new System.Drawing.Size(199, 33);
            this.cxPlayground.TabIndex = 15;
            this.cxPlayground.Text = "PLAYGROUND";
            this.cxPlayground.UseVisualStyleBackColor = true;
            this.cxPlayground.Click += new System.EventHandler(this.cxPlayground_Click);
            // 
            // lbTaxId1
            // 
            this.lbTaxId1.AutoSize = true;
            this.lbTaxId1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTaxId1.Location = new System.Drawing.Point(205, 27);
            this.lbTaxId1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbTaxId1.Name = "lbTaxId1";
            this.lbTaxId1.Size = new System.Drawing.Size(199, 13);
            this.lbTaxId1.TabIndex = 3;
            this.lbTaxId1.Text = "POVĚŘUJÍCÍHO POPLATNÍKA";
            this.lbTaxId1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbTaxId
            // 
            this.lbTaxId.AutoSize = true;
            this.lbTaxId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTaxId.Location = new System.Drawing.Point(2, 27);
            this.lbTaxId.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbTaxId.Name = "lbTaxId";
            this.lbTaxId.Size = new System.Drawing.Size(199, 13);
            this.lbTaxId.TabIndex = 1;
            this.lbTaxId.Text = "POPLATNÍKA *";
            this.lbTaxId.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbIdentificationCaption
            // 
            this.lbIdentificationCaption.AutoSize = true;
            this.lbIdentificationCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbIdentificationCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbIdentificationCaption.Location = new System.Drawing.Point(2, 68);
            this.lbIdentificationCaption.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbIdentificationCaption.Name = "lbIdentificationCaption";
            this.lbIdentificationCaption.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbIdentificationCaption.Size = new System.Drawing.Size(199, 21);
            this.lbIdentificationCaption.TabIndex = 5;
            this.lbIdentificationCaption.Text = "IDENTIFIKACE";
            // 
            // lbReceiptCaption
            // 
            this.lbReceiptCaption.AutoSize = true;
            this.lbReceiptCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbReceiptCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbReceiptCaption.Location = new System.Drawing.Point(2, 2);
            this.lbReceiptCaption.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbReceiptCaption.Name = "lbReceiptCaption";
            this.lbReceiptCaption.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbReceiptCaption.Size = new System.Drawing.Size(199, 21);
            this.lbReceiptCaption.TabIndex = 0;
            this.lbReceiptCaption.Text = "ÚČTENKA";
            // 
            // tlpReceiptNumber
            // 
            this.tlpReceiptNumber.AutoSize = true;
            this.tlpReceiptNumber.ColumnCount = 3;
            this.tlpReceiptPreferences.SetColumnSpan(this.tlpReceiptNumber, 2);
            this.tlpReceiptNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpReceiptNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tlpReceiptNumber.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlpReceiptNumber.Controls.Add(this.lbReceiptNumberPrefix, 0, 0);
            this.tlpReceiptNumber.Controls.Add(this.lbReceiptNumberPostfix, 2, 0);
            this.tlpReceiptNumber.Controls.Add(this.tbReceiptNumberPostfix, 2, 1);
            this.tlpReceiptNumber.Controls.Add(this.tbReceiptNumberPrefix, 0, 1);
            this.tlpReceiptNumber.Controls.Add(this.lbReceiptNumberNumber, 1, 0);
            this.tlpReceiptNumber.Controls.Add(this.tbReceiptNumberNumber, 1, 1);
            this.tlpReceiptNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReceiptNumber.Location = new System.Drawing.Point(0, 25);
            this.tlpReceiptNumber.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlpReceiptNumber.Name = "tlpReceiptNumber";
            this.tlpReceiptNumber.RowCount = 2;
            this.tlpReceiptNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptNumber.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptNumber.Size = new System.Drawing.Size(406, 41);
            this.tlpReceiptNumber.TabIndex = 1;
            // 
            // lbReceiptNumberPrefix
            // 
            this.lbReceiptNumberPrefix.AutoSize = true;
            this.lbReceiptNumberPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbReceiptNumberPrefix.Location = new System.Drawing.Point(2, 2);
            this.lbReceiptNumberPrefix.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbReceiptNumberPrefix.Name = "lbReceiptNumberPrefix";
            this.lbReceiptNumberPrefix.Size = new System.Drawing.Size(131, 13);
            this.lbReceiptNumberPrefix.TabIndex = 3;
            this.lbReceiptNumberPrefix.Text = "PREFIX";
            this.lbReceiptNumberPrefix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbReceiptNumberPostfix
            // 
            this.lbReceiptNumberPostfix.AutoSize = true;
            this.lbReceiptNumberPostfix.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbReceiptNumberPostfix.Location = new System.Drawing.Point(272, 2);
            this.lbReceiptNumberPostfix.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbReceiptNumberPostfix.Name = "lbReceiptNumberPostfix";
            this.lbReceiptNumberPostfix.Size = new System.Drawing.Size(132, 13);
            this.lbReceiptNumberPostfix.TabIndex = 4;
            this.lbReceiptNumberPostfix.Text = "POSTFIX";
            this.lbReceiptNumberPostfix.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbReceiptNumberPostfix
            // 
            this.tbReceiptNumberPostfix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReceiptNumberPostfix.Location = new System.Drawing.Point(272, 19);
            this.tbReceiptNumberPostfix.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbReceiptNumberPostfix.Name = "tbReceiptNumberPostfix";
            this.tbReceiptNumberPostfix.Size = new System.Drawing.Size(132, 20);
            this.tbReceiptNumberPostfix.TabIndex = 5;
            this.tbReceiptNumberPostfix.TextChanged += new System.EventHandler(this.tbReceiptNumber_TextChanged);
            // 
            // tbReceiptNumberPrefix
            // 
            this.tbReceiptNumberPrefix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReceiptNumberPrefix.Location = new System.Drawing.Point(2, 19);
            this.tbReceiptNumberPrefix.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbReceiptNumberPrefix.Name = "tbReceiptNumberPrefix";
            this.tbReceiptNumberPrefix.Size = new System.Drawing.Size(131, 20);
            this.tbReceiptNumberPrefix.TabIndex = 1;
            this.tbReceiptNumberPrefix.TextChanged += new System.EventHandler(this.tbReceiptNumber_TextChanged);
            // 
            // lbReceiptNumberNumber
            // 
            this.lbReceiptNumberNumber.AutoSize = true;
            this.lbReceiptNumberNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbReceiptNumberNumber.Location = new System.Drawing.Point(137, 2);
            this.lbReceiptNumberNumber.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbReceiptNumberNumber.Name = "lbReceiptNumberNumber";
            this.lbReceiptNumberNumber.Size = new System.Drawing.Size(131, 13);
            this.lbReceiptNumberNumber.TabIndex = 2;
            this.lbReceiptNumberNumber.Text = "ČÍSLO";
            this.lbReceiptNumberNumber.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbReceiptNumberNumber
            // 
            this.tbReceiptNumberNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReceiptNumberNumber.Location = new System.Drawing.Point(137, 19);
            this.tbReceiptNumberNumber.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbReceiptNumberNumber.Name = "tbReceiptNumberNumber";
            this.tbReceiptNumberNumber.Size = new System.Drawing.Size(131, 20);
            this.tbReceiptNumberNumber.TabIndex = 3;
            this.tbReceiptNumberNumber.TextChanged += new System.EventHandler(this.tbReceiptNumber_TextChanged);
            this.tbReceiptNumberNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbReceiptNumberNumber_KeyPress);
            // 
            // tbReceiptNumberSample
            // 
            this.tlpReceiptPreferences.SetColumnSpan(this.tbReceiptNumberSample, 2);
            this.tbReceiptNumberSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReceiptNumberSample.Location = new System.Drawing.Point(2, 85);
            this.tbReceiptNumberSample.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbReceiptNumberSample.Name = "tbReceiptNumberSample";
            this.tbReceiptNumberSample.ReadOnly = true;
            this.tbReceiptNumberSample.Size = new System.Drawing.Size(402, 20);
            this.tbReceiptNumberSample.TabIndex = 3;
            this.tbReceiptNumberSample.TabStop = false;
            // 
            // lbReceiptNumberSample
            // 
            this.lbReceiptNumberSample.AutoSize = true;
            this.lbReceiptNumberSample.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbReceiptNumberSample.Location = new System.Drawing.Point(2, 68);
            this.lbReceiptNumberSample.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbReceiptNumberSample.Name = "lbReceiptNumberSample";
            this.lbReceiptNumberSample.Size = new System.Drawing.Size(199, 13);
            this.lbReceiptNumberSample.TabIndex = 2;
            this.lbReceiptNumberSample.Text = "UKÁZKA";
            this.lbReceiptNumberSample.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCertificate
            // 
            this.lbCertificate.AutoSize = true;
            this.lbCertificate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbCertificate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbCertificate.Location = new System.Drawing.Point(2, 134);
            this.lbCertificate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbCertificate.Name = "lbCertificate";
            this.lbCertificate.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.lbCertificate.Size = new System.Drawing.Size(199, 21);
            this.lbCertificate.TabIndex = 10;
            this.lbCertificate.Text = "CERTIFIKÁT PRO EET *";
            // 
            // tlpVat
            // 
            this.tlpVat.AutoSize = true;
            this.tlpVat.ColumnCount = 4;
            this.tlpReceiptPreferences.SetColumnSpan(this.tlpVat, 2);
            this.tlpVat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpVat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpVat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpVat.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpVat.Controls.Add(this.rbVatBase, 0, 0);
            this.tlpVat.Controls.Add(this.rbVatSecond, 2, 0);
            this.tlpVat.Controls.Add(this.rbVatFirst, 1, 0);
            this.tlpVat.Controls.Add(this.rbVatZero, 3, 0);
            this.tlpVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tlpVat.Location = new System.Drawing.Point(0, 249);
            this.tlpVat.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.tlpVat.Name = "tlpVat";
            this.tlpVat.RowCount = 1;
            this.tlpVat.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVat.Size = new System.Drawing.Size(406, 21);
            this.tlpVat.TabIndex = 10;
            // 
            // rbVatBase
            // 
            this.rbVatBase.AutoSize = true;
            this.rbVatBase.Checked = true;
            this.rbVatBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbVatBase.Location = new System.Drawing.Point(2, 2);
            this.rbVatBase.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbVatBase.Name = "rbVatBase";
            this.rbVatBase.Size = new System.Drawing.Size(97, 17);
            this.rbVatBase.TabIndex = 0;
            this.rbVatBase.TabStop = true;
            this.rbVatBase.Text = "základní";
            this.rbVatBase.UseVisualStyleBackColor = true;
            this.rbVatBase.Click += new System.EventHandler(this.radioButtonVatRate_Click);
            // 
            // rbVatSecond
            // 
            this.rbVatSecond.AutoSize = true;
            this.rbVatSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbVatSecond.Location = new System.Drawing.Point(204, 2);
            this.rbVatSecond.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbVatSecond.Name = "rbVatSecond";
            this.rbVatSecond.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbVatSecond.Size = new System.Drawing.Size(97, 17);
            this.rbVatSecond.TabIndex = 2;
            this.rbVatSecond.Text = "2. snížená";
            this.rbVatSecond.UseVisualStyleBackColor = true;
            this.rbVatSecond.Click += new System.EventHandler(this.radioButtonVatRate_Click);
            // 
            // rbVatFirst
            // 
            this.rbVatFirst.AutoSize = true;
            this.rbVatFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbVatFirst.Location = new System.Drawing.Point(103, 2);
            this.rbVatFirst.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbVatFirst.Name = "rbVatFirst";
            this.rbVatFirst.Size = new System.Drawing.Size(97, 17);
            this.rbVatFirst.TabIndex = 1;
            this.rbVatFirst.Text = "snížená";
            this.rbVatFirst.UseVisualStyleBackColor = true;
            this.rbVatFirst.Click += new System.EventHandler(this.radioButtonVatRate_Click);
            // 
            // rbVatZero
            // 
            this.rbVatZero.AutoSize = true;
            this.rbVatZero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbVatZero.Location = new System.Drawing.Point(305, 2);
            this.rbVatZero.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.rbVatZero.Name = "rbVatZero";
            this.rbVatZero.Size = new System.Drawing.Size(99, 17);
            this.rbVatZero.TabIndex = 3;
            this.rbVatZero.Text = "nulová";
            this.rbVatZero.UseVisualStyleBackColor = true;
            this.rbVatZero.Click += new System.EventHandler(this.radioButtonVatRate_Click);
            // 
            // cxSaveReceipt
            // 
            this.cxSaveReceipt.AutoSize = true;
            this.cxSaveReceipt.Checked = true;
            this.cxSaveReceipt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cxSaveReceipt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cxSaveReceipt.Location = new System.Drawing.Point(3, 109);
            this.cxSaveReceipt.Margin = new System.Windows.Forms.Padding(3, 2, 2, 0);
            this.cxSaveReceipt.Name = "cxSaveReceipt";
            this.cxSaveReceipt.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.cxSaveReceipt.Size = new System.Drawing.Size(198, 25);
            this.cxSaveReceipt.TabIndex = 4;
            this.cxSaveReceipt.Text = "UKLÁDAT ÚČTENKY";
            this.cxSaveReceipt.UseVisualStyleBackColor = true;
            this.cxSaveReceipt.Click += new System.EventHandler(this.cxSaveReceipt_Click);
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Vyberte složku, kam se budou ukládat vytvoření účtenky";
            // 
            // tcPreferences
            // 
            this.tcPreferences.Controls.Add(this.tpEetPreferences);
            this.tcPreferences.Controls.Add(this.tpReceiptPreferences);
            this.tcPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcPreferences.ItemSize = new System.Drawing.Size(150, 36);
            this.tcPreferences.Location = new System.Drawing.Point(0, 0);
            this.tcPreferences.Name = "tcPreferences";
            this.tcPreferences.SelectedIndex = 0;
            this.tcPreferences.Size = new System.Drawing.Size(420, 523);
            this.tcPreferences.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tcPreferences.TabIndex = 0;
            // 
            // tpEetPreferences
            // 
            this.tpEetPreferences.Controls.Add(this.tlpEetPreferences);
            this.tpEetPreferences.Location = new System.Drawing.Point(4, 40);
            this.tpEetPreferences.Name = "tpEetPreferences";
            this.tpEetPreferences.Padding = new System.Windows.Forms.Padding(3);
            this.tpEetPreferences.Size = new System.Drawing.Size(412, 479);
            this.tpEetPreferences.TabIndex = 0;
            this.tpEetPreferences.Text = "Pokladní místo";
            this.tpEetPreferences.UseVisualStyleBackColor = true;
            // 
            // tlpEetPreferences
            // 
            this.tlpEetPreferences.ColumnCount = 2;
            this.tlpEetPreferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEetPreferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpEetPreferences.Controls.Add(this.cxCheckMode, 0, 10);
            this.tlpEetPreferences.Controls.Add(this.lbTaxIdCaption, 0, 0);
            this.tlpEetPreferences.Controls.Add(this.tbTimeout, 0, 9);
            this.tlpEetPreferences.Controls.Add(this.cxPlayground, 1, 10);
            this.tlpEetPreferences.Controls.Add(this.lbTaxId, 0, 1);
            this.tlpEetPreferences.Controls.Add(this.lbTimeout, 0, 8);
            this.tlpEetPreferences.Controls.Add(this.lbTaxId1, 1, 1);
            this.tlpEetPreferences.Controls.Add(this.tbTaxId, 0, 2);
            this.tlpEetPreferences.Controls.Add(this.tbTaxId1, 1, 2);
            this.tlpEetPreferences.Controls.Add(this.lbIdentificationCaption, 0, 3);
            this.tlpEetPreferences.Controls.Add(this.pnCertificate, 0, 7);
            this.tlpEetPreferences.Controls.Add(this.lbCashRegisterId, 0, 4);
            this.tlpEetPreferences.Controls.Add(this.tbCashRegisterId, 0, 5);
            this.tlpEetPreferences.Controls.Add(this.lbBusinessPremisesId, 1, 4);
            this.tlpEetPreferences.Controls.Add(this.tbBusinessPremisesId, 1, 5);
            this.tlpEetPreferences.Controls.Add(this.lbCertificate, 0, 6);
            this.tlpEetPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpEetPreferences.Location = new System.Drawing.Point(3, 3);
            this.tlpEetPreferences.Name = "tlpEetPreferences";
            this.tlpEetPreferences.RowCount = 12;
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpEetPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tlpEetPreferences.Size = new System.Drawing.Size(406, 473);
            this.tlpEetPreferences.TabIndex = 0;
            // 
            // tpReceiptPreferences
            // 
            this.tpReceiptPreferences.Controls.Add(this.tlpReceiptPreferences);
            this.tpReceiptPreferences.Location = new System.Drawing.Point(4, 40);
            this.tpReceiptPreferences.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tpReceiptPreferences.Name = "tpReceiptPreferences";
            this.tpReceiptPreferences.Padding = new System.Windows.Forms.Padding(3);
            this.tpReceiptPreferences.Size = new System.Drawing.Size(412, 479);
            this.tpReceiptPreferences.TabIndex = 1;
            this.tpReceiptPreferences.Text = "Účtenka";
            this.tpReceiptPreferences.UseVisualStyleBackColor = true;
            // 
            // tlpReceiptPreferences
            // 
            this.tlpReceiptPreferences.ColumnCount = 2;
            this.tlpReceiptPreferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpReceiptPreferences.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpReceiptPreferences.Controls.Add(this.tlpPrintPreferences, 0, 12);
            this.tlpReceiptPreferences.Controls.Add(this.tlpVat, 0, 10);
            this.tlpReceiptPreferences.Controls.Add(this.lbPrintPreferences, 0, 11);
            this.tlpReceiptPreferences.Controls.Add(this.tlpReceiptNumber, 0, 1);
            this.tlpReceiptPreferences.Controls.Add(this.lbReceiptCaption, 0, 0);
            this.tlpReceiptPreferences.Controls.Add(this.pnReceiptPath, 0, 5);
            this.tlpReceiptPreferences.Controls.Add(this.lbReceiptNumberSample, 0, 2);
            this.tlpReceiptPreferences.Controls.Add(this.tbReceiptNumberSample, 0, 3);
            this.tlpReceiptPreferences.Controls.Add(this.cxSaveReceipt, 0, 4);
            this.tlpReceiptPreferences.Controls.Add(this.cxIsPrintPreview, 0, 13);
            this.tlpReceiptPreferences.Controls.Add(this.cxIsVatPayer, 0, 8);
            this.tlpReceiptPreferences.Controls.Add(this.tbItemName, 0, 7);
            this.tlpReceiptPreferences.Controls.Add(this.lbVatRate, 0, 9);
            this.tlpReceiptPreferences.Controls.Add(this.lbItemName, 0, 6);
            this.tlpReceiptPreferences.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpReceiptPreferences.Location = new System.Drawing.Point(3, 3);
            this.tlpReceiptPreferences.Name = "tlpReceiptPreferences";
            this.tlpReceiptPreferences.RowCount = 15;
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpReceiptPreferences.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpReceiptPreferences.Size = new System.Drawing.Size(406, 473);
            this.tlpReceiptPreferences.TabIndex = 0;
            // 
            // cxIsPrintPreview
            // 
            this.cxIsPrintPreview.AutoSize = true;
            this.cxIsPrintPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cxIsPrintPreview.Location = new System.Drawing.Point(3, 338);
            this.cxIsPrintPreview.Margin = new System.Windows.Forms.Padding(3, 2, 2, 2);
            this.cxIsPrintPreview.Name = "cxIsPrintPreview";
            this.cxIsPrintPreview.Padding = new System.Windows.Forms.Padding(0, 8, 0, 8);
            this.cxIsPrintPreview.Size = new System.Drawing.Size(198, 33);
            this.cxIsPrintPreview.TabIndex = 13;
            this.cxIsPrintPreview.Text = "NÁHLED PŘED TISKEM ÚČTENKY";
            this.cxIsPrintPreview.UseVisualStyleBackColor = true;
            this.cxIsPrintPreview.Click += new System.EventHandler(this.cxIsPrintPreview_Click);
            // 
            // cxIsVatPayer
            // 
            this.cxIsVatPayer.AutoSize = true;
            this.tlpReceiptPreferences.SetColumnSpan(this.cxIsVatPayer, 2);
            this.cxIsVatPayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cxIsVatPayer.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cxIsVatPayer.Location = new System.Drawing.Point(3, 207);
            this.cxIsVatPayer.Margin = new System.Windows.Forms.Padding(3, 2, 2, 0);
            this.cxIsVatPayer.Name = "cxIsVatPayer";
            this.cxIsVatPayer.Padding = new System.Windows.Forms.Padding(0, 8, 0, 0);
            this.cxIsVatPayer.Size = new System.Drawing.Size(401, 25);
            this.cxIsVatPayer.TabIndex = 8;
            this.cxIsVatPayer.Text = "PLÁTCE DPH";
            this.cxIsVatPayer.UseVisualStyleBackColor = true;
            this.cxIsVatPayer.Click += new System.EventHandler(this.cxIsVatPayer_Click);
            // 
            // tbItemName
            // 
            this.tlpReceiptPreferences.SetColumnSpan(this.tbItemName, 2);
            this.tbItemName.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbItemName.Location = new System.Drawing.Point(2, 183);
            this.tbItemName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.tbItemName.Name = "tbItemName";
            this.tbItemName.Size = new System.Drawing.Size(402, 20);
            this.tbItemName.TabIndex = 7;
            this.tbItemName.TextChanged += new System.EventHandler(this.tbItemName_TextChanged);
            // 
            // lbVatRate
            // 
            this.lbVatRate.AutoSize = true;
            this.lbVatRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbVatRate.Location = new System.Drawing.Point(2, 234);
            this.lbVatRate.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbVatRate.Name = "lbVatRate";
            this.lbVatRate.Size = new System.Drawing.Size(199, 13);
            this.lbVatRate.TabIndex = 14;
            this.lbVatRate.Text = "OBVYKLÁ SAZBA DPH";
            // 
            // lbItemName
            // 
            this.lbItemName.AutoSize = true;
            this.lbItemName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbItemName.Location = new System.Drawing.Point(2, 166);
            this.lbItemName.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.lbItemName.Name = "lbItemName";
            this.lbItemName.Size = new System.Drawing.Size(64, 13);
            this.lbItemName.TabIndex = 6;
            this.lbItemName.Text = "POLOŽKA";
            // 
            // PreferencesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(420, 569);
            this.Controls.Add(this.tcPreferences);
            this.Controls.Add(this.tlpRegularRegime);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PreferencesForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Nastavení IxriTec";
            this.SizeChanged += new System.EventHandler(this.PreferencesForm_SizeChanged);
            this.Resize += new System.EventHandler(this.PreferencesForm_Resize);
            this.tlpRegularRegime.ResumeLayout(false);
            this.tlpRegularRegime.PerformLayout();
            this.tlpPrintPreferences.ResumeLayout(false);
            this.tlpPrintPreferences.PerformLayout();
            this.pnReceiptPath.ResumeLayout(false);
            this.pnReceiptPath.PerformLayout();
            this.pnCertificate.ResumeLayout(false);
            this.pnCertificate.PerformLayout();
            this.tlpReceiptNumber.ResumeLayout(false);
            this.tlpReceiptNumber.PerformLayout();
            this.tlpVat.ResumeLayout(false);
            this.tlpVat.PerformLayout();
            this.tcPreferences.ResumeLayout(false);
            this.tpEetPreferences.ResumeLayout(false);
            this.tlpEetPreferences.ResumeLayout(false);
            this.tlpEetPreferences.PerformLayout();
            this.tpReceiptPreferences.ResumeLayout(false);
            this.tlpReceiptPreferences.ResumeLayout(false);
            this.tlpReceiptPreferences.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
