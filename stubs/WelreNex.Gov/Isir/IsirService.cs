// Stand-in for the maker's government-services library WelreNex.Gov: the insolvency register ISIR.
// The register can't be had, so this one filters $WELRENEX_STANDIN/isir/isir.xml by the request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace WelreNex.Gov.Isir
{
    public class IsirFindRequest
    {
        public string Ico { get; set; }
        public string Rc { get; set; }
        public string Name { get; set; }
        public string FirstName { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public bool OnlyActual { get; set; }
    }

    public class IsirFindResponseItem
    {
        public string Ico { get; set; }
        public string Rc { get; set; }
        public string CisloSenatu { get; set; }
        public string DruhVec { get; set; }
        public string BcVec { get; set; }
        public string Rocnik { get; set; }
        public string OrganizationName { get; set; }
        public DateTime DateOfBirth { get; set; }
        public bool IsDateOfBirtSpecified => DateOfBirth != default(DateTime);
        public string TitleBefore { get; set; }
        public string TitleAfter { get; set; }
        public string FirstName { get; set; }
        public string SureName { get; set; }
        public string AddressType { get; set; }
        public string City { get; set; }
        public string Street { get; set; }
        public string StreetNumber { get; set; }
        public string Region { get; set; }
        public string Country { get; set; }
        public string ZipCode { get; set; }
        public string DruhStavuKonkursu { get; set; }
        public string Url { get; set; }
        public bool IsDalsiUcastnikRizeni { get; set; }
        public bool IsDalsiUcastnikRizeniSpecified { get; set; }
    }

    public class IsirService
    {
        /// <summary>
        /// Proceedings whose debtor fits every given criterion; names match without regard to case.
        /// OnlyActual leaves out proceedings struck off the register (ODSKRTNUTA).
        /// </summary>
        public List<IsirFindResponseItem> Find(IsirFindRequest request)
        {
            return StandIn.Load<IsirRegister>(StandIn.Path("isir", "isir.xml")).Items
                .Where(item => Fits(request.Ico, item.Ico) && Fits(request.Rc, item.Rc)
                               && (Fits(request.Name, item.SureName) || Fits(request.Name, item.OrganizationName))
                               && Fits(request.FirstName, item.FirstName)
                               && (request.DateOfBirth == null || request.DateOfBirth.Value.Date == item.DateOfBirth.Date)
                               && !(request.OnlyActual && item.DruhStavuKonkursu == "ODSKRTNUTA"))
                .ToList();
        }

        private static bool Fits(string asked, string value) =>
            string.IsNullOrEmpty(asked) || string.Equals(asked, value, StringComparison.CurrentCultureIgnoreCase);

        [XmlRoot("Isir")]
        public class IsirRegister
        {
            [XmlElement("IsirFindResponseItem")]
            public List<IsirFindResponseItem> Items { get; set; } = new List<IsirFindResponseItem>();
        }
    }
}
