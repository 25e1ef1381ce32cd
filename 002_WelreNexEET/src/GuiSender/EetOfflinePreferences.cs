using System.Drawing;
using System.Reflection;
using System.Text;

namespace WelreNex.EET.GuiSender
{
    /// <summary>
    /// Předvolby aplikace: the taxpayer's identification, the receipt numbering, printing and
    /// saving of receipts. Defaults are those of the first start.
    /// </summary>
    internal sealed class EetOfflinePreferences
    {
        public string TaxIdNumber { get; set; } = "";
        public string TaxIdNumberAppointingPayer { get; set; } = "";
        public int BusinessPermisesId { get; set; }
        public string CashRegisterId { get; set; } = "";
        public string CertThumbprint { get; set; } = "";
        public bool IsPlayground { get; set; } = true;
        public bool IsCheckMode { get; set; }
        /// <summary>Milliseconds; null leaves the request's default.</summary>
        public int? RegularTimeout { get; set; } = 2000;
        /// <summary>Milliseconds for requests read from a file; null keeps the record's own.</summary>
        public int? FileTimeout { get; set; }
        public string ReceiptNumberPrefix { get; set; } = "";
        public int ReceiptNumberNumber { get; set; } = 1;
        public string ReceiptNumberPostfix { get; set; } = "";
        public bool IsVatPayer { get; set; } = true;
        /// <summary>0 base, 1 first reduced, 2 second reduced, 3 zero rate.</summary>
        public int VatRateIndex { get; set; }
        public string ItemName { get; set; } = "Zboží";
        public Font PrintFont { get; set; } = new Font(FontFamily.GenericMonospace, 9);
        public int PrintWidth { get; set; } = 32;
        public bool IsPrintPreview { get; set; } = true;
        public bool IsSaveReceipt { get; set; }
        public string SaveReceiptPath { get; set; } = "";

        public EetOfflinePreferences Copy()
        {
            return (EetOfflinePreferences)MemberwiseClone();
        }

        public void CopyTo(EetOfflinePreferences target)
        {
            foreach (PropertyInfo property in typeof(EetOfflinePreferences).GetProperties())
            {
                property.SetValue(target, property.GetValue(this));
            }
        }

        /// <summary>
        /// Every setting on a line of its own, as "Name: value".
        /// </summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (PropertyInfo property in typeof(EetOfflinePreferences).GetProperties())
            {
                sb.AppendLine(property.Name + ": " + property.GetValue(this));
            }
            return sb.ToString();
        }
    }
}
