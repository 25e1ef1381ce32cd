/*
 * Holds one settings class per operation, each tagged with the operation name that
 * ApplicationRunner switches on to pick a runner. The constructors that take a dictionary read
 * their own keys from the parsed input section through SenderHelper.GetValue, so a missing key
 * becomes an empty string and surrounding single quotes are stripped. OutputFileName is not set
 * here; Program assigns it after construction. ShowErrors is read from the input only for the
 * display operation, and the other classes leave it false.
 */
using System.Collections.Generic;

namespace WelreNex.Cert.Sender
{
    // @Documentation:
    // [SelectCertificate]

    // @Documentation:
    // [DisplayCertificate]
    // Thumbprint='A0AB019CB075BD4B59FC24B7C0F1A0FD044B2A09'
    // ShowErrors=False


    // @Documentation:
    // [CertificateValidByThumbprint]
    // Thumbprint='A0AB019CB075BD4B59FC24B7C0F1A0FD044B2A09'

    // @Documentation:
    // [CertificateValidByFileName]
    // FileName='Test9944.pfx'

    // @Documentation:
    // [GetCsszCert]
    // From='11.11.2019'
    // To='13.11.2019'

    internal class SelectCertApplicationConfiguration : IApplicationConfiguration
    {
        /// <summary>
        /// Takes no section values, because selection reads nothing from the input file; only the
        /// operation tag is set.
        /// </summary>
        public SelectCertApplicationConfiguration()
        {
            Operation = Const.OPERATION_SELECT_CERT;
        }

        #region Implementation of IApplicationConfiguration
        public string OutputFileName { get; set; }
        public string Operation  { get; set; }
        public bool ShowErrors { get; set; }
        #endregion
    }

    internal class DisplayCertApplicationConfiguration : IApplicationConfiguration
    {
        public DisplayCertApplicationConfiguration(Dictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_DISPLAY_CERT;
            // A missing Thumbprint key gives an empty string, which is passed to the display call
            // unchanged.
            CertThumbprint = SenderHelper.GetValue(configuration, Const.THUMBPRINT);
            // bool.Parse accepts only True or False, in any letter case and with surrounding white
            // space. A missing ShowErrors key gives an empty string and throws FormatException.
            // Program does not catch that around construction, so it reaches the
            // unhandled-exception handler.
            ShowErrors = bool.Parse(SenderHelper.GetValue(configuration, Const.SHOW_ERRORS));
        }

        public string CertThumbprint { get; }

        #region Implementation of IApplicationConfiguration
        public string OutputFileName { get; set; }
        public string Operation { get; set; }
        public bool ShowErrors { get; set; }
        #endregion
    }

    public sealed class CertValidByThumprintApplicationConfiguration : IApplicationConfiguration
    {
        public CertValidByThumprintApplicationConfiguration(Dictionary<string, string> configuratoin)
        {
            Operation = Const.OPERATION_CERT_VALID_BY_THUMBPRINT;
            // The thumbprint is stored exactly as written, minus the outer quotes and white space.
            CertThumbprint = SenderHelper.GetValue(configuratoin, Const.THUMBPRINT);
        }

        public string CertThumbprint { get; set; }

        #region Implementation of IApplicationConfiguration
        public string OutputFileName { get; set; }
        public string Operation { get; set; }
        public bool ShowErrors { get; set; }
        #endregion
    }

    internal sealed class CertValidByFileNameApplicationConfiguration : IApplicationConfiguration
    {
        public CertValidByFileNameApplicationConfiguration(Dictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_CERT_VALID_BY_FILENAME;
            // A missing FileName key leaves an empty string, which reaches the validity check as
            // is.
            FileName = SenderHelper.GetValue(configuration, Const.FILE_NAME);

        }

        public string FileName { get; private set; }

        #region Implementation of IApplicationConfiguration
        public string OutputFileName { get; set; }
        public string Operation { get; set; }
        public bool ShowErrors { get; set; }
        #endregion
    }

    internal sealed class CertGetCsszCertificateApplicationConfiguration : IApplicationConfiguration
    {
        public CertGetCsszCertificateApplicationConfiguration(Dictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_GET_CSSZ_CERT;
            // From and To stay raw strings and go to CertUi.GetCsszCertificate without any date
            // parsing here.
            From = SenderHelper.GetValue(configuration, Const.FROM);
            To = SenderHelper.GetValue(configuration, Const.TO);
        }

        public string OutputFileName { get; set; }
        public string Operation { get; set; }
        public bool ShowErrors { get; set; }
        public string From { get; set; }
        public string To { get; set; }
    }
}
