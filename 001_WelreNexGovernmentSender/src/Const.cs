/*
 * Holds the string constants the sender shares: encoding names, the e-Neschopenka document type
 * and class, operation names, fixed file names, the keys read from the loaded configuration
 * dictionary, and the line prefixes of the DZDPN data file. It also declares the two contracts
 * that each operation implements. The first is a configuration that carries the output file name,
 * the operation, and the environment and error-display flags. The second is a runner that turns
 * its configuration into validation messages through CheckConfiguration and into output files
 * through Run.
 */
using System.Collections.Generic;

namespace WelreNex.Government.Sender
{
    /// <summary>
    /// Konstatny.
    /// </summary>
    internal static class Const
    {
        /// <summary>
        /// Encoding names. CsszOutputFilesContentBuilder uses them both to pick the Encoding of the
        /// saved XML file and as the text written after "XmlEncoding=", so these two uses must stay
        /// the same string.
        /// </summary>
        public const string WIN1250 = "windows-1250";
        public const string UTF8 = "utf-8";
        public const int LATIN2_CODEPAGE = 852;

        /// <summary>
        /// The e-Neschopenka submit configuration assigns these as the fixed EType and ClassName of
        /// its request, instead of reading them from the configuration.
        /// </summary>
        public const string CSSZ_DZDPN = "DZDPN20-V2";
        public const string CSSZ_DZDPN_CLASS = "CSSZ_DZDPN";
       
        /// <summary>
        /// Operation names. Each submit configuration sets its own name, while the poll
        /// configurations receive theirs from the caller.
        /// </summary>
        public const string OPERATION_CSSZ_SUBMIT = "CsszSubmit";
        public const string OPERATION_CSSZ_POLL = "CsszPoll";
        public const string OPERATION_CSSZ_ENESCHOPENKA_SUBMIT = "CsszENeschopenkaSubmit";
        public const string OPERATION_CSSZ_ENESCHOPENKA_POLL = "CsszENeschopenkaPoll";
        public const string OPERATION_CSSZ_ENESCHOPENKA_ISDS = "CsszENeschopenkaIsds";
        public const string OPERATION_EPO_SUBMIT = "EpoSubmit";
        public const string OPERATION_EPO_STATE = "EpoState";
        public const string OPERATION_EPO_OFFLINE_STATE = "EpoOfflineState";
        public const string OPERATION_UNRELIABLE_PAYER_STATUS = "UnreliablePayerStatus";
        public const string OPERATION_UNRELIABLE_PAYER_LIST = "UnreliablePayerList";
        public const string OPERATION_ISIR_FIND = "IsirFind";
        public const string OPERATION_ISIR_MULTIPLE_FIND = "IsirMultipleFind";

        /// <summary>
        /// Fixed names of the short state detail, full state detail, exception message and DZDPN
        /// data files.
        /// </summary>
        public const string FILE_DETAIL_SHORT = "ST_SHORT.MSG";
        public const string FILE_DETAIL_FULL = "ST_FULL.MSG";
        public const string EXCEPTION_MESSAGE_FILE_NAME = "EXCEPT.MSG";
        public const string ENESCHOPENKA_DATA_FILE = "DZDPN.dat";

        // Konfigurace
        public const string ENCRYPTION_CERTIFICATE_THUBPRINT = "EncryptionCertificateThumbprint";
        /// <summary>
        /// Keys looked up in the loaded configuration dictionary through the SenderHelper getters;
        /// they are key names, not values.
        /// </summary>
        public const string TEST_ENVIRONMENT = "TestEnvironment";
        public const string SHOW_ERRORS = "ShowErrors";
        public const string XML_DOCUMENT = "XmlFileName";
        public const string XML_DOCUMENT_NAME = "XmlDocumentName";
        public const string VAR_SYMBOL = "VarSymbol";
        public const string CLASS_NAME = "ClassName";
        public const string ETYPE = "EType";
        public const string EMAIL = "Email";
        public const string CORRELATION_ID = "CorrelationId";
        public const string CSSZ_CERTIFICATE_FILE_NAME = "CsszCertificateFileName";
        public const string CSSZ_MESSAGE_ENVELOPE = "CsszMessageEnvelope";
        public const string GOV_TALK_MESSAGE_ENVELOPE_WIN1250 = "GovTalkMessageEnvelopeWin1250";
        public const string GOV_TALK_MESSAGE_ENVELOPE_UTF8 = "GovTalkMessageEnvelopeUtf8";
        public const string DOCUMENT_ID = "DocumentId";

