/*
 * Shared constants: operation names that double as input-file section names, names of fixed side
 * files, and the keys read from input sections or written to result files.
 */
namespace WelreNex.Cert.Sender
{
    internal static class Const
    {
        /// <summary>
        /// Code page used by OutputFileInfo for every text file, so results and error files are
        /// written in this single-byte encoding.
        /// </summary>
        public const int LATIN2_CODEPAGE = 852;

        /// <summary>
        /// These values must match the section names in the input file and Program's SECTIONS list,
        /// because the switches in Program and ApplicationRunner match on them.
        /// </summary>
        public const string OPERATION_SELECT_CERT = "SelectCertificate";
        public const string OPERATION_DISPLAY_CERT = "DisplayCertificate";
        public const string OPERATION_CERT_VALID_BY_THUMBPRINT = "CertificateValidByThumbprint";
        public const string OPERATION_CERT_VALID_BY_FILENAME = "CertificateValidByFileName";
        public const string OPERATION_GET_CSSZ_CERT = "GetCsszCert";
        /// <summary>
        /// SenderHelper builds these two file names from literals with the same text, so renaming
        /// one means changing both places.
        /// </summary>
        public const string EXCEPTION_MESSAGE_FILE_NAME = "EXCEPT.MSG";
        public const string FILE_DETAIL_SHORT = "ST_SHORT.MSG";

        /// <summary>
        /// Input keys read by the settings classes and output keys written by SelectCertRunner;
        /// keys are matched by exact case.
        /// </summary>
        public const string SHOW_ERRORS = "ShowErrors";
        public const string THUMBPRINT = "Thumbprint";
        public const string NAME = "Name";
        public const string ISSUER_NAME = "IssuerName";
        public const string ARCHIVED = "Archived";
        public const string FRIENDLY_NAME = "FriendlyName";
        public const string HAS_PRIVATE_KEY = "HasPrivateKey";
        public const string ISSUER = "Issuer";
        public const string NOT_AFTER = "NotAfter";
        public const string NOT_BEFORE = "NotBefore";
        public const string SERIAL_NUMBER = "SerialNumber";
        public const string SUBJECT = "Subject";
        public const string VERSION = "Version";


        public const string FILE_NAME = "FileName";

        public const string CERTIFICATE_EXISTS = "CertificateExists";

        public const string FROM = "From";
        public const string TO = "To";
    }
}
