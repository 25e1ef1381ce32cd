// Stand-in for the maker's EET library WelreNex.EET: the requests and the answer of the EET service.
using System;
using System.Globalization;

namespace WelreNex.EET
{
    public enum CertificateKind
    {
        FromPersonalStore,
        SoftwareFile
    }

    public class EetCertRequest
    {
        public string Thumbprint { get; set; }
        public CertificateKind Kind { get; set; }
    }

    /// <summary>
    /// The data the security codes (PKP, BKP) are computed from.
    /// </summary>
    public class EetServicePkpRequest
    {
        public EetCertRequest Certificate { get; set; }
        public string DicPopl { get; set; }
        public int IdProvoz { get; set; }
        public string IdPokl { get; set; }
        public string PoradCis { get; set; }
        public DateTime DatTrzby { get; set; }
        public decimal CelkTrzba { get; set; }
    }

    public class EetServiceSendRequest : EetServicePkpRequest
    {
        public string DicPoverujiciho { get; set; }
        public int Rezim { get; set; }
        public int Timeout { get; set; }
        public bool IsFirstSend { get; set; }
        public bool IsPlayground { get; set; }
        public bool IsCheckMode { get; set; }
        public decimal ZaklNepodlDph { get; set; }
        public decimal ZaklDan1 { get; set; }
        public decimal Dan1 { get; set; }
        public decimal ZaklDan2 { get; set; }
        public decimal Dan2 { get; set; }
        public decimal ZaklDan3 { get; set; }
        public decimal Dan3 { get; set; }
        public decimal CestSluz { get; set; }
        public decimal PouzitZboz1 { get; set; }
        public decimal PouzitZboz2 { get; set; }
        public decimal PouzitZboz3 { get; set; }
        public decimal UrcenoCerpZuct { get; set; }
        public decimal CerpZuct { get; set; }
        public string Pkp { get; set; }
        public string Bkp { get; set; }
    }

    public class EetServiceResponse
    {
        public string Fik { get; set; }
        public string Pkp { get; set; }
        public string Bkp { get; set; }
        public string IdMessage { get; set; }
        public string DetailShort { get; set; }
        public string DetailFull { get; set; }
        public string CertThumbprint { get; set; }
    }

    public static class EetExtensions
    {
        /// <summary>
        /// An amount as the EET message carries it: two decimals, '.' as the separator.
        /// </summary>
        public static string ToSoapAmountString(this decimal value) => value.ToString("0.00", CultureInfo.InvariantCulture);
    }
}