        /// <summary>
        /// Further configuration keys, up to CITY; from DATUM_NOTIFIKACE on, the constants change
        /// meaning.
        /// </summary>
        public const string ENESCHOPENKA_ISDS_XML = "IsdsXMLFile";
        public const string DATE_FROM = "DateFrom";
        public const string DATE_TO = "DateTo";
        public const string NUMBER = "Number";
        public const string PASSWORD = "Password";
        public const string ONLY_TEST_DOCUMENT = "OnlyTestDocument";
        public const string VAT_NUMBERS_COUNT = "VatNumbersCount";
        public const string VAT_NUMBER = "VatNumber";
        public const string SIGN_CERTIFICATE = "SignCertificateThumbprint";
        public const string REQUEST_COUNT = "RequestCount";
        public const string ICO = "Ico";
        public const string RC = "Rc";
        public const string NAME = "Name";
        public const string FIRST_NAME = "FirstName";
        public const string DATE_OF_BIRTH = "DateOfBirth";
        public const string ONLY_ACTUAL = "OnlyActual";
        public const string STREET = "Street";
        public const string STREET_NUMBER = "StreetNumber";
        public const string CITY = "City";
        /// <summary>
        /// Keys ending in "=" are line prefixes of the DZDPN data file. ENeschopenkaContentBuilder
        /// writes each one directly followed by its value, and the order of the lines is set there,
        /// not here.
        /// </summary>
        public const string DATUM_NOTIFIKACE = "DatNotif=";
        public const string CISLO_ROZHODNUTI = "CislRozh=";
        public const string RODNE_CISLO = "RC=";
        public const string EVIDENCNI_CISLO_POJISTENCE = "ECP=";
        public const string DATUM_NAROZENI = "DatNaroz=";
        public const string JMENO = "Jmeno=";
        public const string PRIJMENI = "Prijmeni=";
        public const string KOD_DRUHU_CINNOSTI = "DruhCinn=";
        public const string NAZEV_DRUHU_CINNOSTI = "NazevCinn=";
        public const string JMENO_LEKARE = "Lekar=";
        public const string NAZEV_PZS = "ZdrPrac=";
        public const string IS_PRACOVNI_URAZ = "PracUraz=";
        public const string IS_URAZ_JINA_OSOBA= "UrazJinaOs=";
        public const string IS_ALKOHOL = "AlkOmamLat=";
        public const string DATUM_NESCHOPEN_OD = "DatumOd=";
        public const string DATUM_NESCHOPEN_DO = "DatumDo=";
        public const string DATUM_VYSTAVENI_KE_DNI = "DatumTrv=";
        public const string ADRESA = "Pobyt=";
        public const string VYCHAZKA_DATUM = "VychDat=";
        public const string NOTIFICATION_TYPE = "Type=";
        public const string IS_KARANTENA = "IsKarantena=";
        public const string IS_IZOLACE = "IsIzolace=";
    }

    /// <summary>
    /// Interface pro konfiguraci služby.
    /// </summary>
    internal interface IApplicationConfiguration
    {
        /// <summary>
        /// None of the shown configurations set this in their constructors, so it has to be
        /// assigned before Run. Runners use it as the base name for every output file they build.
        /// </summary>
        string OutputFileName { get; set; }

        string Operation { get; set; }

        /// <summary>
        /// Passed to the CsszService constructor. The configurations default it to true when the
        /// key is absent.
        /// </summary>
        bool IsTestEnvironment { get; set; }

        /// <summary>
        /// The configurations default this to false when the key is absent.
        /// </summary>
        bool ShowErrors { get; set; }
    }

    /// <summary>
    /// Interface pro vykonavatele služby.
    /// </summary>
    internal interface IApplicationRunner
    {
        /// <summary>
        /// Zvaliduje konfiguraci.
        /// </summary>
        /// <returns>Chybové hlášky pokud se eventualně vyskytnou.</returns>
        IEnumerable<string> CheckConfiguration();

        /// <summary>
        /// Spustí aplikaci v základním režimu.
        /// </summary>
        /// <returns>Výsledné soubory.</returns>
        IEnumerable<OutputFileInfo> Run();
    }
}
