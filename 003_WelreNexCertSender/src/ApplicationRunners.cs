/*
 * Carries out the five certificate operations. Each runner calls one CertUi method and turns its
 * result into INI-style text for the caller to save. Every runner writes a main file at the
 * configured OutputFileName whose first line is a bracketed result section. The validity checks
 * add IsValid and IsCertificateExists. The GetCsszCert runner adds IsOk, plus a second
 * ST_SHORT.MSG file beside the main file holding the response's error message. Runners only build
 * OutputFileInfo objects; ApplicationRunner writes them.
 */
using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Windows.Forms;

namespace WelreNex.Cert.Sender
{
    // @Documentation:
    // [SelectCertificate]

    internal class SelectCertRunner : IApplicationRunner
    {
        private readonly SelectCertApplicationConfiguration m_configuration;

        public SelectCertRunner(SelectCertApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        #region Implementation of IApplicationRunner
        public IEnumerable<OutputFileInfo> Run()
        {
            X509Certificate2 certificate = CertUi.SelectFromStore("Vybrat certifikát", "Vyberte certifikát pro podepsání písemnosti");
  
            // The result is written even when the certificate is null; BuildOutputContent handles
            // that case.
            OutputFileInfo file = new OutputFileInfo(m_configuration.OutputFileName, BuildOutputContent(certificate));
            
            return new List<OutputFileInfo> { file };
        }
        #endregion

        /// <summary>
        /// Every property is read through ?. so a null certificate still yields the header and all
        /// twelve keys, with empty values such as "Name=". Boolean keys are written as True or
        /// False.
        /// </summary>
        private static string BuildOutputContent(X509Certificate2 certificate)
        {
            StringBuilder sb = new StringBuilder();

            sb.AppendLine("[SelectedCertificate]");
            // The same SimpleName lookup serves both lines: false reads the subject's name, true
            // the issuer's.
            sb.AppendLine("Name=" + certificate?.GetNameInfo(X509NameType.SimpleName, false));
            sb.AppendLine("IssuerName=" + certificate?.GetNameInfo(X509NameType.SimpleName, true));
            sb.AppendLine($"{Const.ARCHIVED}={certificate?.Archived}");
            sb.AppendLine("FriendlyName=" + certificate?.FriendlyName);
            sb.AppendLine($"{Const.HAS_PRIVATE_KEY}={certificate?.HasPrivateKey}");
            sb.AppendLine("Issuer=" + certificate?.Issuer);
            // Dates are written as day.month.year with 24-hour time. For a null certificate the
            // nullable DateTime formats as an empty value.
            sb.AppendLine($"{Const.NOT_AFTER}={certificate?.NotAfter:dd.MM.yyyy HH:mm:ss}");
            sb.AppendLine($"{Const.NOT_BEFORE}={certificate?.NotBefore:dd.MM.yyyy HH:mm:ss}");
            sb.AppendLine("SerialNumber=" + certificate?.SerialNumber);
            sb.AppendLine("Subject=" + certificate?.Subject);
            sb.AppendLine($"{Const.VERSION}={certificate?.Version}");
            sb.AppendLine("Thumbprint=" + certificate?.Thumbprint);

            return sb.ToString();
        }
    }

    // @Documentation:
    // [DisplayCertificate]

    internal class DisplayCertRunner : IApplicationRunner
    {
        private readonly DisplayCertApplicationConfiguration m_configuration;
        private readonly StringBuilder m_mainContent;

        public DisplayCertRunner(DisplayCertApplicationConfiguration configuration)
        {
            m_configuration = configuration;

            // The main content is fixed and built once: the file only says that display ran,
            // whatever the outcome, and failures reach the user only through the message box in
            // Run.
            m_mainContent = new StringBuilder()
                .AppendLine("[DisplayCertificateResult]")
                .AppendLine("None=None");
        }

