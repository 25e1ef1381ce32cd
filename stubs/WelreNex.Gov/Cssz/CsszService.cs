// Stand-in for the maker's government-services library WelreNex.Gov: the ČSSZ e-Podání gateway. The
// gateway can't be had, so this one keeps each submission in $WELRENEX_STANDIN/cssz/submissions and
// answers polls from there; e-Neschopenka notifications come from $WELRENEX_STANDIN/cssz/eneschopenka.xml.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Security;
using System.Xml.Serialization;
using WelreNex.Cert;

namespace WelreNex.Gov.Cssz
{
    public class CsszService
    {
        private readonly bool m_isTestEnvironment;

        public CsszService(bool isTestEnvironment)
        {
            m_isTestEnvironment = isTestEnvironment;
        }

        public CsszServiceResponse SendSubmit(CsszServiceSubmitRequest request)
        {
            return Submit(request, request.XmlDocument, null);
        }

        public CsszServiceResponse SendENeschopenkaSubmit(CsszServiceENeschopenkaRequest request)
        {
            string document = $"<ZadostDZDPN DatumOd=\"{request.DateFrom:yyyy-MM-dd}\" DatumDo=\"{request.DateTo:yyyy-MM-dd}\" />";
            X509Certificate2 decryption = CertFinder.FindByThumbprint(request.EncryptionCertificateThumbprint);
            if (decryption == null)
            {
                return Error(null, $"Certifikát pro dešifrování notifikací {request.EncryptionCertificateThumbprint} nebyl nalezen.");
            }
            return Submit(request, document, new Submission { DateFrom = request.DateFrom, DateTo = request.DateTo, DecryptionCertThumbprint = decryption.Thumbprint });
        }

        public CsszServiceResponse SendPoll(CsszServicePollRequest request)
        {
            return Poll(request.CorrelationId, Find(request.CorrelationId));
        }

        public CsszServiceENeschopenkaResponse SendENeschopenkaPoll(CsszServicePollRequest request)
        {
            Submission submission = Find(request.CorrelationId);
            CsszServiceResponse response = Poll(request.CorrelationId, submission);
            if (submission?.DecryptionCertThumbprint == null)
            {
                return new CsszServiceENeschopenkaResponse { Response = response, Data = new List<CsszENeschopenkaData>() };
            }

            List<CsszENeschopenkaData> data = StandIn.Load<ENeschopenkaRegister>(StandIn.Path("cssz", "eneschopenka.xml")).Items
                .Where(item => DateTime.TryParse(item.DatumVznikuNotifikace, out DateTime created)
                               && created.Date >= submission.DateFrom.Date && created.Date <= submission.DateTo.Date)
                .ToList();
            response.StateDetailShort = $"Počet notifikací: {data.Count}.";
            return new CsszServiceENeschopenkaResponse { Response = response, Data = data };
        }

        /// <summary>
        /// The state of a kept submission; the gateway's error answer when there is none.
        /// </summary>
        private static CsszServiceResponse Poll(string correlationId, Submission submission)
        {
            if (submission == null)
            {
                return Error(correlationId, $"Podání s CorrelationId {correlationId} nebylo nalezeno.");
            }

            CsszServiceResponse response = Answer(submission, "Zpracováno", CsszState.Processed, "Podání bylo zpracováno.");
            response.XmlDocument = GovTalk(submission.ClassName, "response", submission.CorrelationId, "utf-8",
                $"<Potvrzeni VarSymbol=\"{SecurityElement.Escape(submission.VariableSymbol)}\" Prijato=\"{submission.SubmittedAt:yyyy-MM-ddTHH:mm:ss}\">Podání bylo zpracováno.</Potvrzeni>");
            return response;
        }

        private CsszServiceResponse Submit(CsszServiceSubmitRequest request, string document, Submission submission)
        {
            X509Certificate2 signCertificate = CertFinder.FindByThumbprint(request.SignCertificateThumbprint);
            if (signCertificate == null)
            {
                return Error(null, $"Podpisový certifikát {request.SignCertificateThumbprint} nebyl nalezen.");
            }
            if (string.IsNullOrEmpty(request.CsszCertificateFileName) || !File.Exists(request.CsszCertificateFileName))
            {
                return Error(null, $"Šifrovací certifikát ČSSZ {request.CsszCertificateFileName} nebyl nalezen.");
            }
            var encryptionCertificate = new X509Certificate2(request.CsszCertificateFileName);

            submission = submission ?? new Submission();
            submission.CorrelationId = Guid.NewGuid().ToString("N").ToUpperInvariant();
            submission.ClassName = request.ClassName;
            submission.VariableSymbol = request.VariableSymbol;
            submission.SubmittedAt = DateTime.Now;
            submission.CertThumbprint = signCertificate.Thumbprint;
            submission.CertName = StandIn.Name(signCertificate);
            submission.EncryptionCertThumbprint = encryptionCertificate.Thumbprint;
            submission.EncryptionCertName = StandIn.Name(encryptionCertificate);
            submission.Message = BuildMessage(request, document);
            StandIn.Save(SubmissionFile(submission.CorrelationId), submission);

            CsszServiceResponse response = Answer(submission, "Přijato", CsszState.Accepted, "Podání bylo přijato ke zpracování.");
            response.XmlDocument = GovTalk(request.ClassName, "acknowledgement", submission.CorrelationId, "utf-8", "");
            return response;
        }

