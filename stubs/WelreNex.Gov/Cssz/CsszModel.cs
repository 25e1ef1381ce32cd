// Stand-in for the maker's government-services library WelreNex.Gov: ČSSZ requests and answers.
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace WelreNex.Gov.Cssz
{
    public enum CsszState
    {
        Accepted,
        Processed,
        Error
    }

    public class CsszServiceSubmitRequest
    {
        public string XmlDocument { get; set; }
        public string VariableSymbol { get; set; }
        public string ClassName { get; set; }
        public string EType { get; set; }
        public string Email { get; set; }
        public string CsszCertificateFileName { get; set; }
        public string SignCertificateThumbprint { get; set; }
        public FileSystemTemplateProvider TemplateProvider { get; set; }
    }

    public class CsszServiceENeschopenkaRequest : CsszServiceSubmitRequest
    {
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public string EncryptionCertificateThumbprint { get; set; }
    }

    public class CsszServicePollRequest
    {
        public string VariableSymbol { get; set; }
        public string CorrelationId { get; set; }
        public string EncryptionCertThumbprint { get; set; }
    }

    public class CsszServiceResponse
    {
        public string CorrelationId { get; set; }
        public DateTime GatewayTimestamp { get; set; }
        public string State { get; set; }
        public CsszState InternalState { get; set; }
        public DateTime NextQuestionDate { get; set; }
        public bool IsCanceled { get; set; }
        public string CertThumbprint { get; set; }
        public string CertName { get; set; }
        public string EncryptionCertThumbprint { get; set; }
        public string EncryptionCertName { get; set; }
        public string StateDetailShort { get; set; }
        public string StateDetailFull { get; set; }
        public string XmlDocument { get; set; }
    }

    public class CsszServiceENeschopenkaResponse
    {
        public CsszServiceResponse Response { get; set; }
        public IEnumerable<CsszENeschopenkaData> Data { get; set; }
    }

    /// <summary>
    /// One e-Neschopenka notification (DZDPN). Dates are text as the service sends them.
    /// </summary>
    public class CsszENeschopenkaData
    {
        public string CisloRozhodnuti { get; set; }
        public string RodneCislo { get; set; }
        public string EvidencniCisloPojistence { get; set; }
        public string DatumNarozeni { get; set; }
        public string Jmeno { get; set; }
        public string Prijmeni { get; set; }
        public string KodDruhuCinnosti { get; set; }
        public string NazevDruhuCinnosti { get; set; }
        public string JmenoLekare { get; set; }
        public string NazevPzs { get; set; }
        public bool IsPracovniUraz { get; set; }
        public bool IsUrazJinaOsoba { get; set; }
        public bool IsAlkoholOmamneLatky { get; set; }
        public string DatumNeschopenOd { get; set; }
        public string DatumNeschopenDo { get; set; }
        public string DatumVystavenKeDni { get; set; }
        public string AdresaUlice { get; set; }
        public string AdresaCisloPopisne { get; set; }
        public string AdresaCisloOrientacni { get; set; }
        public string AdresaPsc { get; set; }
        public string AdresaObec { get; set; }
        public string AdresaKodStatu { get; set; }
        public string AdresaDodatek { get; set; }
        [XmlElement("Vychazka")]
        public List<CsszENeschopenkaVychazkaData> Vychazky { get; set; } = new List<CsszENeschopenkaVychazkaData>();
        public string DatumVznikuNotifikace { get; set; }
        public bool IsKarantena { get; set; }
        public bool IsIzolace { get; set; }
        public string NotificationType { get; set; }
    }

    public class CsszENeschopenkaVychazkaData
    {
        public string DatumVychazkyOd { get; set; }
        public string DatumVychazkyDo { get; set; }
        [XmlElement("Interval")]
        public List<CsszENeschopenkaVychazkaCasData> IntervalVychazek { get; set; } = new List<CsszENeschopenkaVychazkaCasData>();
    }

    public class CsszENeschopenkaVychazkaCasData
    {
        public string CasOd { get; set; }
        public string CasDo { get; set; }
    }
}
