/*
 * Runs the sender program as a separate process, once per INI section, and checks the key=value
 * answer file, the files written beside it (ST_SHORT.MSG, ST_FULL.MSG, EXCEPT.MSG, DZDPN.dat) and
 * what the program keeps in the data folder. The constructor installs the test certificates and
 * points WELRENEX_STANDIN at a new copy of the sample data. xUnit builds a new instance for each
 * test, so every test gets its own working folder and data copy. A test that submits and then
 * polls makes two runs against the same copy, which is how the second run sees what the first one
 * stored. The exit-code tests call ProgramRunner directly, because Run insists on exit code 0.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.Pkcs;
using System.Text;
using WelreNex.Tests.Helpers;
using Xunit;

namespace WelreNex.Tests
{
    /// <summary>
    /// 001 WelreNex.Government.Sender, run as the host runs it, against a fresh copy of the stand-in
    /// data.
    /// </summary>
    public class GovernmentSenderTests
    {
        /// <summary>
        /// Resolved by ProgramRunner.ExePath in the test base directory and started under mono.
        /// </summary>
        private const string EXE = "WelreNex.Government.Sender.exe";
        /// <summary>
        /// Temporary working folder of this test; input.ini and any hand-written documents go here,
        /// and the output goes in its out subfolder.
        /// </summary>
        private readonly string m_folder = ProgramRunner.NewFolder();
        /// <summary>
        /// Root of this test's data copy, which S resolves paths into.
        /// </summary>
        private readonly string m_standIn;

        /// <summary>
        /// Install must run first: it sets WELRENEX_STANDIN to the shared sample folder, and
        /// UseStandInCopy then overrides that with the copy. In the other order the program would
        /// write into the shared folder.
        /// </summary>
        public GovernmentSenderTests()
        {
            TestCertificates.Install();
            m_standIn = TestCertificates.UseStandInCopy();
        }

        // The output goes to a folder of its own, not the working folder, as the host does.
        private string Output => Path.Combine(Directory.CreateDirectory(Path.Combine(m_folder, "out")).FullName, "output.txt");

        /// <summary>
        /// ST_SHORT.MSG, ST_FULL.MSG, EXCEPT.MSG and DZDPN.dat are looked up in the output file's
        /// folder, not in the working folder.
        /// </summary>
        private string Beside(string name) => Path.Combine(Path.GetDirectoryName(Output), name);

        /// <summary>
        /// Files beside the output are read as code page 852, the same encoding Run uses for the
        /// output file.
        /// </summary>
        private static string Read(string file) => File.ReadAllText(file, Encoding.GetEncoding(852));

        private string S(string path) => Path.Combine(m_standIn, path);

        /// <summary>
        /// Runs one section and answers the main output file's keys.
        /// </summary>
        private Dictionary<string, string> Run(string section, params string[] lines)
        {
            // The input holds a single section with CRLF line ends, for example "[IsirFind]"
            // followed by "Ico=12345678".
            string input = Path.Combine(m_folder, "input.ini");
            File.WriteAllText(input, "[" + section + "]\r\n" + string.Join("\r\n", lines) + "\r\n");
            // Exit code 0 is required even when the run only produces EXCEPT.MSG, as in
            // ConfigurationErrorsGoToExceptMsg.
            Assert.Equal(0, ProgramRunner.Run(EXE, m_folder, input, Output));
            // The first output line is skipped. Each other line splits at its first '=', so a
            // value may itself contain '='; a repeated key would make ToDictionary throw. With no
            // output file the dictionary is empty, and any key lookup fails.
            return File.Exists(Output)
                ? File.ReadAllLines(Output, Encoding.GetEncoding(852)).Skip(1).ToDictionary(l => l.Split('=')[0], l => l.Substring(l.IndexOf('=') + 1))
                : new Dictionary<string, string>();
        }

        /// <summary>
        /// A complete CsszSubmit configuration; only the document path is wrapped in single quotes.
        /// </summary>
        private string[] CsszSubmitLines(string document) => new[]
        {
            "XmlFileName='" + document + "'", "VarSymbol=1234567890", "ClassName=CSSZ_PVPOJ", "EType=PVPOJ16",
            "Email=mzdy@firma.example", "CsszCertificateFileName=" + S("cssz/cssz-2019.cer"),
            "SignCertificateThumbprint=" + TestCertificates.VALID, "CsszMessageEnvelope=" + S("templates/CsszMessage.xml"),
            "GovTalkMessageEnvelopeWin1250=" + S("templates/GovTalkWin1250.xml"), "GovTalkMessageEnvelopeUtf8=" + S("templates/GovTalkUtf8.xml")
        };

        /// <summary>
        /// Dates are given as dd.MM.yyyy, and one certificate thumbprint serves for both signing
        /// and encryption.
        /// </summary>
        private string[] ENeschopenkaSubmitLines(string from, string to) => new[]
        {
            "DateFrom=" + from, "DateTo=" + to, "CsszCertificateFileName=" + S("cssz/cssz-2019.cer"),
            "SignCertificateThumbprint=" + TestCertificates.VALID, "EncryptionCertificateThumbprint=" + TestCertificates.VALID,
            "CsszMessageEnvelope=" + S("templates/CsszMessage.xml"), "GovTalkMessageEnvelopeUtf8=" + S("templates/GovTalkUtf8.xml")
        };

        /// <summary>
        /// bool.ToString turns onlyTest into "True" or "False".
        /// </summary>
        private Dictionary<string, string> EpoSubmit(bool onlyTest) => Run("EpoSubmit",
            "XmlFileName=" + S("samples/epo-dphdp3.xml"), "XmlDocumentName=DPHDP3",
            "SignCertificateThumbprint=" + TestCertificates.VALID, "OnlyTestDocument=" + onlyTest);

        [Fact]
        public void CsszSubmitGetsACorrelationIdAndWritesTheDetailsBesideTheOutput()
        {
            var result = Run("CsszSubmit", CsszSubmitLines(S("samples/cssz-document.xml")));

            // A correlation id is 32 uppercase hexadecimal characters.
            Assert.Matches("^[0-9A-F]{32}$", result["CorrelationId"]);
            Assert.Equal("Přijato", result["State"]);
            Assert.Equal("WelreNex Test", result["CertName"]);
            // The encryption thumbprint reported must be that of the certificate file given in
            // CsszCertificateFileName.
            Assert.Equal(TestCertificates.CSSZ, result["EncryptionCertThumbprint"]);
            Assert.Equal("utf-8", result["XmlEncoding"]);
            Assert.Contains("acknowledgement", File.ReadAllText(result["XmlFile"]));
            Assert.Equal("Podání bylo přijato ke zpracování.", Read(Beside("ST_SHORT.MSG")));
            // The full message must mention the new correlation id.
            Assert.Contains(result["CorrelationId"], Read(Beside("ST_FULL.MSG")));
        }

        [Fact]
        public void CsszPollFindsTheSubmission()
        {
            // The poll finds this submission only because both runs share this test's data copy.
            string id = Run("CsszSubmit", CsszSubmitLines(S("samples/cssz-document.xml")))["CorrelationId"];

            var result = Run("CsszPoll", "CorrelationId=" + id);

            Assert.Equal(id, result["CorrelationId"]);
            Assert.Equal("Zpracováno", result["State"]);
            // The polled answer carries the VarSymbol sent in the submission.
            Assert.Contains("VarSymbol=\"1234567890\"", File.ReadAllText(result["XmlFile"]));
        }

        [Fact]
        public void CsszPollOfAnUnknownIdAnswersAnErrorInWindows1250()
        {
            // This id has 16 characters, not the 32 of a real submission, so it cannot match one.
            var result = Run("CsszPoll", "CorrelationId=0123456789ABCDEF");

            Assert.Equal("Chyba", result["State"]);
            Assert.Equal("windows-1250", result["XmlEncoding"]);
            // The answer is read as code page 1250, because XmlEncoding reports windows-1250.
            Assert.Contains("Podání s CorrelationId 0123456789ABCDEF nebylo nalezeno.",
                File.ReadAllText(result["XmlFile"], Encoding.GetEncoding(1250)));
        }

        [Fact]
        public void CsszENeschopenkaSubmitGetsACorrelationId()
        {
            var result = Run("CsszENeschopenkaSubmit", ENeschopenkaSubmitLines("01.11.2026", "30.11.2026"));

            Assert.Matches("^[0-9A-F]{32}$", result["CorrelationId"]);
            Assert.Equal("Přijato", result["State"]);
        }

        [Fact]
        public void CsszENeschopenkaPollWritesTheNotificationsOfTheRequestedDates()
        {
            string id = Run("CsszENeschopenkaSubmit", ENeschopenkaSubmitLines("01.11.2026", "30.11.2026"))["CorrelationId"];

            // Polling needs the encryption thumbprint again.
            var result = Run("CsszENeschopenkaPoll", "CorrelationId=" + id, "EncryptionCertificateThumbprint=" + TestCertificates.VALID);

            Assert.Equal("Zpracováno", result["State"]);
            string data = Read(Beside("DZDPN.dat"));
            // The decision number is padded with spaces to a width of 20: "E1234567890" is 11
            // characters plus 9 spaces.
            Assert.Contains("CislRozh=E1234567890         " + System.Environment.NewLine, data);
            // The other notification in the data copy must not be written, because the file holds
            // only notifications in the requested range.
            Assert.DoesNotContain("E2234567890", data);
        }

        [Fact]
        public void CsszENeschopenkaIsdsWritesTheDzdpnLayout()
        {
            string message = Path.Combine(m_folder, "isds.xml");
            // File.WriteAllText writes UTF-8 by default, which matches the encoding the XML
            // declares.
            File.WriteAllText(message, "<?xml version=\"1.0\" encoding=\"utf-8\"?><Zprava><CsszENeschopenkaData>" +
                "<CisloRozhodnuti>E123456789012345678901</CisloRozhodnuti><RodneCislo>8001011234</RodneCislo><DatumNarozeni>1980-01-01</DatumNarozeni>" +
                "<Jmeno>Jan</Jmeno><Prijmeni>Novák</Prijmeni><KodDruhuCinnosti>12</KodDruhuCinnosti><IsPracovniUraz>true</IsPracovniUraz>" +
                "<DatumNeschopenOd>2026-11-02</DatumNeschopenOd><AdresaUlice>Nová</AdresaUlice><AdresaCisloPopisne>12</AdresaCisloPopisne>" +
                "<AdresaCisloOrientacni>3</AdresaCisloOrientacni><AdresaPsc>11000</AdresaPsc><AdresaObec>Praha</AdresaObec><AdresaKodStatu></AdresaKodStatu>" +
                string.Concat(Enumerable.Repeat("<Vychazka><DatumVychazkyOd>2026-11-02</DatumVychazkyOd><DatumVychazkyDo>2026-11-15</DatumVychazkyDo>" +
                                                "<Interval><CasOd>08:00</CasOd><CasDo>10:00</CasDo></Interval></Vychazka>", 3)) +
                "<DatumVznikuNotifikace>2026-11-02T09:15:00</DatumVznikuNotifikace><NotificationType>VZNIK</NotificationType>" +
                "</CsszENeschopenkaData></Zprava>");

            var result = Run("CsszENeschopenkaIsds", "IsdsXMLFile=" + message);

            // DataFile names the DZDPN.dat written beside the output.
            Assert.Equal(Beside("DZDPN.dat"), result["DataFile"]);
            string[] lines = Read(Beside("DZDPN.dat")).Replace("\r", "").Split('\n');
            // The same 20-character field truncates: the 22-character "E123456789012345678901"
            // keeps its first 20 characters.
            Assert.Equal("CislRozh=E1234567890123456789", lines[0]);
            // The birth number is padded to 11 characters: 10 digits plus one space.
            Assert.Equal("RC=8001011234 ", lines[1]);
            Assert.Equal("ECP=", lines[2]);
            // The ISO date 1980-01-01 is written as dd.MM.yy, giving 01.01.80.
            Assert.Equal("DatNaroz=01.01.80", lines[3]);
            // The activity code "12" keeps only its first character.
            Assert.Equal("DruhCinn=1", lines[6]);
            // The value true is written as "A".
            Assert.Equal("PracUraz=A", lines[10]);
            // A missing end date becomes 8 spaces, the width of a dd.MM.yy date.
            Assert.Equal("DatumDo=        ", lines[14]);
            // The address is built as street number/orientation number, postcode town; the empty
            // country code adds nothing.
            Assert.Equal("Pobyt=Nová 12/3, 11000 Praha", lines[16]);
            // The three outings are joined with "; " and the result is cut to 80 characters.
            Assert.Equal("VychDat=" + "02.11.26-15.11.26 08:00-10:00; 02.11.26-15.11.26 08:00-10:00; 02.11.26-15.11.26 08:00-10:00".Substring(0, 80), lines[17]);
            // The notification time 09:15:00 keeps its seconds after a dd.MM.yy date.
            Assert.Equal("DatNotif=02.11.26 09:15:00", lines[18]);
        }

        [Fact]
        public void EpoSubmitFilesASignedDocument()
        {
            var result = EpoSubmit(false);

            Assert.Equal("True", result["IsOk"]);
            Assert.Matches("^[0-9]{8}$", result["Number"]);
            // The password is 8 characters long; its content is not checked.
            Assert.Equal(8, result["Password"].Length);
            Assert.Contains("<CisloPodani>" + result["Number"] + "</CisloPodani>", File.ReadAllText(result["XmlFile"]));
            // CheckSignature(true) checks only the signature, not the certificate chain. Comparing
            // Content with the file's bytes proves the document is embedded unchanged, not
            // detached.
            var cms = new SignedCms();
            cms.Decode(File.ReadAllBytes(result["Pkcs7File"]));
            cms.CheckSignature(true);
            Assert.Equal(TestCertificates.VALID, cms.SignerInfos[0].Certificate.Thumbprint);
            Assert.Equal(File.ReadAllBytes(S("samples/epo-dphdp3.xml")), cms.ContentInfo.Content);
        }

        [Fact]
        public void EpoSubmitOfATestDocumentOnlyChecksIt()
        {
            var result = EpoSubmit(true);

            Assert.Equal("Zkontrolováno", result["State"]);
            // A test-only submission gets no number.
            Assert.Equal("", result["Number"]);
            Assert.True(File.Exists(result["Pkcs7File"]));
            // Passes when the epo folder is absent or empty, so nothing was filed.
            Assert.False(Directory.Exists(S("epo")) && Directory.GetFiles(S("epo")).Any());
        }

        [Fact]
        public void EpoStateAnswersByNumberAndPassword()
        {
            var submitted = EpoSubmit(false);

            var state = Run("EpoState", "Number=" + submitted["Number"], "Password=" + submitted["Password"]);
            Assert.Equal("True", state["IsOk"]);
            Assert.Equal(submitted["DocumentId"], state["DocumentId"]);

            // The same number with a wrong password gives IsOk False, and the reason appears in
            // ST_SHORT.MSG.
            var wrong = Run("EpoState", "Number=" + submitted["Number"], "Password=WRONG");
            Assert.Equal("False", wrong["IsOk"]);
            Assert.Contains("nesouhlasí heslo", Read(Beside("ST_SHORT.MSG")));
        }

        [Fact]
        public void EpoOfflineStateAnswersByDocumentId()
        {
            var submitted = EpoSubmit(false);

            var state = Run("EpoOfflineState", "DocumentId=" + submitted["DocumentId"]);

            Assert.Equal("True", state["IsOk"]);
            Assert.Equal(submitted["Number"], state["Number"]);
            // An offline lookup by document id returns the number but no password.
            Assert.Equal("", state["Password"]);
        }

        [Fact]
        public void UnreliablePayerStatusAnswersEachNumber()
        {
            // Lists are passed as a count plus indexed keys, and the answers use the same scheme
            // with nested indexes, such as VatPayerInfo.0.StdBankAccount.0.
            var result = Run("UnreliablePayerStatus", "VatNumbersCount=2", "VatNumber.0=12345678", "VatNumber.1=99999999");

            Assert.Equal("2", result["VatPayerInfoCount"]);
            Assert.Equal("NE", result["VatPayerInfo.0.UnreliablePayer"]);
            Assert.Equal("0100", result["VatPayerInfo.0.StdBankAccount.0.BankCode"]);
            Assert.Equal("99999999", result["VatPayerInfo.1.VatNumber"]);
            Assert.Equal("NENALEZEN", result["VatPayerInfo.1.UnreliablePayer"]);
        }

        [Fact]
        public void UnreliablePayerListHoldsTheUnreliableOnly()
        {
            var result = Run("UnreliablePayerList", "ShowErrors=False");

            // Only one payer in the data copy is reported as unreliable.
            Assert.Equal("1", result["VatPayerInfoCount"]);
            Assert.Equal("87654321", result["VatPayerInfo.0.VatNumber"]);
            Assert.Equal("True", result["VatPayerInfo.0.NonStdBankAccount.0.IsDateOfEndSpecified"]);
        }

        [Fact]
        public void IsirFindWritesTheProceedings()
        {
            var result = Run("IsirFind", "Ico=12345678");

            Assert.Equal("1", result["IsirDataCount"]);
            Assert.Equal("Stavby Novák s.r.o.", result["IsirData.0.OrganizationName"]);
            Assert.Equal("KONKURS", result["IsirData.0.DruhStavuKonkursu"]);
        }

        [Fact]
        public void IsirMultipleFindPrefixesEachRequest()
        {
            // Not every request carries every key: request 0 gives an Ico, request 1 a name and
            // birth date, request 2 a name with OnlyActual. Each answer is prefixed with
            // "Request." and its index.
            var result = Run("IsirMultipleFind", "RequestCount=3", "Ico.0=12345678",
                "Name.1=černý", "DateOfBirth.1=03.03.1975", "Name.2=Černý", "OnlyActual.2=True");

            Assert.Equal("3", result["RequestCount"]);
            Assert.Equal("12345678", result["Request.0.IsirData.0.Ico"]);
            Assert.Equal("Karel", result["Request.1.IsirData.0.FirstName"]);
            Assert.Equal("True", result["Request.1.IsirData.0.IsDateOfBirthSpecified"]);
            Assert.Equal("0", result["Request.2.IsirDataCount"]);
        }

        [Fact]
        public void ConfigurationErrorsGoToExceptMsg()
        {
            // The settings lack ClassName and SignCertificateThumbprint and name a template that
            // does not exist. Every problem must be listed in EXCEPT.MSG, and no output file may
            // be written.
            Run("CsszSubmit", "XmlFileName=" + S("samples/cssz-document.xml"), "CsszMessageEnvelope=" + S("templates/Missing.xml"));
            string errors = Read(Beside("EXCEPT.MSG"));
            Assert.Contains("ClassName: Hodnota není vyplněna.", errors);
            Assert.Contains("SignCertificateThumbprint: Hodnota není vyplněna.", errors);
            Assert.Contains("CsszMessageEnvelope: Šablona " + S("templates/Missing.xml") + " nebyla nalezena.", errors);
            // Reading Output creates the out folder but not the file, so this checks only the
            // file.
            Assert.False(File.Exists(Output));

            // DateFrom is later than DateTo. EXCEPT.MSG is rewritten, and after Trim it must hold
            // exactly this one message.
            Run("CsszENeschopenkaSubmit", ENeschopenkaSubmitLines("30.11.2026", "01.11.2026"));
            Assert.Equal("DateFrom: Datum od je pozdější než datum do.", Read(Beside("EXCEPT.MSG")).Trim());

            // None of Ico, Rc or Name is given.
            Run("IsirFind", "OnlyActual=True");
            Assert.Contains("Ico, Rc, Name", Read(Beside("EXCEPT.MSG")));
        }

        [Fact]
        public void DocumentEncodingChoosesTheEnvelope()
        {
            string win1250 = Path.Combine(m_folder, "document-1250.xml");
            // The text is written in code page 1250 so that its bytes match the declared encoding;
            // the surname has letters outside ASCII.
            File.WriteAllText(win1250, "<?xml version=\"1.0\" encoding=\"windows-1250\"?>\r\n<pvpoj prijmeni=\"Žluťoučký\" />", Encoding.GetEncoding(1250));

            string id = Run("CsszSubmit", CsszSubmitLines(win1250))["CorrelationId"];

            // The program keeps each submission at cssz/submissions/<CorrelationId>.xml in the
            // data copy.
            string kept = File.ReadAllText(S("cssz/submissions/" + id + ".xml"));
            Assert.Contains("encoding=\"windows-1250\"", kept);
            Assert.Contains("Žluťoučký", kept);
        }

        [Fact]
        public void UnknownDocumentEncodingEndsWithExitCode1()
        {
            string latin2 = Path.Combine(m_folder, "document-latin2.xml");
            // iso-8859-2 is declared. ProgramRunner is called directly because Run would insist on
            // exit code 0.
            File.WriteAllText(latin2, "<?xml version=\"1.0\" encoding=\"iso-8859-2\"?>\r\n<pvpoj />");
            string input = Path.Combine(m_folder, "input.ini");
            File.WriteAllText(input, "[CsszSubmit]\r\n" + string.Join("\r\n", CsszSubmitLines(latin2)) + "\r\n");

            Assert.Equal(1, ProgramRunner.Run(EXE, m_folder, input, Output));
            Assert.Contains("nepodařilo zjistit kódování", Read(Beside("EXCEPT.MSG")));
        }

        [Fact]
        public void SameInputAndOutputEndsWithExitCode2()
        {
            string input = Path.Combine(m_folder, "input.ini");
            File.WriteAllText(input, "[UnreliablePayerList]\r\nShowErrors=False\r\n");

            // Input and output are the same path. Enter is pressed while the program runs so that
            // a message box cannot hold it, and no EXCEPT.MSG may appear.
            Assert.Equal(2, ProgramRunner.RunConfirmingWindows(EXE, m_folder, input, input));
            Assert.False(File.Exists(Beside("EXCEPT.MSG")));
        }
    }
}
