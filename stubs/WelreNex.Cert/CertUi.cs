// Stand-in for the maker's certificate library WelreNex.Cert. Mono has no X509Certificate2UI, so the
// certificate picker and the certificate view are small WinForms dialogs; the stores are Mono's.
// The ČSSZ encryption certificates come from the folder named by WELRENEX_STANDIN (subfolder cssz).
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

namespace WelreNex.Cert
{
    public static class CertUi
    {
        private const string DATE_FORMAT = "dd.MM.yyyy";

        /// <summary>
        /// Lets the user pick a certificate of the CurrentUser My store; null when cancelled.
        /// </summary>
        public static X509Certificate2 SelectFromStore(string title, string message)
        {
            X509Certificate2Collection certificates = CertFinder.PersonalCertificates();
            var list = new ListBox { Name = "certificates", Dock = DockStyle.Fill };
            foreach (X509Certificate2 certificate in certificates)
            {
                list.Items.Add($"{certificate.GetNameInfo(X509NameType.SimpleName, false)} ({certificate.GetNameInfo(X509NameType.SimpleName, true)}, {certificate.NotAfter:dd.MM.yyyy}) {certificate.Thumbprint}");
            }

            using (Form form = CreateDialog("CertificateSelectionForm", title, message, list, true))
            {
                if (form.ShowDialog() != DialogResult.OK || list.SelectedIndex < 0)
                {
                    return null;
                }
                return certificates[list.SelectedIndex];
            }
        }

        /// <summary>
        /// Shows the certificate of the CurrentUser My store with this thumbprint.
        /// </summary>
        public static DisplayCertificateResponse DisplayCertificate(string thumbprint)
        {
            X509Certificate2 certificate = CertFinder.FindByThumbprint(thumbprint);
            if (certificate == null)
            {
                return new DisplayCertificateResponse { IsOk = false, ErrorMessage = $"Certifikát s otiskem {thumbprint} nebyl nalezen." };
            }

            var text = new TextBox
            {
                Name = "certificateDetails", Multiline = true, ReadOnly = true, Dock = DockStyle.Fill, ScrollBars = ScrollBars.Vertical,
                Text = string.Join(Environment.NewLine,
                    "Vydáno pro: " + certificate.Subject,
                    "Vydavatel: " + certificate.Issuer,
                    $"Platnost od: {certificate.NotBefore:dd.MM.yyyy HH:mm:ss}",
                    $"Platnost do: {certificate.NotAfter:dd.MM.yyyy HH:mm:ss}",
                    "Sériové číslo: " + certificate.SerialNumber,
                    "Otisk: " + certificate.Thumbprint)
            };
            using (Form form = CreateDialog("CertificateDisplayForm", "Certifikát", certificate.GetNameInfo(X509NameType.SimpleName, false), text, false))
            {
                form.ShowDialog();
            }
            return new DisplayCertificateResponse { IsOk = true };
        }

        public static CertificateValidationResponse IsValidCertificateByThumbprint(string thumbprint)
        {
            return Validate(CertFinder.FindByThumbprint(thumbprint));
        }

        /// <summary>
        /// Checks a certificate file (.cer, or .pfx without a password); one that can't be read is
        /// not valid.
        /// </summary>
        public static CertificateValidationResponse IsValidCertificateByFileName(string fileName)
        {
            if (!File.Exists(fileName))
            {
                return new CertificateValidationResponse();
            }
            try
            {
                return Validate(new X509Certificate2(fileName));
            }
            catch (CryptographicException)
            {
                return new CertificateValidationResponse { IsCertificateExists = true };
            }
        }

        /// <summary>
        /// Puts ČSSZ's encryption certificates that are valid within the dates (dd.MM.yyyy) into the
        /// CurrentUser AddressBook store.
        /// </summary>
        public static GetCsszCertificateResponse GetCsszCertificate(string from, string to)
        {
            if (!DateTime.TryParseExact(from, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateFrom) ||
                !DateTime.TryParseExact(to, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime dateTo) ||
                dateTo < dateFrom)
            {
                return new GetCsszCertificateResponse { ErrorMessage = $"Chybné období platnosti certifikátu: {from} - {to}." };
            }

            string folder = Path.Combine(Environment.GetEnvironmentVariable("WELRENEX_STANDIN") ?? ".", "cssz");
            var store = new X509Store(StoreName.AddressBook, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadWrite);
            int added = 0;
            try
            {
                foreach (string file in Directory.Exists(folder) ? Directory.GetFiles(folder, "*.cer") : new string[0])
                {
                    var certificate = new X509Certificate2(file);
                    if (certificate.NotBefore.Date <= dateTo && certificate.NotAfter.Date >= dateFrom)
                    {
                        store.Add(certificate);
                        added++;
                    }
                }
            }
            finally
            {
                store.Close();
            }

            return added == 0
                ? new GetCsszCertificateResponse { ErrorMessage = $"Pro období {from} - {to} nebyl nalezen žádný certifikát ČSSZ." }
                : new GetCsszCertificateResponse { IsOk = true };
        }

        private static CertificateValidationResponse Validate(X509Certificate2 certificate)
        {
            DateTime now = DateTime.Now;
            return new CertificateValidationResponse
            {
                IsCertificateExists = certificate != null,
                IsValid = certificate != null && certificate.NotBefore <= now && now <= certificate.NotAfter
            };
        }

        private static Form CreateDialog(string name, string title, string message, Control content, bool canCancel)
        {
            var form = new Form { Name = name, Text = title, Size = new Size(640, 320), StartPosition = FormStartPosition.CenterScreen };
            var ok = new Button { Name = "ok", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            var buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.Add(ok);
            if (canCancel)
            {
                buttons.Controls.Add(new Button { Name = "cancel", Text = "Zrušit", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right });
            }
            form.Controls.Add(content);
            form.Controls.Add(buttons);
            form.Controls.Add(new Label { Text = message, Dock = DockStyle.Top, Height = 30 });
            form.AcceptButton = ok;
            return form;
        }
    }
}
