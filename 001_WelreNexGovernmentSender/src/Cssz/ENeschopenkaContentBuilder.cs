/*
 * Turns e-Neschopenka records into the line-based DZDPN text. Each record becomes a fixed sequence
 * of "Prefix=value" lines, and records in a list follow one another with no separator. Some fields
 * are padded to fixed widths. Dates become dd.MM.yy, or a same-width blank when they do not parse.
 * Flags become A or N. The address is joined into one line, and the outing dates and times are
 * packed into one line capped at 80 characters.
 */
using System;
using System.Text;
using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Builder pro <see cref="CsszENeschopenkaData"/>.
    /// </summary>
    internal class ENeschopenkaContentBuilder
    {
        private readonly StringBuilder m_builder;

        private ENeschopenkaContentBuilder()
        {
            m_builder = new StringBuilder();
        }

        /// <summary>
        /// Vytvoří obsah výstupního souboru DZDPN pro jednu e-Neschopenku.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>Obsah souboru DZDPN.</returns>
        public static string BuildForOne(CsszENeschopenkaData data)
        {
            var builder = new ENeschopenkaContentBuilder();
            builder.AddDataToBuilder(data);
            return builder.m_builder.ToString();
        }

        /// <summary>
        /// Vytvoří obsah výstupního souboru DZDPN pro seznam e-Neschopenek.
        /// </summary>
        /// <param name="data">Data.</param>
        /// <returns>Obsah souboru DZDPN.</returns>
        public static string BuildForList(IEnumerable<CsszENeschopenkaData> data)
        {
            var builder = new ENeschopenkaContentBuilder();
            foreach (CsszENeschopenkaData item in data)
            {
                builder.AddDataToBuilder(item);
            }
            return builder.m_builder.ToString();
        }

        private void AddDataToBuilder(CsszENeschopenkaData data)
        {
            // A null record writes nothing. BuildForList skips null items, and BuildForOne(null)
            // returns an empty string.
            if (data == null)
                return;

            // Fixed-width fields use widths 20, 11, 11 and, below, 1. Names, doctor and workplace
            // are written as they are, with no width.
            m_builder.AppendLine(Const.CISLO_ROZHODNUTI + SenderHelper.TrimOrCompleteRightSpaces(data.CisloRozhodnuti, 20));
            m_builder.AppendLine(Const.RODNE_CISLO + SenderHelper.TrimOrCompleteRightSpaces(data.RodneCislo, 11));
            m_builder.AppendLine(Const.EVIDENCNI_CISLO_POJISTENCE + SenderHelper.TrimOrCompleteRightSpaces(data.EvidencniCisloPojistence, 11));
            m_builder.AppendLine(Const.DATUM_NAROZENI + FormatDateForStereo(data.DatumNarozeni));
            m_builder.AppendLine(Const.JMENO + data.Jmeno);
            m_builder.AppendLine(Const.PRIJMENI + data.Prijmeni);
            m_builder.AppendLine(Const.KOD_DRUHU_CINNOSTI + SenderHelper.TrimOrCompleteRightSpaces(data.KodDruhuCinnosti, 1));
            m_builder.AppendLine(Const.NAZEV_DRUHU_CINNOSTI + data.NazevDruhuCinnosti);
            m_builder.AppendLine(Const.JMENO_LEKARE + data.JmenoLekare);
            m_builder.AppendLine(Const.NAZEV_PZS + data.NazevPzs);
            m_builder.AppendLine(Const.IS_PRACOVNI_URAZ + BoolToStereo(data.IsPracovniUraz));
            m_builder.AppendLine(Const.IS_URAZ_JINA_OSOBA + BoolToStereo(data.IsUrazJinaOsoba));
            m_builder.AppendLine(Const.IS_ALKOHOL + BoolToStereo(data.IsAlkoholOmamneLatky));
            m_builder.AppendLine(Const.DATUM_NESCHOPEN_OD + FormatDateForStereo(data.DatumNeschopenOd));
            m_builder.AppendLine(Const.DATUM_NESCHOPEN_DO + FormatDateForStereo(data.DatumNeschopenDo));
            m_builder.AppendLine(Const.DATUM_VYSTAVENI_KE_DNI + FormatDateForStereo(data.DatumVystavenKeDni));
            m_builder.AppendLine(Const.ADRESA + BuildAdresaForStereo(data));
            m_builder.AppendLine(Const.VYCHAZKA_DATUM + BuildVychazkaDatumForStereo(data));
            m_builder.AppendLine(Const.DATUM_NOTIFIKACE + FormatDateTimeForStereo(data.DatumVznikuNotifikace));
            m_builder.AppendLine(Const.IS_KARANTENA + BoolToStereo(data.IsKarantena));
            m_builder.AppendLine(Const.IS_IZOLACE + BoolToStereo(data.IsIzolace));
            m_builder.AppendLine(Const.NOTIFICATION_TYPE + data.NotificationType);
        }

        /// <summary>
        /// DateTime.TryParse follows the current culture. A null or unparseable input gives a blank
        /// of width 8, which matches the 8 characters of "dd.MM.yy", so the column width is kept.
        /// </summary>
        private string FormatDateForStereo(string dateInput)
        {
            DateTime date;
            if (DateTime.TryParse(dateInput, out date))
                return date.ToString("dd.MM.yy");
            else
                return SenderHelper.TrimOrCompleteRightSpaces(" ", 8);
        }

        /// <summary>
        /// 17 is the length of "dd.MM.yy HH:mm:ss" (8 + 1 + 8), so the blank has the same width as
        /// a formatted value.
        /// </summary>
        private string FormatDateTimeForStereo(string dateInput)
        {
            DateTime date;
            if (DateTime.TryParse(dateInput, out date))
                return date.ToString("dd.MM.yy HH:mm:ss");
            else
                return SenderHelper.TrimOrCompleteRightSpaces(" ", 17);
        }

        private string BoolToStereo(bool value)
        {
            return value ? "A" : "N";
        }

        private string BuildAdresaForStereo(CsszENeschopenkaData data)
        {
            // The orientation number is added after a slash only when present. For example, street
            // "U", house number "12" and orientation number "3" give "U 12/3", while without the
            // orientation number they give "U 12".
            string orientationNumber = string.IsNullOrEmpty(data.AdresaCisloOrientacni) ? string.Empty : "/" + data.AdresaCisloOrientacni;
            string adresa = (data.AdresaUlice + " " + data.AdresaCisloPopisne + orientationNumber).Trim();

            // Postcode and municipality are trimmed together, so a missing one leaves no stray
            // space. Empty parts are skipped by AppendAdresaPart.
            adresa = AppendAdresaPart(adresa, (data.AdresaPsc + " " + data.AdresaObec).Trim());
            // A null country code becomes empty and is therefore skipped.
            adresa = AppendAdresaPart(adresa, (data.AdresaKodStatu ?? "").Trim());
            adresa = AppendAdresaPart(adresa, data.AdresaDodatek);

            return adresa;
        }

        /// <summary>
        /// Appends a part after ", " only when it has text, and without the separator to an empty
        /// address.
        /// </summary>
        private static string AppendAdresaPart(string adresa, string part)
        {
            if (string.IsNullOrEmpty(part))
                return adresa;

            return string.IsNullOrEmpty(adresa) ? part : adresa + ", " + part;
        }

        private string BuildVychazkaDatumForStereo(CsszENeschopenkaData data)
        {
            var builder = new StringBuilder();

            // Outing entries are separated by "; "; the separator is added before every entry
            // except the first.
            foreach (CsszENeschopenkaVychazkaData item in data.Vychazky)
            {
                if (builder.Length != 0)
                {
                    builder.Append("; ");
                }

                // With neither date set, nothing is appended for the dates, but the time part
                // below is still added after a space.
                if (string.IsNullOrEmpty(item.DatumVychazkyOd) && string.IsNullOrEmpty(item.DatumVychazkyDo))
                {
                    builder.Append(string.Empty);
                }
                else if (!string.IsNullOrEmpty(item.DatumVychazkyOd) && !string.IsNullOrEmpty(item.DatumVychazkyDo))
                {
                    // With both dates set, the result is "od-do", with each date as dd.MM.yy.
                    builder.Append(FormatDateForStereo(item.DatumVychazkyOd) + "-" + FormatDateForStereo(item.DatumVychazkyDo));
                }
                else
                {
                    // With only one date set, the missing one formats as the 8-space blank, so the
                    // result is the date, 8 spaces, then a space, in the order of the two dates.
                    builder.Append(FormatDateForStereo(item.DatumVychazkyOd) + FormatDateForStereo(item.DatumVychazkyDo) + " ");
                }

                builder.Append(" " + BuildVychazkaCasForStreo(item));
            }

            string vychazkaCas = builder.ToString();
            const int MAX_LENGTH = 80;
            // Text longer than 80 characters is cut to its first 80, which may end in the middle
            // of an entry.
            if (MAX_LENGTH < vychazkaCas.Length)
            {
                vychazkaCas = vychazkaCas.Substring(0, MAX_LENGTH);
            }

            return vychazkaCas;
        }

        private string BuildVychazkaCasForStreo(CsszENeschopenkaVychazkaData data)
        {
            var builder = new StringBuilder();

            foreach (CsszENeschopenkaVychazkaCasData item in data.IntervalVychazek)
            {
                // Intervals with both times empty are skipped entirely, so they add no comma.
                if (string.IsNullOrEmpty(item.CasOd) && string.IsNullOrEmpty(item.CasDo))
                    continue;

                if (builder.Length != 0)
                {
                    builder.Append(",");
                }

                if (!string.IsNullOrEmpty(item.CasOd) && !string.IsNullOrEmpty(item.CasDo))
                {
                    builder.Append(item.CasOd + "-" + item.CasDo);
                }
                else
                {
                    // With only one time present, it is written alone, without a dash.
                    builder.Append(item.CasOd + item.CasDo);
                }
            }

            return builder.ToString();
        }
    }
}
