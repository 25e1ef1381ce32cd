/*
 * Appends one ISIR search result to a StringBuilder as a block of "key=value" lines, one line per
 * field. It returns the same builder so calls can be chained.
 */
using System.Text;
using WelreNex.Gov.Isir;

namespace WelreNex.Government.Sender.Isir
{
    public static class IsirExtensions
    {
        /// <summary>
        /// Every key starts with prefix + "IsirData." + index, so prefix "Result." and index 3 give
        /// lines such as "Result.IsirData.3.Ico=...". Callers must vary index so that blocks do not
        /// repeat keys. Values are formatted by string interpolation with the current culture, so
        /// dates and numbers follow its rules. A null value leaves empty text after the '='.
        /// </summary>
        public static StringBuilder AddIsirData(this StringBuilder content, IsirFindResponseItem data, string prefix, int index)
        {
            var itemPrefix = prefix + "IsirData." + index;
            content.AppendLine($"{itemPrefix}.Ico={data.Ico}")
                .AppendLine($"{itemPrefix}.Rc={data.Rc}")
                .AppendLine($"{itemPrefix}.CisloSenatu={data.CisloSenatu}")
                .AppendLine($"{itemPrefix}.DuhVec={data.DruhVec}")
                .AppendLine($"{itemPrefix}.BcVec={data.BcVec}")
                .AppendLine($"{itemPrefix}.Rocnik={data.Rocnik}")
                .AppendLine($"{itemPrefix}.OrganizationName={data.OrganizationName}")
                .AppendLine($"{itemPrefix}.DateOfBirth={data.DateOfBirth}")
                .AppendLine($"{itemPrefix}.IsDateOfBirthSpecified={data.IsDateOfBirtSpecified}")
                .AppendLine($"{itemPrefix}.TitleBefore={data.TitleBefore}")
                .AppendLine($"{itemPrefix}.TitleAfter={data.TitleAfter}")
                .AppendLine($"{itemPrefix}.FirstName={data.FirstName}")
                .AppendLine($"{itemPrefix}.SureName={data.SureName}")
                .AppendLine($"{itemPrefix}.AddressType={data.AddressType}")
                .AppendLine($"{itemPrefix}.City={data.City}")
                .AppendLine($"{itemPrefix}.Street={data.Street}")
                .AppendLine($"{itemPrefix}.StreetNumber={data.StreetNumber}")
                .AppendLine($"{itemPrefix}.Region={data.Region}")
                .AppendLine($"{itemPrefix}.Country={data.Country}")
                .AppendLine($"{itemPrefix}.ZipCode={data.ZipCode}")
                .AppendLine($"{itemPrefix}.DruhStavuKonkursu={data.DruhStavuKonkursu}")
                .AppendLine($"{itemPrefix}.Url={data.Url}")
                .AppendLine($"{itemPrefix}.IsDalsiUcastnikRizeni={data.IsDalsiUcastnikRizeni}")
                .AppendLine($"{itemPrefix}.IsDalsiUcastnikRizeniSpecified={data.IsDalsiUcastnikRizeniSpecified}");
            return content;
        }

    }
}
