/*
 * Turns send requests into semicolon-separated text records and rewrites such records once a
 * response arrives. BuildForFik writes 29 fields in a fixed order and ends the record with a line
 * break. BuildForPkp splits an existing record, overwrites the thumbprint, first-send flag and the
 * two code fields, then joins it again. The field indexes must match those EetOfflineFileReader
 * parses: 0 id, 1 thumbprint, 25 and 26 the codes, 27 Rezim, 28 Timeout.
 */
using System.Text;

namespace WelreNex.EET.WpfGuiSender.Model
{
    internal static partial class EetDataBuilder
    {
        public static string BuildForFik(EetServiceSendRequest request, EetServiceResponse response, string id)
        {
            // A thumbprint returned by the service wins over the one the request was signed with.
            // With no response, the record keeps the request's thumbprint and empty codes.
            var thumbprint = string.IsNullOrEmpty(response?.CertThumbprint) ? request.Certificate.Thumbprint : response.CertThumbprint;
            var sb = new StringBuilder();
            // Each Append pair makes one field, so positions run from 0 (id) to 28 (Timeout);
            // moving or adding a field shifts every index the reader and BuildForPkp rely on.
            sb
                .Append(id).Append(";")
                .Append(thumbprint).Append(";")
                .Append(false).Append(";")  //IsFirstSend
                .Append(request.IsCheckMode).Append(";")
                .Append(request.IsPlayground).Append(";")
                .Append(request.DicPopl).Append(";")
                .Append(request.DicPoverujiciho).Append(";")
                .Append(request.IdProvoz).Append(";")
                .Append(request.IdPokl).Append(";")
                .Append(request.PoradCis).Append(";")
                .Append(request.DatTrzby).Append(";")
                .Append(FormatDecimal(request.CelkTrzba)).Append(";")
                .Append(FormatDecimal(request.ZaklNepodlDph)).Append(";")
                .Append(FormatDecimal(request.ZaklDan1)).Append(";")
                .Append(FormatDecimal(request.Dan1)).Append(";")
                .Append(FormatDecimal(request.ZaklDan2)).Append(";")
                .Append(FormatDecimal(request.Dan2)).Append(";")
                .Append(FormatDecimal(request.ZaklDan3)).Append(";")
                .Append(FormatDecimal(request.Dan3)).Append(";")
                .Append(FormatDecimal(request.CestSluz)).Append(";")
                .Append(FormatDecimal(request.PouzitZboz1)).Append(";")
                .Append(FormatDecimal(request.PouzitZboz2)).Append(";")
                .Append(FormatDecimal(request.PouzitZboz3)).Append(";")
                .Append(FormatDecimal(request.UrcenoCerpZuct)).Append(";")
                .Append(FormatDecimal(request.CerpZuct)).Append(";")
                .Append(response?.Bkp).Append(";")
                .Append(response?.Pkp).Append(";")
                .Append(request.Rezim).Append(";")
                .Append(request.Timeout)
                .AppendLine();
            // AppendLine adds Environment.NewLine, so the record ends with a line break and
            // consecutive records can be written one per line.
            return sb.ToString();
        }

        /// <summary>
        /// Works on text rather than on a request, so fields not touched here keep exactly the text
        /// they already had; sourceData needs at least 27 fields or the index writes throw.
        /// </summary>
        public static string BuildForPkp(string sourceData, EetServiceResponse response)
        {
            var parts = sourceData.Split(';');
            // An empty thumbprint from the service leaves the stored one in place.
            if (!string.IsNullOrEmpty(response.CertThumbprint))
            {
                parts[1] = response.CertThumbprint;
            }
            // Marks the record as no longer a first send; bool.Parse in the reader accepts this
            // lower-case form as well as the "False" that BuildForFik writes.
            parts[2] = "false";
            parts[25] = response.Bkp;
            parts[26] = response.Pkp;

            var sb = new StringBuilder();
            foreach (var p in parts)
            {
                sb.Append(p);
                sb.Append(";");
            }
            var result = sb.ToString();
            // Drops the separator appended after the last part, e.g. "a;b;" becomes "a;b"; Split
            // always yields at least one part, so the string is never empty here.
            result = result.Substring(0, result.Length - 1);

            return result;

        }

        /// <summary>
        /// Adding 0.00m gives the value a scale of at least two, and Round then cuts it to two
        /// places using round-half-to-even, e.g. 5m gives 5.00 and 1.005m gives 1.00.
        /// </summary>
        private static string FormatDecimal(decimal value)
        {
            return decimal.Round(value + 0.00m, 2).ToSoapAmountString();
        }
    }
}
