// Stand-in for the maker's EET library WelreNex.EET. The EET server can't be had: this one computes
// the security codes for real (PKP: RSA-SHA256 signature with the certificate's key; BKP: SHA-1 of the
// PKP), checks the request as the EET schema does, and answers a new FIK for a valid request.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.RegularExpressions;
using WelreNex.Cert;

namespace WelreNex.EET
{
    public class EetService
    {
        private static readonly Regex DIC = new Regex("^CZ[0-9]{8,10}$");
        private static readonly Regex ID = new Regex(@"^[0-9a-zA-Z\.,:;/#\-_ ]+$");
        private const decimal MAX_AMOUNT = 99999999.99m;

        public EetServiceResponse Send(EetServiceSendRequest request)
        {
            var response = new EetServiceResponse();
            X509Certificate2 certificate = CertFinder.FindByThumbprint(request.Certificate?.Thumbprint);
            if (certificate == null || !certificate.HasPrivateKey)
            {
                response.DetailShort = "Certifikát pro podpis tržby nebyl nalezen.";
                response.DetailFull = $"Certifikát s otiskem {request.Certificate?.Thumbprint} a jeho privátní klíč nebyly v úložišti nalezeny.";
                return response;
            }

            response.CertThumbprint = certificate.Thumbprint;
            response.Pkp = ComputePkp(request, certificate);
            response.Bkp = ComputeBkp(response.Pkp);

            List<string> errors = Validate(request);
            if (errors.Count != 0)
            {
                response.DetailShort = "Data tržby neodpovídají schématu EET.";
                response.DetailFull = string.Join(Environment.NewLine, errors);
                return response;
            }
            if (request.IsCheckMode)
            {
                response.DetailShort = "Data tržby prošla kontrolou (ověřovací režim), tržba nebyla evidována.";
                response.DetailFull = response.DetailShort;
                return response;
            }

            response.IdMessage = Guid.NewGuid().ToString();
            response.Fik = Guid.NewGuid() + "-" + (request.IsPlayground ? "ff" : "01");
            return response;
        }

        /// <summary>
        /// "DIC|IdProvoz|IdPokl|PoradCis|DatTrzby|CelkTrzba" signed with RSA-SHA256, in Base64.
        /// </summary>
        private static string ComputePkp(EetServicePkpRequest request, X509Certificate2 certificate)
        {
            string data = string.Join("|", request.DicPopl, request.IdProvoz, request.IdPokl, request.PoradCis,
                request.DatTrzby.ToString("yyyy-MM-ddTHH:mm:sszzz"), request.CelkTrzba.ToSoapAmountString());
            var key = (RSACryptoServiceProvider)certificate.PrivateKey;
            return Convert.ToBase64String(key.SignData(Encoding.UTF8.GetBytes(data), "SHA256"));
        }

        /// <summary>
        /// SHA-1 of the PKP bytes in five dash-joined groups of eight hex digits.
        /// </summary>
        private static string ComputeBkp(string pkp)
        {
            using (SHA1 sha1 = SHA1.Create())
            {
                string hex = string.Concat(sha1.ComputeHash(Convert.FromBase64String(pkp)).Select(b => b.ToString("X2")));
                return string.Join("-", Enumerable.Range(0, 5).Select(i => hex.Substring(i * 8, 8)));
            }
        }

        private static List<string> Validate(EetServiceSendRequest request)
        {
            var errors = new List<string>();
            if (!DIC.IsMatch(request.DicPopl ?? "")) errors.Add($"DIČ poplatníka {request.DicPopl} nemá tvar CZ a 8 až 10 číslic.");
            if (request.DicPoverujiciho != null && !DIC.IsMatch(request.DicPoverujiciho)) errors.Add($"DIČ pověřujícího {request.DicPoverujiciho} nemá tvar CZ a 8 až 10 číslic.");
            if (request.IdProvoz < 1 || request.IdProvoz > 999999) errors.Add($"ID provozovny {request.IdProvoz} není v rozsahu 1 až 999999.");
            if (!ID.IsMatch(request.IdPokl ?? "") || request.IdPokl.Length > 20) errors.Add($"ID pokladního zařízení {request.IdPokl} má nepovolené znaky nebo délku.");
            if (!ID.IsMatch(request.PoradCis ?? "") || request.PoradCis.Length > 25) errors.Add($"Pořadové číslo účtenky {request.PoradCis} má nepovolené znaky nebo délku.");
            if (request.Rezim != 0 && request.Rezim != 1) errors.Add($"Režim tržby {request.Rezim} není 0 ani 1.");
            var amounts = new[] { request.CelkTrzba, request.ZaklNepodlDph, request.ZaklDan1, request.Dan1, request.ZaklDan2, request.Dan2,
                request.ZaklDan3, request.Dan3, request.CestSluz, request.PouzitZboz1, request.PouzitZboz2, request.PouzitZboz3, request.UrcenoCerpZuct, request.CerpZuct };
            if (amounts.Any(amount => Math.Abs(amount) > MAX_AMOUNT)) errors.Add("Částka je mimo povolený rozsah ±99999999.99.");
            return errors;
        }
    }
}
