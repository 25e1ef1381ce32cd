/*
 * Enumerations for revenue item kind by VAT treatment, and the VAT rate categories.
 */
using System.Windows;
using WelreNex.EET.WpfGuiSender.Controls;

namespace WelreNex.EET.WpfGuiSender.Model
{
    enum RevenueItemType
	{
        WithoutVat,
        WithVat
	};
    enum VatRate
	{
        Basic,
        Reduced,
        SecondReduced,
        Zero,
        NonSpecified
	};

}
