/*
 * Runs the certificate tool as a separate process through ProgramRunner, or in this test process
 * through InProcess, with an INI file as its first argument and an output path as its second. It
 * then checks the exit code, the exact output lines, and the message files the tool leaves in the
 * folder. In-process runs hand each form the tool opens to a callback, which fills the form and
 * presses its buttons. Each test gets its own folder, and the test certificates are installed
 * before every test.
 */
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;
using WelreNex.Tests.Helpers;
using Xunit;

namespace WelreNex.Tests
{
    /// <summary>
    /// 003 WelreNex.Cert.Sender, run as the host runs it: an INI file and an output file.
    /// </summary>
    public class CertSenderTests
    {
        private const string EXE = "WelreNex.Cert.Sender.exe";
        /// <summary>
        /// xUnit builds a new instance for every test, so each test writes its input, output and
        /// message files into a folder of its own.
        /// </summary>
        private readonly string m_folder = ProgramRunner.NewFolder();

        public CertSenderTests()
        {
            TestCertificates.Install();
        }

        private string Input => Path.Combine(m_folder, "input.ini");
        private string Output => Path.Combine(m_folder, "output.txt");

        /// <summary>
        /// The tool's text files are decoded with code page 852, so Czech messages such as "Chybné
        /// období" can be compared as written.
        /// </summary>
        private static string Read(string file) => File.ReadAllText(file, Encoding.GetEncoding(852));

        /// <summary>
        /// The INI is written first, so the program always reads this test's request. The returned
        /// value is the process exit code, which the tests compare with 0, 1 or 2.
        /// </summary>
        private int Run(string ini)
        {
            File.WriteAllText(Input, ini);
            return ProgramRunner.Run(EXE, m_folder, Input, Output);
        }

        /// <summary>
        /// Program is found through a public type of the same assembly and called with the same two
        /// arguments as the process run. The callback receives the form the program shows, so a
        /// test can act as the user before the run returns.
        /// </summary>
        private void RunInProcess(string ini, System.Action<Form> answer)
        {
            File.WriteAllText(Input, ini);
            InProcess.RunMain(typeof(WelreNex.Cert.Sender.CertValidByThumprintApplicationConfiguration).Assembly.GetType("WelreNex.Cert.Sender.Program"), new[] { Input, Output }, answer);
        }

        /// <summary>
        /// The test picks the list entry whose text ends with the valid thumbprint and presses OK.
        /// The output must open with the [SelectedCertificate] section.
        /// </summary>
        [Fact]
        public void SelectCertificateWritesThePickedCertificate()
        {
            RunInProcess("[SelectCertificate]\r\nShowErrors=False\r\n", form =>
            {
                var list = InProcess.Find<ListBox>(form, "certificates");
                // FindIndex gives -1 when no entry ends with the thumbprint, and that value leaves
                // the list with nothing selected.
                list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(item => item.EndsWith(TestCertificates.VALID));
                InProcess.Find<Button>(form, "ok").PerformClick();
            });

            string output = Read(Output);
            Assert.StartsWith("[SelectedCertificate]", output);
            Assert.Contains("Thumbprint=" + TestCertificates.VALID, output);
            Assert.Contains("HasPrivateKey=True", output);
            Assert.Contains("NotAfter=01.01.2055 00:00:00", output);
        }

        [Fact]
        public void SelectCertificateCancelledWritesEmptyValues()
        {
            // Contains on the line array needs a line that is exactly "Thumbprint=", so a
            // cancelled choice writes the key with an empty value.
            RunInProcess("[SelectCertificate]\r\nShowErrors=False\r\n", form => InProcess.Find<Button>(form, "cancel").PerformClick());

            Assert.Contains("Thumbprint=", File.ReadAllLines(Output));
        }

        [Fact]
        public void DisplayCertificateShowsTheCertificate()
        {
            string shown = null;
            RunInProcess($"[DisplayCertificate]\r\nThumbprint='{TestCertificates.VALID}'\r\nShowErrors=False\r\n", form =>
            {
                shown = InProcess.Find<TextBox>(form, "certificateDetails").Text;
                InProcess.Find<Button>(form, "ok").PerformClick();
            });

            Assert.Contains(TestCertificates.VALID, shown);
            Assert.Contains("01.01.2055", shown);
            // Showing a certificate writes only a fixed two-line result section.
            Assert.Equal(new[] { "[DisplayCertificateResult]", "None=None" }, File.ReadAllLines(Output));
        }