        #region Implementation of IApplicationRunner
        public IEnumerable<OutputFileInfo> Run()
        {
            DisplayCertificateResponse response = CertUi.DisplayCertificate(m_configuration.CertThumbprint);
            
            // The error box appears only when the display failed and ShowErrors is true; otherwise
            // a failure leaves no trace in the output.
            if (!response.IsOk && m_configuration.ShowErrors)
            {
                MessageBox.Show(null, response.ErrorMessage, "Chyba zobrazení certifikátu", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            List<OutputFileInfo> outputFiles = new List<OutputFileInfo> {CreateMainOutputFileInfo()};

            return outputFiles;
        }

        private OutputFileInfo CreateMainOutputFileInfo()
        {
            OutputFileInfo outputFile = new OutputFileInfo(m_configuration.OutputFileName, m_mainContent.ToString());

            return outputFile;
        }
        #endregion
    }

    // @Documentation:
    // [CertificateValidByThumbprint]
    // Thumbprint='A0AB019CB075BD4B59FC24B7C0F1A0FD044B2A09'

    internal sealed class CertValidByThumbprintRunner : IApplicationRunner
    {
        private readonly CertValidByThumprintApplicationConfiguration m_configuration;

        public CertValidByThumbprintRunner(CertValidByThumprintApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        #region Implementation of IApplicationRunner
        public IEnumerable<OutputFileInfo> Run()
        {

            CertificateValidationResponse responsence =
                CertUi.IsValidCertificateByThumbprint(m_configuration.CertThumbprint);

            // Both flags are written as True or False under the result section, one key per line.
            var mainContent = new StringBuilder()
                .AppendLine("[CertificateValidByThumbprintResult]")
                .AppendLine($"IsValid={responsence.IsValid}")
                .AppendLine($"IsCertificateExists={responsence.IsCertificateExists}")
                .ToString();

            // The result is a single file at the configured output path.
            var outputFiles = new List<OutputFileInfo> {new OutputFileInfo(m_configuration.OutputFileName, mainContent)};

            return outputFiles;
        }
        #endregion
    }

    // @Documentation:
    //  [CertificateValidByFileName]
    //  FileName='Test9944.pfx'

    internal sealed class CertValidByFileNameRunner : IApplicationRunner
    {
        private readonly CertValidByFileNameApplicationConfiguration m_configuration;

        public CertValidByFileNameRunner(CertValidByFileNameApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        #region Implementation of IApplicationRunner
        public IEnumerable<OutputFileInfo> Run()
        {
            // Same output layout as the thumbprint check, under a different section name.
            CertificateValidationResponse response = CertUi.IsValidCertificateByFileName(m_configuration.FileName);

            var mainContent = new StringBuilder()
                .AppendLine("[CertificateValidByFileNameResult]")
                .AppendLine($"IsValid={response.IsValid}")
                .AppendLine($"IsCertificateExists={response.IsCertificateExists}")
                .ToString();

            var outputFiles = new List<OutputFileInfo> { new OutputFileInfo(m_configuration.OutputFileName, mainContent) };

            return outputFiles;
        }
        #endregion
    }

    // @Documentation:
    //    [GetCsszCert]
    //    From='11.11.2019'
    //    To='13.11.2019'

    internal sealed class CertGetCsszCertificateRunner : IApplicationRunner
    {
        private readonly CertGetCsszCertificateApplicationConfiguration m_configuration;

        public CertGetCsszCertificateRunner(CertGetCsszCertificateApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        #region Implementation of IApplicationRunner
        public IEnumerable<OutputFileInfo> Run()
        {
            // The two bounds pass through exactly as read from the input.
            GetCsszCertificateResponse response = CertUi.GetCsszCertificate(m_configuration.From, m_configuration.To);
            List<OutputFileInfo> outputFiles = new List<OutputFileInfo>();

            // @Documentation:
            // [GetCsszCertResult]
            // IsOk=False

            string content = new StringBuilder()
                .AppendLine("[GetCsszCertResult]")
                .AppendLine($"IsOk={response.IsOk}")
                .ToString();

            // Added first, so ApplicationRunner saves it before the detail file; if the detail
            // save fails, the main file is already on disk.
            OutputFileInfo mainFile = new OutputFileInfo(m_configuration.OutputFileName, content);
            outputFiles.Add(mainFile);

            // @Documentation:
            // content for ST_SHORT.MSG
            string shortDetailFileName = SenderHelper.BuildShortDetailFileName(m_configuration.OutputFileName);
            // The detail file is built on success as well as failure, from whatever ErrorMessage
            // the response carries. It sits in the output file's folder under a fixed name, so
            // each run overwrites it.
            OutputFileInfo shortDetailFile = new OutputFileInfo(shortDetailFileName, response.ErrorMessage);
            outputFiles.Add(shortDetailFile);

            return outputFiles;
        }
        #endregion
    }
}
