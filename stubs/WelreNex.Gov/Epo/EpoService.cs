// Stand-in for the maker's government-services library WelreNex.Gov: the tax portal EPO. The portal
// can't be had, so this one checks and signs the document for real (PKCS#7 with the signing
// certificate) and keeps each filed submission in $WELRENEX_STANDIN/epo, where state queries find it.
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using WelreNex.Cert;

namespace WelreNex.Gov.Epo
{
    public class EpoServiceSubmitRequest
    {
        public string XmlDocument { get; set; }
        public string DocumentName { get; set; }
        public string SignCertificateThumbprint { get; set; }
        public string Email { get; set; }
        public bool OnlyTestDocument { get; set; }
    }

    public class EpoServiceStateRequest
    {
        public string Number { get; set; }
        public string Password { get; set; }
        public string DocumentId { get; set; }
    }

    public class EpoServiceResponse
    {
        public bool IsOk { get; set; }
        public string Number { get; set; }
        public string Password { get; set; }
        public string DocumentId { get; set; }
        public string State { get; set; }
        public string StateDetailShort { get; set; }
        public string StateDetailFull { get; set; }
        public byte[] SignedDocument { get; set; }
        public string Receipt { get; set; }
    }

    public class EpoService
    {
        private readonly bool m_isTestEnvironment;

        public EpoService(bool isTestEnvironment)
        {
            m_isTestEnvironment = isTestEnvironment;
        }

        /// <summary>
        /// Checks and signs the document; unless only a check is asked for, files it and answers its
        /// number and password.
        /// </summary>
        public EpoServiceResponse Submit(EpoServiceSubmitRequest request)
        {
            X509Certificate2 certificate = CertFinder.FindByThumbprint(request.SignCertificateThumbprint);
            if (certificate == null || !certificate.HasPrivateKey)
            {
                return Error($"Podpisový certifikát {request.SignCertificateThumbprint} s privátním klíčem nebyl nalezen.");
            }
            try
            {
                XElement root = XDocument.Parse(request.XmlDocument).Root;
                if (root.Name.LocalName != "Pisemnost")
                {
                    return Error($"Kořenový element písemnosti je {root.Name.LocalName}, očekává se Pisemnost.");
                }
            }
            catch (XmlException e)
            {
                return Error("Písemnost není platné XML: " + e.Message);
            }

            Encoding encoding = EncodingHelper.IsXmlWin1250(request.XmlDocument) ? Encoding.GetEncoding("windows-1250") : Encoding.UTF8;
            var cms = new SignedCms(new ContentInfo(encoding.GetBytes(request.XmlDocument)), false);
            cms.ComputeSignature(new CmsSigner(certificate));
            if (request.OnlyTestDocument)
            {
                return new EpoServiceResponse
                {
                    IsOk = true, State = "Zkontrolováno", SignedDocument = cms.Encode(),
                    StateDetailShort = "Písemnost prošla kontrolou.",
                    StateDetailFull = $"Písemnost {request.DocumentName} prošla kontrolou, podána nebyla."
                };
            }

            Directory.CreateDirectory(StandIn.Path("epo"));
            var submission = new Submission
            {
                Number = (Directory.GetFiles(StandIn.Path("epo"), "*.xml").Length + 1).ToString("D8"),
                Password = NewPassword(),
                DocumentId = Guid.NewGuid().ToString("N").Substring(0, 16).ToUpperInvariant(),
                DocumentName = request.DocumentName,
                Email = request.Email,
                SubmittedAt = DateTime.Now,
                IsTest = m_isTestEnvironment
            };
            StandIn.Save(SubmissionFile(submission.Number), submission);

            EpoServiceResponse response = Answer(submission);
            response.SignedDocument = cms.Encode();
            return response;
        }

        public EpoServiceResponse State(EpoServiceStateRequest request)
        {
            string fileName = SubmissionFile(request.Number ?? "");
            Submission submission = (request.Number ?? "").All(char.IsDigit) && File.Exists(fileName) ? StandIn.Load<Submission>(fileName) : null;
            if (submission == null || submission.Password != request.Password)
            {
                return Error($"Podání číslo {request.Number} nebylo nalezeno nebo nesouhlasí heslo.");
            }
            return Answer(submission);
        }

        public EpoServiceResponse OfflineState(EpoServiceStateRequest request)
        {
            string folder = StandIn.Path("epo");
            Submission submission = (Directory.Exists(folder) ? Directory.GetFiles(folder, "*.xml") : new string[0])
                .Select(StandIn.Load<Submission>)
                .FirstOrDefault(item => item.DocumentId == request.DocumentId);
            if (submission == null)
            {
                return Error($"Písemnost s identifikátorem {request.DocumentId} nebyla nalezena.");
            }
            // The document id alone doesn't give away the submission's password.
            EpoServiceResponse response = Answer(submission);
            response.Password = null;
            return response;
        }

        private static EpoServiceResponse Answer(Submission submission)
        {
            return new EpoServiceResponse
            {
                IsOk = true,
                Number = submission.Number,
                Password = submission.Password,
                DocumentId = submission.DocumentId,
                State = "Přijato",
                StateDetailShort = $"Písemnost byla přijata pod číslem {submission.Number}.",
                StateDetailFull = $"Písemnost {submission.DocumentName} byla přijata {submission.SubmittedAt:dd.MM.yyyy HH:mm:ss} pod číslem {submission.Number}" +
                                  (submission.IsTest ? " v testovacím prostředí." : "."),
                Receipt = "<?xml version=\"1.0\" encoding=\"utf-8\"?>\r\n" +
                          $"<Potvrzeni><CisloPodani>{submission.Number}</CisloPodani><IdPisemnosti>{submission.DocumentId}</IdPisemnosti>" +
                          $"<Pisemnost>{SecurityElement.Escape(submission.DocumentName)}</Pisemnost><DatumPodani>{submission.SubmittedAt:yyyy-MM-ddTHH:mm:ss}</DatumPodani>" +
                          "<Stav>Přijato</Stav></Potvrzeni>"
            };
        }

        private static EpoServiceResponse Error(string message) =>
            new EpoServiceResponse { IsOk = false, State = "Chyba", StateDetailShort = message, StateDetailFull = message };

        private static string NewPassword()
        {
            const string CHARACTERS = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";
            var bytes = new byte[8];
            using (var random = RandomNumberGenerator.Create()) random.GetBytes(bytes);
            return new string(bytes.Select(b => CHARACTERS[b % CHARACTERS.Length]).ToArray());
        }

        private static string SubmissionFile(string number) => StandIn.Path("epo", number + ".xml");

        /// <summary>
        /// A filed submission as the portal keeps it.
        /// </summary>
        public class Submission
        {
            public string Number { get; set; }
            public string Password { get; set; }
            public string DocumentId { get; set; }
            public string DocumentName { get; set; }
            public string Email { get; set; }
            public DateTime SubmittedAt { get; set; }
            public bool IsTest { get; set; }
        }
    }
}