        /// <summary>
        /// Three cases: a valid certificate, an expired one, and a thumbprint of no installed
        /// certificate. A bool formats as "True" or "False", so the expected lines read, for
        /// example, "IsValid=False".
        /// </summary>
        [Theory]
        [InlineData(TestCertificates.VALID, true, true)]
        [InlineData(TestCertificates.EXPIRED, false, true)]
        [InlineData("0000000000000000000000000000000000000000", false, false)]
        public void CertificateValidByThumbprint(string thumbprint, bool valid, bool exists)
        {
            Assert.Equal(0, Run($"[CertificateValidByThumbprint]\r\nThumbprint='{thumbprint}'\r\n"));

            Assert.Equal(new[] { "[CertificateValidByThumbprintResult]", "IsValid=" + valid, "IsCertificateExists=" + exists },
                File.ReadAllLines(Output));
        }

        [Theory]
        [InlineData("test.cer", true, true)]
        [InlineData("expired.cer", false, true)]
        [InlineData("missing.cer", false, false)]
        public void CertificateValidByFileName(string file, bool valid, bool exists)
        {
            // The exit code is 0 even for a file that does not exist; that case is reported only
            // through IsCertificateExists=False.
            Assert.Equal(0, Run($"[CertificateValidByFileName]\r\nFileName='{TestCertificates.Data(file)}'\r\n"));

            Assert.Equal(new[] { "[CertificateValidByFileNameResult]", "IsValid=" + valid, "IsCertificateExists=" + exists },
                File.ReadAllLines(Output));
        }

        [Fact]
        public void GetCsszCertPutsTheCertificatesOfThePeriodIntoTheAddressBook()
        {
            // From and To are day.month.year values in quotes. Success is shown by the ČSSZ test
            // certificate turning up in the current user's AddressBook store.
            Assert.Equal(0, Run("[GetCsszCert]\r\nFrom='11.11.2019'\r\nTo='13.11.2019'\r\n"));

            Assert.Equal(new[] { "[GetCsszCertResult]", "IsOk=True" }, File.ReadAllLines(Output));
            var store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            Assert.NotEmpty(store.Certificates.Find(X509FindType.FindByThumbprint, TestCertificates.CSSZ, false));
            store.Close();
        }

        /// <summary>
        /// The cases are a period with no certificate, day 41 that is no date, and From after To.
        /// Each still exits with 0, writes IsOk=False, and leaves the reason in ST_SHORT.MSG.
        /// </summary>
        [Theory]
        [InlineData("11.11.2010", "13.11.2010", "nebyl nalezen")]
        [InlineData("41.11.2019", "13.11.2019", "Chybné období")]
        [InlineData("13.11.2019", "11.11.2019", "Chybné období")]
        public void GetCsszCertWithoutCertificateOrWithWrongDatesIsNotOk(string from, string to, string message)
        {
            Assert.Equal(0, Run($"[GetCsszCert]\r\nFrom='{from}'\r\nTo='{to}'\r\n"));

            Assert.Equal(new[] { "[GetCsszCertResult]", "IsOk=False" }, File.ReadAllLines(Output));
            Assert.Contains(message, Read(Path.Combine(m_folder, "ST_SHORT.MSG")));
        }

        [Fact]
        public void SameInputAndOutputEndsWithExitCode2()
        {
            File.WriteAllText(Input, "[CertificateValidByThumbprint]\r\nThumbprint='1'\r\n");

            // The input file is also passed as the output path. The run ends with exit code 2 and
            // writes no EXCEPT.MSG.
            Assert.Equal(2, ProgramRunner.RunConfirmingWindows(EXE, m_folder, Input, Input));
            Assert.False(File.Exists(Path.Combine(m_folder, "EXCEPT.MSG")));
        }

        [Fact]
        public void ConfigurationThatThrowsWritesExceptMsg()
        {
            // The INI differs from the display test above only in having no ShowErrors line. The
            // run exits with 1, records a FormatException in EXCEPT.MSG, and writes no output
            // file.
            Assert.Equal(1, Run($"[DisplayCertificate]\r\nThumbprint='{TestCertificates.VALID}'\r\n"));

            Assert.Contains("FormatException", Read(Path.Combine(m_folder, "EXCEPT.MSG")));
            Assert.False(File.Exists(Output));
        }
    }
}
