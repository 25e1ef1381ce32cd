// Stand-in for the maker's certificate library WelreNex.Cert: the answers of CertUi.
namespace WelreNex.Cert
{
    public class DisplayCertificateResponse
    {
        public bool IsOk { get; set; }
        public string ErrorMessage { get; set; }
    }

    public class CertificateValidationResponse
    {
        public bool IsValid { get; set; }
        public bool IsCertificateExists { get; set; }
    }

    public class GetCsszCertificateResponse
    {
        public bool IsOk { get; set; }
        public string ErrorMessage { get; set; }
    }
}
