/*
 * Drives MainForm and the dialogs it opens inside the test process. UiSession runs a form factory
 * with a callback, plays queued Steps against each dialog, and records the text of message dialogs
 * in Dialogs. Before a test, the per-user preferences file is built from defaults plus overrides;
 * afterwards it is restored or deleted. Sends and prints go into a fresh receipts folder. The
 * tests then read the semicolon-separated .eet, .fik and .err files and the printed .txt there,
 * and read counters back from the preferences file. Handlers and controls are reached through
 * their private names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using WelreNex.EET.GuiSender;
using WelreNex.Tests.Helpers;
using Xunit;

namespace WelreNex.Tests
{
    /// <summary>
    /// 002 WelreNex.EET.GuiSender through its own forms as Program joins them: MainForm with
    /// RegularRegimeUserControl, PreferencesForm and AboutForm. The user's preferences file is put
    /// back after each test.
    /// </summary>
    public sealed class EetGuiSenderTests : IDisposable
    {
        /// <summary>
        /// The file sits in the real user's application data, so the tests overwrite that user's
        /// preferences until Dispose puts them back.
        /// </summary>
        private static readonly string PreferencesFile = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WelreNex", "EET", "EetOfflinePreferences.xml");

        /// <summary>
        /// Holds null when no preferences file existed, which tells Dispose to delete the file
        /// rather than rewrite it.
        /// </summary>
        private readonly string m_savedPreferences;
        private readonly string m_receipts = ProgramRunner.NewFolder();

        public EetGuiSenderTests()
        {
            TestCertificates.Install();
            // The receipt templates are looked up in the working folder, beside the program.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // Read before any test writes the file, so it holds the user's own preferences.
            m_savedPreferences = File.Exists(PreferencesFile) ? File.ReadAllText(PreferencesFile) : null;
        }

        /// <summary>
        /// xUnit calls this after every test, so each test starts from the preferences it writes
        /// itself.
        /// </summary>
        public void Dispose()
        {
            if (m_savedPreferences != null) File.WriteAllText(PreferencesFile, m_savedPreferences);
            else File.Delete(PreferencesFile);
        }

        /// <summary>
        /// Defaults describe a VAT payer with a valid certificate, in the playground and not in
        /// check mode. The next receipt is number 5, VAT rate 0 is chosen, and receipts are saved
        /// into this test's folder.
        /// </summary>
        private void WritePreferences(params string[] overrides)
        {
            var values = new Dictionary<string, string>
            {
                ["TaxIdNumber"] = "CZ12345678", ["BusinessPermisesId"] = "11", ["CashRegisterId"] = "POKL1",
                ["CertThumbprint"] = TestCertificates.VALID, ["IsPlayground"] = "True", ["IsCheckMode"] = "False",
                ["ReceiptNumberNumber"] = "5", ["IsVatPayer"] = "True", ["VatRateIndex"] = "0", ["ItemName"] = "Zboží",
                ["PrintWidth"] = "40", ["IsPrintPreview"] = "True", ["IsSaveReceipt"] = "True", ["SaveReceiptPath"] = m_receipts
            };
            // Each override is "Name=Value", split at the first '='. "ReceiptNumberPrefix=A-" sets
            // ReceiptNumberPrefix to "A-", and "CertThumbprint=" sets an empty value. Later
            // overrides win.
            foreach (string pair in overrides) values[pair.Split('=')[0]] = pair.Substring(pair.IndexOf('=') + 1);
            // The application-data folder may not exist yet on a clean profile.
            Directory.CreateDirectory(Path.GetDirectoryName(PreferencesFile));
            File.WriteAllText(PreferencesFile, "<EetOfflinePreferences>" +
                string.Concat(values.Select(v => $"<{v.Key}>{v.Value}</{v.Key}>")) + "</EetOfflinePreferences>");
        }

        /// <summary>
        /// Gives null when the element is missing from the saved file.
        /// </summary>
        private static string Preference(string name) =>
            System.Xml.Linq.XElement.Load(PreferencesFile).Element(name)?.Value;

        /// <summary>
        /// The cast assumes the regular-regime control is the main form's first control; anything
        /// else throws InvalidCastException.
        /// </summary>
        private static RegularRegimeUserControl Control(Form main) => (RegularRegimeUserControl)main.Controls[0];

        private static TextBox Box(Form main, string name) => UiSession.Field<TextBox>(Control(main), name);

        /// <summary>
        /// The click handler is called directly, so the send runs synchronously within the
        /// callback.
        /// </summary>
        private static void Send(Form main, string amount)
        {
            Box(main, "tbAmount").Text = amount;
            UiSession.Invoke(Control(main), "btnSend_Click");
        }

        /// <summary>
        /// Single requires exactly one saved .eet file, so a second send in the same test makes
        /// this throw. Trim drops the trailing line break before splitting on ';'.
        /// </summary>
        private string[] SavedFields() => File.ReadAllText(Directory.GetFiles(m_receipts, "*.eet").Single()).Trim().Split(';');

        /// <summary>
        /// The number box joins prefix, counter and postfix: "A-" + "5" + "/X" gives "A-5/X".
        /// VatRateIndex 1 must check rbVatFirst.
        /// </summary>
        [Fact]
        public void StartShowsTheSavedPreferences()
        {
            WritePreferences("ReceiptNumberPrefix=A-", "ReceiptNumberPostfix=/X", "ItemName=Káva", "VatRateIndex=1");

            UiSession.Run(() => new MainForm(), (main, ui) =>
            {
                Assert.Equal("A-5/X", Box(main, "tbReceiptNumber").Text);
                Assert.Equal("Káva", Box(main, "tbItem").Text);
                Assert.True(UiSession.Field<RadioButton>(Control(main), "rbVatFirst").Checked);
            });
        }

        /// <summary>
        /// A successful send shows a FIK ending in "-ff", a BKP of five 8-digit hex groups, and a
        /// PKP. It shows no dialog and raises the stored counter from 5 to 6. The .eet record keeps
        /// number 5, the thumbprint, the DIČ and the amount "121.00" in fields 0, 1, 5 and 11.
        /// </summary>
        [Fact]
        public void SendShowsTheCodesAndSavesCounterAndReceipt()
        {
            WritePreferences();

            var session = UiSession.Run(() => new MainForm(), (main, ui) =>
            {
                Send(main, "121");
                Assert.Matches("^[0-9a-f-]{36}-ff$", Box(main, "tbFik").Text);
                Assert.Matches("^[0-9A-F]{8}(-[0-9A-F]{8}){4}$", Box(main, "tbBkp").Text);
                Assert.NotEmpty(Box(main, "tbPkp").Text);
            });

            Assert.Empty(session.Dialogs);
            Assert.Equal("6", Preference("ReceiptNumberNumber"));
            string[] fields = SavedFields();
            Assert.Equal("5", fields[0]);
            Assert.Equal(TestCertificates.VALID, fields[1]);
            Assert.Equal("CZ12345678", fields[5]);
            Assert.Equal("121.00", fields[11]);
            string fik = File.ReadAllText(Directory.GetFiles(m_receipts, "*.fik").Single());
            Assert.StartsWith("5;", fik);
            Assert.Equal(5, fik.Split(';').Length);
            // The .fik file has five fields, and its third repeats field 26 of the .eet record.
            Assert.Equal(fields[26], fik.Split(';')[2]);
        }

        /// <summary>
        /// Fields 12 to 18 hold the bands for tax base and VAT. At rate index 0, 121 splits into
        /// 100.00 base and 21.00 VAT in the second and third bands. Index 1 gives 100 + 15 and
        /// index 2 gives 100 + 10, each in its own pair. Index 3 puts all 100.00 into the first
        /// band with no VAT.
        /// </summary>
        [Theory]
        [InlineData(0, "121", "0.00;100.00;21.00;0.00;0.00;0.00;0.00")]
        [InlineData(1, "115", "0.00;0.00;0.00;100.00;15.00;0.00;0.00")]
        [InlineData(2, "110", "0.00;0.00;0.00;0.00;0.00;100.00;10.00")]
        [InlineData(3, "100", "100.00;0.00;0.00;0.00;0.00;0.00;0.00")]
        public void SendSplitsTheVatOfEachRate(int rate, string amount, string bands)
        {
            WritePreferences("VatRateIndex=" + rate);

            UiSession.Run(() => new MainForm(), (main, ui) => Send(main, amount));

            Assert.Equal(bands, string.Join(";", SavedFields().Skip(12).Take(7)));
        }

        /// <summary>
        /// The cases are a DIČ too short for the schema, check mode, and an unknown certificate;
        /// only the last leaves no PKP. In each case no FIK appears, a dialog starting "EET
        /// hlášení: " carries the message, no .fik is saved, and exactly one .err is saved.
        /// </summary>
        [Theory]
        [InlineData("CZ123", false, TestCertificates.VALID, "Data tržby neodpovídají schématu EET.", true)]
        [InlineData("CZ12345678", true, TestCertificates.VALID, "ověřovací režim", true)]
        [InlineData("CZ12345678", false, "0000000000000000000000000000000000000000", "Certifikát pro podpis tržby nebyl nalezen.", false)]
        public void SendWithoutFikShowsTheServiceMessage(string dic, bool checkMode, string thumbprint, string message, bool hasPkp)
        {
            WritePreferences("TaxIdNumber=" + dic, "IsCheckMode=" + checkMode, "CertThumbprint=" + thumbprint);

            var session = UiSession.Run(() => new MainForm(), (main, ui) =>
            {
                Send(main, "121");
                Assert.Equal("", Box(main, "tbFik").Text);
                Assert.Equal(hasPkp, Box(main, "tbPkp").Text != "");
            });

            Assert.Contains(session.Dialogs, d => d.StartsWith("EET hlášení: ") && d.Contains(message));
            Assert.Empty(Directory.GetFiles(m_receipts, "*.fik"));
            Assert.Single(Directory.GetFiles(m_receipts, "*.err"));
        }

        [Theory]
        [InlineData(true, false, false, "DPH (21 %): 21,00", "BKP:")]
        [InlineData(false, false, false, "Celkem: 121,00 Kč", "DPH")]
        [InlineData(true, true, false, "FIK: ", "PKP:")]
        [InlineData(false, true, true, "PKP: ", "DPH")]
        public void PrintFillsTheTemplateOfTheRevenue(bool isVatPayer, bool send, bool checkMode, string expected, string notExpected)
        {
            // A width of 200 keeps every line unwrapped, so the expected phrases stay whole.
            WritePreferences("IsVatPayer=" + isVatPayer, "IsCheckMode=" + checkMode, "PrintWidth=200");

            var session = UiSession.Run(() => new MainForm(), (main, ui) =>
            {
                // The amount is set again after the optional send, so both paths print 121. After
                // printing, the number box must read 6.
                if (send) Send(main, "121");
                Box(main, "tbAmount").Text = "121";
                UiSession.Invoke(Control(main), "btnPrint_Click");
                Assert.Equal("6", Box(main, "tbReceiptNumber").Text);
            });

            string receipt = File.ReadAllText(Directory.GetFiles(m_receipts, "*.txt").Single());
            Assert.Contains("DIČ: CZ12345678", receipt);
            Assert.Contains("Účtenka č.: 5", receipt);
            Assert.Contains(expected, receipt);
            Assert.DoesNotContain(notExpected, receipt);
            // Besides the preview dialog starting "Účtenka: ", at least one more dialog must
            // appear whose title starts neither with "Účtenka" nor with "EET".
            Assert.Contains(session.Dialogs, d => d.StartsWith("Účtenka: ") && d.Contains(expected));
            Assert.Contains(session.Dialogs, d => !d.StartsWith("Účtenka") && !d.StartsWith("EET"));
        }

        [Fact]
        public void PrintWrapsLinesAtThePrintWidth()
        {
            // At width 12 every printed line must fit in 12 characters, so "Provozovna: " and its
            // value "11" end up on separate lines.
            WritePreferences("PrintWidth=12");

            UiSession.Run(() => new MainForm(), (main, ui) =>
            {
                Send(main, "121");
                UiSession.Invoke(Control(main), "btnPrint_Click");
            });

            string[] lines = File.ReadAllLines(Directory.GetFiles(m_receipts, "*.txt").Single());
            Assert.All(lines, line => Assert.True(line.Length <= 12, line));
            Assert.Contains("Provozovna: ", lines);
            Assert.Contains("11", lines);
            // The FIK is the second field of the .fik file. It is longer than the width, so it is
            // searched in all lines joined together.
            string fik = File.ReadAllText(Directory.GetFiles(m_receipts, "*.fik").Single()).Split(';')[1];
            Assert.Contains("FIK: " + fik, string.Concat(lines));
        }

        /// <summary>
        /// New clears the FIK and amount, unlocks the amount box and shows the next number, 6. A
        /// send with the empty amount then yields no FIK and leaves the stored counter at 6.
        /// </summary>
        [Fact]
        public void NewRevenueClearsTheFormAndAnEmptyAmountSendsNothing()
        {
            WritePreferences();

            UiSession.Run(() => new MainForm(), (main, ui) =>
            {
                Send(main, "121");
                UiSession.Invoke(Control(main), "btnNew_Click");

                Assert.Equal("", Box(main, "tbFik").Text);
                Assert.Equal("", Box(main, "tbAmount").Text);
                Assert.False(Box(main, "tbAmount").ReadOnly);
                Assert.Equal("6", Box(main, "tbReceiptNumber").Text);

                UiSession.Invoke(Control(main), "btnSend_Click");
                Assert.Equal("", Box(main, "tbFik").Text);
            });

            Assert.Equal("6", Preference("ReceiptNumberNumber"));
        }

        [Fact]
        public void PreferencesAreValidatedSavedOrCancelled()
        {
            // With no preferences file, MainForm starts with empty preferences.
            File.Delete(PreferencesFile);
            var session = new UiSession();
            // First start: empty preferences fail validation, then the dialog is cancelled.
            session.Steps.Enqueue(form => UiSession.Invoke(form, "btnSave_Click"));
            session.Steps.Enqueue(form => UiSession.Invoke(form, "btnCancel_Click"));
            UiSession.Run(() => new MainForm(), (main, ui) => UiSession.Invoke(Control(main), "preferencesButton_Click"), session);

            // Single requires exactly one validation dialog, listing all four missing fields, and
            // a failed save must not create the file.
            string validation = session.Dialogs.Single(d => d.StartsWith("Chyby validace"));
            Assert.Contains("DIČ poplatníka musí být zadáno.", validation);
            Assert.Contains("ID provozovny musí být zadáno.", validation);
            Assert.Contains("ID pokladního zařízení musí být zadáno.", validation);
            Assert.Contains("Certifikát pro podpis EET tržby musí být zadán.", validation);
            Assert.False(File.Exists(PreferencesFile));

            WritePreferences();
            session = new UiSession();
            // The second session saves "Káva", then changes the name to "Čaj" and cancels. Both
            // the form and the file must still hold "Káva".
            session.Steps.Enqueue(form =>
            {
                UiSession.Field<TextBox>(form, "tbItemName").Text = "Káva";
                UiSession.Invoke(form, "btnSave_Click");
            });
            session.Steps.Enqueue(form =>
            {
                UiSession.Field<TextBox>(form, "tbItemName").Text = "Čaj";
                UiSession.Invoke(form, "btnCancel_Click");
            });
            UiSession.Run(() => new MainForm(), (main, ui) =>
            {
                UiSession.Invoke(Control(main), "preferencesButton_Click");
                Assert.Equal("Káva", Box(main, "tbItem").Text);
                UiSession.Invoke(Control(main), "preferencesButton_Click");
                Assert.Equal("Káva", Box(main, "tbItem").Text);
            }, session);

            Assert.Equal("Káva", Preference("ItemName"));
        }

        [Fact]
        public void PreferencesPickTheCertificateFromTheStore()
        {
            WritePreferences("CertThumbprint=");
            var session = new UiSession();
            // The load button opens the certificate list as a further dialog. The next step picks
            // the valid certificate and closes that dialog with OK, and the last step saves the
            // preferences.
            session.Steps.Enqueue(form => UiSession.Invoke(form, "btnLoadCertificate_Click"));
            session.Steps.Enqueue(form =>
            {
                var list = InProcess.Find<ListBox>(form, "certificates");
                list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(item => item.EndsWith(TestCertificates.VALID));
                form.DialogResult = DialogResult.OK;
            });
            session.Steps.Enqueue(form => UiSession.Invoke(form, "btnSave_Click"));

            UiSession.Run(() => new MainForm(), (main, ui) => UiSession.Invoke(Control(main), "preferencesButton_Click"), session);

            Assert.Equal(TestCertificates.VALID, Preference("CertThumbprint"));
        }

        [Fact]
        public void AboutBoxAndSettingsOpen()
        {
            WritePreferences();

            var session = UiSession.Run(() => new MainForm(), (main, ui) =>
            {
                UiSession.Invoke(Control(main), "aboutButton_Click");
                // Double-clicking the total-amount label shows the current settings, which include
                // the DIČ from the preferences.
                UiSession.Invoke(Control(main), "lbTotalAmount_DoubleClick");
            });

            Assert.Contains(session.Dialogs, d => d.StartsWith("O aplikaci: "));
            Assert.Contains(session.Dialogs, d => d.StartsWith("Aktuální nastavení aplikace: ") && d.Contains("TaxIdNumber: CZ12345678"));
        }

        [Fact]
        public void StartWithAFileSendsItsRecordAndExits()
        {
            WritePreferences();
            string record = Path.Combine(m_receipts, "record.csv");
            // The record carries its own DIČ, premises, register, number R-7 and date, and leaves
            // the certificate field empty.
            File.WriteAllText(record, "7;;False;False;True;CZ87654321;;12;POKL2;R-7;13.12.2026 10:00:00;121.00;0.00;100.00;21.00;" +
                                      "0.00;0.00;0.00;0.00;0.00;0.00;0.00;0.00;0.00;0.00;;;0;2000\r\n");

            // The callback is null: with auto-run and auto-exit, the form sends the file's record
            // itself and then ends.
            UiSession.Run(() => new MainForm { FileName = record, IsAutoRun = true, IsAutoExit = true }, null);

            string[] fields = SavedFields();
            // The saved .eet takes its number, premises, register and date from the record, and
            // its thumbprint from the preferences.
            Assert.Equal("R-7", fields[0]);
            Assert.Equal(TestCertificates.VALID, fields[1]);
            Assert.Equal("CZ87654321", fields[5]);
            Assert.Equal("12", fields[7]);
            Assert.Equal("POKL2", fields[8]);
            Assert.Equal("13.12.2026 10:00:00", fields[10]);
            Assert.StartsWith("R-7;", File.ReadAllText(Directory.GetFiles(m_receipts, "*.fik").Single()));
            // The stored counter stays at 5, because the record supplies its own receipt number.
            Assert.Equal("5", Preference("ReceiptNumberNumber"));
        }
    }
}
