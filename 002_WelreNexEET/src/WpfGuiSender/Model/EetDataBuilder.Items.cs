/*
 * Turns each revenue item into one semicolon-separated line, "id;name;rate;quantity;amount". The
 * rate is a numeric code: 0 to 3 for the basic, first reduced, second reduced and zero VAT rates,
 * the same order as VatRateIndex, and 4 for items without VAT. No items give an empty string.
 */
using System.Text;

namespace WelreNex.EET.WpfGuiSender.Model
{
    // BuildForItems needs the WPF version's Revenue model, which this program doesn't have: this
    // part of EetDataBuilder stays out of the build (see README).
    internal static partial class EetDataBuilder
    {
        public static string BuildForItems(Revenue revenue, string id)
        {
            var sb = new StringBuilder();
            foreach (var i in revenue.Items)
            {
                sb.AppendFormat("{0};", id);
                sb.AppendFormat("{0};", i.Name);

                // Items without VAT get code 4 and never go through the cast below.
                if (i.Kind == RevenueItemType.WithoutVat)
                {
                    sb.Append("4;");
                }
                else
                {
                    // Every kind other than WithoutVat must be a RevenueItemWithVat, or this cast
                    // throws.
                    var records = (RevenueItemWithVat)i;
                    switch (records.VatRate)
                    {
                        case VatRate.Basic:
                            sb.AppendFormat("0;");
                            break;
                        case VatRate.Reduced:
                            sb.AppendFormat("1;");
                            break;
                        case VatRate.SecondReduced:
                            sb.AppendFormat("2;");
                            break;
                        case VatRate.Zero:
                            sb.AppendFormat("3;");
                            break;
                        // A rate outside the four known ones also gets 4, the same as an item
                        // without VAT.
                        default:
                            sb.AppendFormat("4;");
                            break;
                    }
                }

                sb.AppendFormat("{0};", i.Quantity);
                // The amount ends the line with no trailing semicolon. For example, id "A1", item
                // "Zboží" at the basic rate, quantity 2, amount 100 gives "A1;Zboží;0;2;100".
                sb.AppendFormat("{0}", i.Amount);
                sb.AppendLine();
            }

            return sb.ToString();
        }
    }
}