        /// <summary>
        /// The document without its XML declaration, in the ČSSZ envelope, in the GovTalk envelope.
        /// </summary>
        private string BuildMessage(CsszServiceSubmitRequest request, string document)
        {
            string body = document.TrimStart().StartsWith("<?xml") ? document.Substring(document.IndexOf("?>", StringComparison.Ordinal) + 2).Trim() : document;
            string csszMessage = request.TemplateProvider.LoadCsszMessageTemplate()
                .Replace("$EType$", request.EType)
                .Replace("$VarSymbol$", request.VariableSymbol)
                .Replace("$Body$", body);
            return request.TemplateProvider.LoadGovTalkMessageTemplate()
                .Replace("$Class$", request.ClassName)
                .Replace("$Email$", request.Email)
                .Replace("$GatewayTest$", m_isTestEnvironment ? "1" : "0")
                .Replace("$Body$", csszMessage);
        }

        private static CsszServiceResponse Answer(Submission submission, string state, CsszState internalState, string detail)
        {
            return new CsszServiceResponse
            {
                CorrelationId = submission.CorrelationId,
                GatewayTimestamp = DateTime.Now,
                State = state,
                InternalState = internalState,
                NextQuestionDate = internalState == CsszState.Accepted ? DateTime.Now.AddMinutes(1) : DateTime.Now,
                CertThumbprint = submission.CertThumbprint,
                CertName = submission.CertName,
                EncryptionCertThumbprint = submission.EncryptionCertThumbprint,
                EncryptionCertName = submission.EncryptionCertName,
                StateDetailShort = detail,
                StateDetailFull = $"{detail} CorrelationId: {submission.CorrelationId}, třída: {submission.ClassName}, přijato: {submission.SubmittedAt:dd.MM.yyyy HH:mm:ss}."
            };
        }

        private static CsszServiceResponse Error(string correlationId, string message)
        {
            return new CsszServiceResponse
            {
                CorrelationId = correlationId,
                GatewayTimestamp = DateTime.Now,
                State = "Chyba",
                InternalState = CsszState.Error,
                StateDetailShort = message,
                StateDetailFull = message,
                XmlDocument = GovTalk("", "error", correlationId, "windows-1250",
                    $"<ErrorDetails><Error><Text>{SecurityElement.Escape(message)}</Text></Error></ErrorDetails>")
            };
        }

        private static string GovTalk(string className, string qualifier, string correlationId, string encoding, string body)
        {
            return $"<?xml version=\"1.0\" encoding=\"{encoding}\"?>\r\n<GovTalkMessage><Header><MessageDetails><Class>{SecurityElement.Escape(className)}</Class>" +
                   $"<Qualifier>{qualifier}</Qualifier><CorrelationID>{correlationId}</CorrelationID>" +
                   $"<GatewayTimestamp>{DateTime.Now:yyyy-MM-ddTHH:mm:ss}</GatewayTimestamp></MessageDetails></Header><Body>{body}</Body></GovTalkMessage>";
        }

        private static Submission Find(string correlationId)
        {
            if (string.IsNullOrEmpty(correlationId) || correlationId.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0) return null;
            string fileName = SubmissionFile(correlationId);
            return File.Exists(fileName) ? StandIn.Load<Submission>(fileName) : null;
        }

        private static string SubmissionFile(string correlationId) => StandIn.Path("cssz", "submissions", correlationId + ".xml");

        /// <summary>
        /// A submission as the gateway keeps it.
        /// </summary>
        public class Submission
        {
            public string CorrelationId { get; set; }
            public string ClassName { get; set; }
            public string VariableSymbol { get; set; }
            public DateTime SubmittedAt { get; set; }
            public string CertThumbprint { get; set; }
            public string CertName { get; set; }
            public string EncryptionCertThumbprint { get; set; }
            public string EncryptionCertName { get; set; }
            public DateTime DateFrom { get; set; }
            public DateTime DateTo { get; set; }
            public string DecryptionCertThumbprint { get; set; }
            public string Message { get; set; }
        }

        /// <summary>
        /// The notifications the e-Neschopenka register holds.
        /// </summary>
        [XmlRoot("ENeschopenky")]
        public class ENeschopenkaRegister
        {
            [XmlElement("CsszENeschopenkaData")]
            public List<CsszENeschopenkaData> Items { get; set; } = new List<CsszENeschopenkaData>();
        }
    }
}
