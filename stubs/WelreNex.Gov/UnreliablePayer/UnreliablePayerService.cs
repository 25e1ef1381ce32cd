// Stand-in for the maker's government-services library WelreNex.Gov: the register of unreliable VAT
// payers. The register can't be had, so this one reads $WELRENEX_STANDIN/unreliablepayer/payers.xml.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace WelreNex.Gov.UnreliablePayer
{
    public class UnreliablePayerServiceRequest
    {
        public IEnumerable<string> VatNumbers { get; set; }
    }

    public class UnreliablePayerServiceResponse
    {
        public DateTime AnswerGeneratedAt { get; set; }
        public int StatusCode { get; set; }
        public string StatusText { get; set; }
        public IEnumerable<VatPayerInfo> VatPayersInfo { get; set; }
    }

    public class VatPayerInfo
    {
        public string VatNumber { get; set; }
        public DateTime DateOfPublic { get; set; }
        public bool IsDateOfPublicSpecified => DateOfPublic != default(DateTime);
        /// <summary>ANO, NE or NENALEZEN.</summary>
        public string UnreliablePayer { get; set; }
        [XmlElement("StandardBankAccount")]
        public List<StandardBankAccount> StandardBankAccounts { get; set; } = new List<StandardBankAccount>();
        [XmlElement("NonStandardBankAccount")]
        public List<NonStandardBankAccount> NonStandardBankAccounts { get; set; } = new List<NonStandardBankAccount>();
    }

    public class NonStandardBankAccount
    {
        public DateTime DateOfPublic { get; set; }
        public DateTime DateOfEnd { get; set; }
        public bool IsDateOfEndSpecified => DateOfEnd != default(DateTime);
        public string Number { get; set; }
    }

    public class StandardBankAccount : NonStandardBankAccount
    {
        public string Prefix { get; set; }
        public string BankCode { get; set; }
    }

    public class UnreliablePayerService
    {
        /// <summary>
        /// All payers the register marks unreliable.
        /// </summary>
        public UnreliablePayerServiceResponse UnreliablePayers()
        {
            return Answer(Register().Where(payer => payer.UnreliablePayer == "ANO"));
        }

        /// <summary>
        /// The status of each VAT number asked for, NENALEZEN for one the register doesn't hold.
        /// </summary>
        public UnreliablePayerServiceResponse Status(UnreliablePayerServiceRequest request)
        {
            List<VatPayerInfo> register = Register();
            return Answer(request.VatNumbers.Select(number =>
                register.FirstOrDefault(payer => payer.VatNumber == number) ?? new VatPayerInfo { VatNumber = number, UnreliablePayer = "NENALEZEN" }));
        }

        private static UnreliablePayerServiceResponse Answer(IEnumerable<VatPayerInfo> payers) =>
            new UnreliablePayerServiceResponse { AnswerGeneratedAt = DateTime.Now, StatusCode = 0, StatusText = "OK", VatPayersInfo = payers.ToList() };

        private static List<VatPayerInfo> Register() => StandIn.Load<PayerRegister>(StandIn.Path("unreliablepayer", "payers.xml")).Payers;

        [XmlRoot("Payers")]
        public class PayerRegister
        {
            [XmlElement("VatPayerInfo")]
            public List<VatPayerInfo> Payers { get; set; } = new List<VatPayerInfo>();
        }
    }
}
