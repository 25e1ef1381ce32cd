namespace WelreNex.EET.GuiSender
{
    partial class RegularRegimeUserControl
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
            this.lbTotalAmount = new System.Windows.Forms.Label();
            this.tbAmount = new System.Windows.Forms.TextBox();
            this.rbVatBase = new System.Windows.Forms.RadioButton();
            this.rbVatFirst = new System.Windows.Forms.RadioButton();
            this.rbVatSecond = new System.Windows.Forms.RadioButton();
            this.lbVat = new System.Windows.Forms.Label();
            this.lbReceiptNumber = new System.Windows.Forms.Label();
            this.tbReceiptNumber = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.lbFik = new System.Windows.Forms.Label();
            this.tbFik = new System.Windows.Forms.TextBox();
            this.tbBkp = new System.Windows.Forms.TextBox();
            this.lbBkp = new System.Windows.Forms.Label();
            this.tbPkp = new System.Windows.Forms.TextBox();
            this.lbPkp = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.tlpMainTable = new System.Windows.Forms.TableLayoutPanel();
            this.pnVat = new System.Windows.Forms.Panel();
            this.tlpVatTable = new System.Windows.Forms.TableLayoutPanel();
            this.rbVatZero = new System.Windows.Forms.RadioButton();
            this.pnBottom = new System.Windows.Forms.Panel();
            this.pnAboutBtn = new System.Windows.Forms.Panel();
            this.pbAboutBtn = new System.Windows.Forms.PictureBox();
            this.lbAboutBtn = new System.Windows.Forms.Label();
            this.pnSeparator2 = new System.Windows.Forms.Panel();
            this.pnHelpBtn = new System.Windows.Forms.Panel();
            this.pbHelpBtn = new System.Windows.Forms.PictureBox();
            this.lbHelpBtn = new System.Windows.Forms.Label();
            this.pnSeparator3 = new System.Windows.Forms.Panel();
            this.pnPreferencesBtn = new System.Windows.Forms.Panel();
            this.pbPreferencesBtn = new System.Windows.Forms.PictureBox();
            this.lbPreferencesBtn = new System.Windows.Forms.Label();
            this.pnSeparator1 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.printDialog = new System.Windows.Forms.PrintDialog();
            this.lbItem = new System.Windows.Forms.Label();
            this.tbItem = new System.Windows.Forms.TextBox();
            this.tlpMainTable.SuspendLayout();
            this.pnVat.SuspendLayout();
            this.tlpVatTable.SuspendLayout();
            this.pnBottom.SuspendLayout();
            this.pnAboutBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbAboutBtn)).BeginInit();
            this.pnHelpBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpBtn)).BeginInit();
            this.pnPreferencesBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbPreferencesBtn)).BeginInit();
            this.SuspendLayout();
            // 
            // lbTotalAmount
            // 
            this.lbTotalAmount.AutoSize = true;
            this.lbTotalAmount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbTotalAmount.Location = new System.Drawing.Point(168, 84);
            this.lbTotalAmount.Margin = new System.Windows.Forms.Padding(2);
            this.lbTotalAmount.Name = "lbTotalAmount";
            this.lbTotalAmount.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lbTotalAmount.Size = new System.Drawing.Size(108, 17);
            this.lbTotalAmount.TabIndex = 5;
            this.lbTotalAmount.Text = "CELKOVÁ TRŽBA";
            this.lbTotalAmount.DoubleClick += new System.EventHandler(this.lbTotalAmount_DoubleClick);
            // 
            // tbAmount
            // 
            this.tbAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbAmount.Location = new System.Drawing.Point(168, 105);
            this.tbAmount.Margin = new System.Windows.Forms.Padding(2);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(163, 20);
            this.tbAmount.TabIndex = 6;
            this.tbAmount.TextChanged += new System.EventHandler(this.tbAmount_TextChanged);
            this.tbAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tbAmount_KeyDown);
            this.tbAmount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbAmount_KeyPress);
            // 
            // rbVatBase
            // 
            this.rbVatBase.AutoSize = true;
            this.rbVatBase.Checked = true;
            this.rbVatBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbVatBase.Location = new System.Drawing.Point(2, 2);
            this.rbVatBase.Margin = new System.Windows.Forms.Padding(2);
            this.rbVatBase.Name = "rbVatBase";
            this.rbVatBase.Size = new System.Drawing.Size(78, 17);
            this.rbVatBase.TabIndex = 0;
            this.rbVatBase.TabStop = true;
            this.rbVatBase.Text = "základní";
            this.rbVatBase.UseVisualStyleBackColor = true;
            // 
            // rbVatFirst
            // 
            this.rbVatFirst.AutoSize = true;
            this.rbVatFirst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbVatFirst.Location = new System.Drawing.Point(84, 2);
            this.rbVatFirst.Margin = new System.Windows.Forms.Padding(2);
            this.rbVatFirst.Name = "rbVatFirst";
            this.rbVatFirst.Size = new System.Drawing.Size(78, 17);
            this.rbVatFirst.TabIndex = 1;
            this.rbVatFirst.Text = "snížená";
            this.rbVatFirst.UseVisualStyleBackColor = true;
            // 
            // rbVatSecond
            // 
            this.rbVatSecond.AutoSize = true;
            this.rbVatSecond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbVatSecond.Location = new System.Drawing.Point(166, 2);
            this.rbVatSecond.Margin = new System.Windows.Forms.Padding(2);
            this.rbVatSecond.Name = "rbVatSecond";
            this.rbVatSecond.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.rbVatSecond.Size = new System.Drawing.Size(78, 17);
            this.rbVatSecond.TabIndex = 2;
            this.rbVatSecond.Text = "2. snížená";
            this.rbVatSecond.UseVisualStyleBackColor = true;
            // 
            // lbVat
            // 
            this.lbVat.AutoSize = true;
            this.lbVat.Location = new System.Drawing.Point(2, 129);
            this.lbVat.Margin = new System.Windows.Forms.Padding(2);
            this.lbVat.Name = "lbVat";
            this.lbVat.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lbVat.Size = new System.Drawing.Size(68, 17);
            this.lbVat.TabIndex = 7;
            this.lbVat.Text = "SAZBA DPH";
            // 
            // lbReceiptNumber
            // 
            this.lbReceiptNumber.AutoSize = true;
            this.lbReceiptNumber.Location = new System.Drawing.Point(2, 39);
            this.lbReceiptNumber.Margin = new System.Windows.Forms.Padding(2);
            this.lbReceiptNumber.Name = "lbReceiptNumber";
            this.lbReceiptNumber.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lbReceiptNumber.Size = new System.Drawing.Size(92, 17);
            this.lbReceiptNumber.TabIndex = 1;
            this.lbReceiptNumber.Text = "ČÍSLO ÚČTENKY";
            // 
            // tbReceiptNumber
            // 
            this.tlpMainTable.SetColumnSpan(this.tbReceiptNumber, 2);
            this.tbReceiptNumber.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbReceiptNumber.Location = new System.Drawing.Point(2, 60);
            this.tbReceiptNumber.Margin = new System.Windows.Forms.Padding(2);
            this.tbReceiptNumber.Name = "tbReceiptNumber";
            this.tbReceiptNumber.Size = new System.Drawing.Size(329, 20);
            this.tbReceiptNumber.TabIndex = 2;
            this.tbReceiptNumber.TextChanged += new System.EventHandler(this.tbReceiptNumber_TextChanged);
            // 
            // btnSend
            // 
            this.btnSend.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSend.Enabled = false;
            this.btnSend.Location = new System.Drawing.Point(2, 182);
            this.btnSend.Margin = new System.Windows.Forms.Padding(2, 9, 1, 9);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(163, 28);
            this.btnSend.TabIndex = 9;
            this.btnSend.Text = "&Odeslat na EET";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // lbFik
            // 
            this.lbFik.AutoSize = true;
            this.lbFik.Location = new System.Drawing.Point(2, 221);
            this.lbFik.Margin = new System.Windows.Forms.Padding(2);
            this.lbFik.Name = "lbFik";
            this.lbFik.Size = new System.Drawing.Size(23, 13);
            this.lbFik.TabIndex = 11;
            this.lbFik.Text = "FIK";
            // 
            // tbFik
            // 
            this.tlpMainTable.SetColumnSpan(this.tbFik, 2);
            this.tbFik.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFik.Location = new System.Drawing.Point(2, 238);
            this.tbFik.Margin = new System.Windows.Forms.Padding(2);
            this.tbFik.Name = "tbFik";
            this.tbFik.ReadOnly = true;
            this.tbFik.Size = new System.Drawing.Size(329, 20);
            this.tbFik.TabIndex = 12;
            // 
            // tbBkp
            // 
            this.tlpMainTable.SetColumnSpan(this.tbBkp, 2);
            this.tbBkp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbBkp.Location = new System.Drawing.Point(2, 279);
            this.tbBkp.Margin = new System.Windows.Forms.Padding(2);
            this.tbBkp.Name = "tbBkp";
            this.tbBkp.ReadOnly = true;
            this.tbBkp.Size = new System.Drawing.Size(329, 20);
            this.tbBkp.TabIndex = 14;
            // 
            // lbBkp
            // 
            this.lbBkp.AutoSize = true;
            this.lbBkp.Location = new System.Drawing.Point(2, 262);
            this.lbBkp.Margin = new System.Windows.Forms.Padding(2);
            this.lbBkp.Name = "lbBkp";
            this.lbBkp.Size = new System.Drawing.Size(28, 13);
            this.lbBkp.TabIndex = 13;
            this.lbBkp.Text = "BKP";
            // 
            // tbPkp
            // 
            this.tlpMainTable.SetColumnSpan(this.tbPkp, 2);
            this.tbPkp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPkp.Location = new System.Drawing.Point(2, 320);
            this.tbPkp.Margin = new System.Windows.Forms.Padding(2);
            this.tbPkp.Name = "tbPkp";
            this.tbPkp.ReadOnly = true;
            this.tbPkp.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.tbPkp.Size = new System.Drawing.Size(329, 20);
            this.tbPkp.TabIndex = 16;
            // 
            // lbPkp
            // 
            this.lbPkp.AutoSize = true;
            this.lbPkp.Location = new System.Drawing.Point(2, 303);
            this.lbPkp.Margin = new System.Windows.Forms.Padding(2);
            this.lbPkp.Name = "lbPkp";
            this.lbPkp.Size = new System.Drawing.Size(28, 13);
            this.lbPkp.TabIndex = 15;
            this.lbPkp.Text = "PKP";
            // 
            // btnNew
            // 
            this.tlpMainTable.SetColumnSpan(this.btnNew, 2);
            this.btnNew.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnNew.Location = new System.Drawing.Point(1, 5);
            this.btnNew.Margin = new System.Windows.Forms.Padding(1, 5, 2, 4);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(330, 28);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "&Nová tržba";
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // tlpMainTable
            // 
            this.tlpMainTable.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.tlpMainTable.ColumnCount = 2;
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpMainTable.Controls.Add(this.pnVat, 0, 6);
            this.tlpMainTable.Controls.Add(this.lbTotalAmount, 1, 3);
            this.tlpMainTable.Controls.Add(this.tbAmount, 1, 4);
            this.tlpMainTable.Controls.Add(this.lbVat, 0, 5);
            this.tlpMainTable.Controls.Add(this.lbReceiptNumber, 0, 1);
            this.tlpMainTable.Controls.Add(this.tbReceiptNumber, 0, 2);
            this.tlpMainTable.Controls.Add(this.btnNew, 0, 0);
            this.tlpMainTable.Controls.Add(this.btnSend, 0, 7);
            this.tlpMainTable.Controls.Add(this.lbFik, 0, 8);
            this.tlpMainTable.Controls.Add(this.tbFik, 0, 9);
            this.tlpMainTable.Controls.Add(this.lbBkp, 0, 10);
            this.tlpMainTable.Controls.Add(this.tbBkp, 0, 11);
            this.tlpMainTable.Controls.Add(this.lbPkp, 0, 12);
            this.tlpMainTable.Controls.Add(this.tbPkp, 0, 13);
            this.tlpMainTable.Controls.Add(this.pnBottom, 0, 14);
            this.tlpMainTable.Controls.Add(this.btnPrint, 1, 7);
            this.tlpMainTable.Controls.Add(this.lbItem, 0, 3);
            this.tlpMainTable.Controls.Add(this.tbItem, 0, 4);
            this.tlpMainTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpMainTable.Location = new System.Drawing.Point(0, 0);
            this.tlpMainTable.Margin = new System.Windows.Forms.Padding(2);
            this.tlpMainTable.Name = "tlpMainTable";
            this.tlpMainTable.RowCount = 15;
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpMainTable.Size = new System.Drawing.Size(333, 600);
            this.tlpMainTable.TabIndex = 0;
            // 
            // pnVat
            // 
            this.pnVat.AutoSize = true;
            this.tlpMainTable.SetColumnSpan(this.pnVat, 2);
            this.pnVat.Controls.Add(this.tlpVatTable);
            this.pnVat.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnVat.Location = new System.Drawing.Point(2, 150);
            this.pnVat.Margin = new System.Windows.Forms.Padding(2);
            this.pnVat.Name = "pnVat";
            this.pnVat.Size = new System.Drawing.Size(329, 21);
            this.pnVat.TabIndex = 8;
            // 
            // tlpVatTable
            // 
            this.tlpVatTable.AutoSize = true;
            this.tlpVatTable.ColumnCount = 4;
            this.tlpVatTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpVatTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpVatTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpVatTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlpVatTable.Controls.Add(this.rbVatBase, 0, 0);
            this.tlpVatTable.Controls.Add(this.rbVatSecond, 2, 0);
            this.tlpVatTable.Controls.Add(this.rbVatFirst, 1, 0);
            this.tlpVatTable.Controls.Add(this.rbVatZero, 3, 0);
            this.tlpVatTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpVatTable.Location = new System.Drawing.Point(0, 0);
            this.tlpVatTable.Margin = new System.Windows.Forms.Padding(2);
            this.tlpVatTable.Name = "tlpVatTable";
            this.tlpVatTable.RowCount = 1;
            this.tlpVatTable.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tlpVatTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 21F));
            this.tlpVatTable.Size = new System.Drawing.Size(329, 21);
            this.tlpVatTable.TabIndex = 0;
            // 
            // rbVatZero
            // 
            this.rbVatZero.AutoSize = true;
            this.rbVatZero.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbVatZero.Location = new System.Drawing.Point(248, 2);
            this.rbVatZero.Margin = new System.Windows.Forms.Padding(2);
            this.rbVatZero.Name = "rbVatZero";
            this.rbVatZero.Size = new System.Drawing.Size(79, 17);
            this.rbVatZero.TabIndex = 3;
            this.rbVatZero.TabStop = true;
            this.rbVatZero.Text = "nulová";
            this.rbVatZero.UseVisualStyleBackColor = true;
            // 
            // pnBottom
            // 
            this.pnBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(4)))), ((int)(((byte)(24)))));
            this.tlpMainTable.SetColumnSpan(this.pnBottom, 2);
            this.pnBottom.Controls.Add(this.pnAboutBtn);
            this.pnBottom.Controls.Add(this.pnSeparator2);
            this.pnBottom.Controls.Add(this.pnHelpBtn);
            this.pnBottom.Controls.Add(this.pnSeparator3);
            this.pnBottom.Controls.Add(this.pnPreferencesBtn);
            this.pnBottom.Controls.Add(this.pnSeparator1);
            this.pnBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnBottom.Location = new System.Drawing.Point(0, 540);
            this.pnBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnBottom.Name = "pnBottom";
            this.pnBottom.Size = new System.Drawing.Size(333, 60);
            this.pnBottom.TabIndex = 14;
            // 
            // pnAboutBtn
            // 
            this.pnAboutBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnAboutBtn.Controls.Add(this.pbAboutBtn);
            this.pnAboutBtn.Controls.Add(this.lbAboutBtn);
            this.pnAboutBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnAboutBtn.Location = new System.Drawing.Point(109, 0);
            this.pnAboutBtn.Margin = new System.Windows.Forms.Padding(4);
            this.pnAboutBtn.Name = "pnAboutBtn";
            this.pnAboutBtn.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.pnAboutBtn.Size = new System.Drawing.Size(65, 60);
            this.pnAboutBtn.TabIndex = 1;
            // 
            // pbAboutBtn
            // 
            this.pbAboutBtn.BackColor = System.Drawing.Color.Transparent;
            this.pbAboutBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbAboutBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbAboutBtn.Image = global::WelreNex.EET.GuiSender.Properties.Resources.AboutNormal;
            this.pbAboutBtn.Location = new System.Drawing.Point(0, 6);
            this.pbAboutBtn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pbAboutBtn.Name = "pbAboutBtn";
            this.pbAboutBtn.Size = new System.Drawing.Size(65, 35);
            this.pbAboutBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbAboutBtn.TabIndex = 0;
            this.pbAboutBtn.TabStop = false;
            this.pbAboutBtn.Click += new System.EventHandler(this.aboutButton_Click);
            this.pbAboutBtn.MouseEnter += new System.EventHandler(this.aboutButton_MouseEnter);
            this.pbAboutBtn.MouseLeave += new System.EventHandler(this.aboutButton_MouseLeave);
            // 
            // lbAboutBtn
            // 
            this.lbAboutBtn.BackColor = System.Drawing.Color.Transparent;
            this.lbAboutBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbAboutBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbAboutBtn.ForeColor = System.Drawing.Color.White;
            this.lbAboutBtn.Location = new System.Drawing.Point(0, 41);
            this.lbAboutBtn.Name = "lbAboutBtn";
            this.lbAboutBtn.Size = new System.Drawing.Size(65, 13);
            this.lbAboutBtn.TabIndex = 0;
            this.lbAboutBtn.Text = "O aplikaci";
            this.lbAboutBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbAboutBtn.Click += new System.EventHandler(this.aboutButton_Click);
            this.lbAboutBtn.MouseEnter += new System.EventHandler(this.aboutButton_MouseEnter);
            this.lbAboutBtn.MouseLeave += new System.EventHandler(this.aboutButton_MouseLeave);
            // 
            // pnSeparator2
            // 
            this.pnSeparator2.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSeparator2.Location = new System.Drawing.Point(174, 0);
            this.pnSeparator2.Name = "pnSeparator2";
            this.pnSeparator2.Size = new System.Drawing.Size(12, 60);
            this.pnSeparator2.TabIndex = 3;
            // 
            // pnHelpBtn
            // 
            this.pnHelpBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnHelpBtn.Controls.Add(this.pbHelpBtn);
            this.pnHelpBtn.Controls.Add(this.lbHelpBtn);
            this.pnHelpBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnHelpBtn.Location = new System.Drawing.Point(186, 0);
            this.pnHelpBtn.Name = "pnHelpBtn";
            this.pnHelpBtn.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.pnHelpBtn.Size = new System.Drawing.Size(65, 60);
            this.pnHelpBtn.TabIndex = 2;
            // 
            // pbHelpBtn
            // 
            this.pbHelpBtn.BackColor = System.Drawing.Color.Transparent;
            this.pbHelpBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbHelpBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbHelpBtn.Image = global::WelreNex.EET.GuiSender.Properties.Resources.HelpNormal;
            this.pbHelpBtn.Location = new System.Drawing.Point(0, 6);
            this.pbHelpBtn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pbHelpBtn.Name = "pbHelpBtn";
            this.pbHelpBtn.Size = new System.Drawing.Size(65, 35);
            this.pbHelpBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbHelpBtn.TabIndex = 0;
            this.pbHelpBtn.TabStop = false;
            this.pbHelpBtn.Click += new System.EventHandler(this.helpButton_Click);
            this.pbHelpBtn.MouseEnter += new System.EventHandler(this.helpButton_MouseEnter);
            this.pbHelpBtn.MouseLeave += new System.EventHandler(this.helpButton_MouseLeave);
            // 
            // lbHelpBtn
            // 
            this.lbHelpBtn.BackColor = System.Drawing.Color.Transparent;
            this.lbHelpBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbHelpBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbHelpBtn.ForeColor = System.Drawing.Color.White;
            this.lbHelpBtn.Location = new System.Drawing.Point(0, 41);
            this.lbHelpBtn.Name = "lbHelpBtn";
            this.lbHelpBtn.Size = new System.Drawing.Size(65, 13);
            this.lbHelpBtn.TabIndex = 2;
            this.lbHelpBtn.Text = "Nápověda";
            this.lbHelpBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbHelpBtn.Click += new System.EventHandler(this.helpButton_Click);
            this.lbHelpBtn.MouseEnter += new System.EventHandler(this.helpButton_MouseEnter);
            this.lbHelpBtn.MouseLeave += new System.EventHandler(this.helpButton_MouseLeave);
            // 
            // pnSeparator3
            // 
            this.pnSeparator3.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSeparator3.Location = new System.Drawing.Point(251, 0);
            this.pnSeparator3.Name = "pnSeparator3";
            this.pnSeparator3.Size = new System.Drawing.Size(12, 60);
            this.pnSeparator3.TabIndex = 6;
            // 
            // pnPreferencesBtn
            // 
            this.pnPreferencesBtn.BackColor = System.Drawing.Color.Transparent;
            this.pnPreferencesBtn.Controls.Add(this.pbPreferencesBtn);
            this.pnPreferencesBtn.Controls.Add(this.lbPreferencesBtn);
            this.pnPreferencesBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnPreferencesBtn.Location = new System.Drawing.Point(263, 0);
            this.pnPreferencesBtn.Name = "pnPreferencesBtn";
            this.pnPreferencesBtn.Padding = new System.Windows.Forms.Padding(0, 0, 0, 6);
            this.pnPreferencesBtn.Size = new System.Drawing.Size(65, 60);
            this.pnPreferencesBtn.TabIndex = 1;
            // 
            // pbPreferencesBtn
            // 
            this.pbPreferencesBtn.BackColor = System.Drawing.Color.Transparent;
            this.pbPreferencesBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pbPreferencesBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbPreferencesBtn.Image = global::WelreNex.EET.GuiSender.Properties.Resources.PreferencesNormal;
            this.pbPreferencesBtn.Location = new System.Drawing.Point(0, 6);
            this.pbPreferencesBtn.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.pbPreferencesBtn.Name = "pbPreferencesBtn";
            this.pbPreferencesBtn.Size = new System.Drawing.Size(65, 35);
            this.pbPreferencesBtn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pbPreferencesBtn.TabIndex = 0;
            this.pbPreferencesBtn.TabStop = false;
            this.pbPreferencesBtn.Click += new System.EventHandler(this.preferencesButton_Click);
            this.pbPreferencesBtn.MouseEnter += new System.EventHandler(this.preferencesButton_MouseEnter);
            this.pbPreferencesBtn.MouseLeave += new System.EventHandler(this.preferencesButton_MouseLeave);
            // 
            // lbPreferencesBtn
            // 
            this.lbPreferencesBtn.BackColor = System.Drawing.Color.Transparent;
            this.lbPreferencesBtn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbPreferencesBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lbPreferencesBtn.ForeColor = System.Drawing.Color.White;
            this.lbPreferencesBtn.Location = new System.Drawing.Point(0, 41);
            this.lbPreferencesBtn.Name = "lbPreferencesBtn";
            this.lbPreferencesBtn.Size = new System.Drawing.Size(65, 13);
            this.lbPreferencesBtn.TabIndex = 2;
            this.lbPreferencesBtn.Text = "Nastavení";
            this.lbPreferencesBtn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbPreferencesBtn.Click += new System.EventHandler(this.preferencesButton_Click);
            this.lbPreferencesBtn.MouseEnter += new System.EventHandler(this.preferencesButton_MouseEnter);
            this.lbPreferencesBtn.MouseLeave += new System.EventHandler(this.preferencesButton_MouseLeave);
            // 
            // pnSeparator1
            // 
            this.pnSeparator1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnSeparator1.Location = new System.Drawing.Point(328, 0);
            this.pnSeparator1.Name = "pnSeparator1";
            this.pnSeparator1.Size = new System.Drawing.Size(5, 60);
            this.pnSeparator1.TabIndex = 4;
            // 
            // btnPrint
            // 
            this.btnPrint.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPrint.Location = new System.Drawing.Point(168, 182);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(2, 9, 2, 9);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(163, 28);
            this.btnPrint.TabIndex = 10;
            this.btnPrint.Text = "&Tisk účtenky";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // printDialog
            // 
            this.printDialog.UseEXDialog = true;
            // 
            // lbItem
            // 
            this.lbItem.AutoSize = true;
            this.lbItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbItem.Location = new System.Drawing.Point(2, 84);
            this.lbItem.Margin = new System.Windows.Forms.Padding(2);
            this.lbItem.Name = "lbItem";
            this.lbItem.Padding = new System.Windows.Forms.Padding(0, 4, 0, 0);
            this.lbItem.Size = new System.Drawing.Size(64, 17);
            this.lbItem.TabIndex = 3;
            this.lbItem.Text = "POLOŽKA";
            // 
            // tbItem
            // 
            this.tbItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbItem.Location = new System.Drawing.Point(2, 105);
            this.tbItem.Margin = new System.Windows.Forms.Padding(2);
            this.tbItem.Name = "tbItem";
            this.tbItem.Size = new System.Drawing.Size(162, 20);
            this.tbItem.TabIndex = 4;
            // 
            // RegularRegimeUserControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlpMainTable);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "RegularRegimeUserControl";
            this.Size = new System.Drawing.Size(333, 600);
            this.tlpMainTable.ResumeLayout(false);
            this.tlpMainTable.PerformLayout();
            this.pnVat.ResumeLayout(false);
            this.pnVat.PerformLayout();
            this.tlpVatTable.ResumeLayout(false);
            this.tlpVatTable.PerformLayout();
            this.pnBottom.ResumeLayout(false);
            this.pnAboutBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbAboutBtn)).EndInit();
            this.pnHelpBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbHelpBtn)).EndInit();
            this.pnPreferencesBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbPreferencesBtn)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Label lbTotalAmount;
        private System.Windows.Forms.TextBox tbAmount;
        private System.Windows.Forms.RadioButton rbVatBase;
        private System.Windows.Forms.RadioButton rbVatFirst;
        private System.Windows.Forms.RadioButton rbVatSecond;
        private System.Windows.Forms.Label lbVat;
        private System.Windows.Forms.Label lbReceiptNumber;
        private System.Windows.Forms.TextBox tbReceiptNumber;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label lbFik;
        private System.Windows.Forms.TextBox tbFik;
        private System.Windows.Forms.TextBox tbBkp;
        private System.Windows.Forms.Label lbBkp;
        private System.Windows.Forms.TextBox tbPkp;
        private System.Windows.Forms.Label lbPkp;
        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.TableLayoutPanel tlpMainTable;
        private System.Windows.Forms.Panel pnVat;
        private System.Windows.Forms.TableLayoutPanel tlpVatTable;
        private System.Windows.Forms.Panel pnBottom;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.RadioButton rbVatZero;
        private System.Windows.Forms.PrintDialog printDialog;
        private System.Windows.Forms.Panel pnPreferencesBtn;
        private System.Windows.Forms.PictureBox pbPreferencesBtn;
        private System.Windows.Forms.Label lbPreferencesBtn;
        private System.Windows.Forms.Panel pnAboutBtn;
        private System.Windows.Forms.Label lbAboutBtn;
        private System.Windows.Forms.PictureBox pbAboutBtn;
        private System.Windows.Forms.Panel pnHelpBtn;
        private System.Windows.Forms.Label lbHelpBtn;
        private System.Windows.Forms.PictureBox pbHelpBtn;
        private System.Windows.Forms.Panel pnSeparator1;
        private System.Windows.Forms.Panel pnSeparator2;
        private System.Windows.Forms.Panel pnSeparator3;
        private System.Windows.Forms.Label lbItem;
        private System.Windows.Forms.TextBox tbItem;
    }
}
