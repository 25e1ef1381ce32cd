// Stand-in for the maker's government-services library WelreNex.Gov: checks of a ČSSZ request before
// it is sent; the answer maps each wrong field to its reason.
using System.Collections.Generic;
using System.IO;

namespace WelreNex.Gov.Cssz
{
    public class CsszRequestValidator
    {
        private const string MISSING = "Hodnota není vyplněna.";

        public Dictionary<string, string> ValidateSubmitRequest(CsszServiceSubmitRequest request)
        {
            var errors = ValidateCommon(request);
            Required(errors, "XmlDocument", request.XmlDocument);
            return errors;
        }

        public Dictionary<string, string> ValidateENeschopenkaSubmitRequest(CsszServiceENeschopenkaRequest request)
        {
            var errors = ValidateCommon(request);
            if (request.DateFrom == default(System.DateTime)) errors["DateFrom"] = MISSING;
            if (request.DateTo == default(System.DateTime)) errors["DateTo"] = MISSING;
            if (!errors.ContainsKey("DateFrom") && !errors.ContainsKey("DateTo") && request.DateFrom > request.DateTo)
            {
                errors["DateFrom"] = "Datum od je pozdější než datum do.";
            }
            return errors;
        }

        private static Dictionary<string, string> ValidateCommon(CsszServiceSubmitRequest request)
        {
            var errors = new Dictionary<string, string>();
            Required(errors, "ClassName", request.ClassName);
            Required(errors, "EType", request.EType);
            Required(errors, "SignCertificateThumbprint", request.SignCertificateThumbprint);
            TemplateFile(errors, "CsszMessageEnvelope", request.TemplateProvider?.CsszMessaegeTemplateName);
            TemplateFile(errors, "GovTalkMessageEnvelope", request.TemplateProvider?.GovTalkMessageTemplateName);
            return errors;
        }

        private static void Required(Dictionary<string, string> errors, string field, string value)
        {
            if (string.IsNullOrWhiteSpace(value)) errors[field] = MISSING;
        }

        private static void TemplateFile(Dictionary<string, string> errors, string field, string fileName)
        {
            if (string.IsNullOrWhiteSpace(fileName)) errors[field] = MISSING;
            else if (!File.Exists(fileName)) errors[field] = $"Šablona {fileName} nebyla nalezena.";
        }
    }
}
