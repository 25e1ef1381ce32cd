/*
 * Builds the CSSZ e-Neschopenka submit request from the loaded configuration. It shares the flag
 * defaults of the other configurations: test environment true and error display false. No XML
 * document is loaded. Class name and EType are fixed to the DZDPN constants, and the request
 * carries a date range plus both signing and encryption certificate thumbprints.
 */
using System;
using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Konfigurace pro odesílací služby CSSZ.
    /// </summary>
    internal class CsszSubmitENeschopenkaApplicationConfiguration : IApplicationConfiguration
    {
        /// <summary>
        /// Vytvoří instanci třídy <see cref="CsszSubmitENeschopenkaApplicationConfiguration">CsszSubmitENeschopenkaApplicationConfiguration</see>.
        /// </summary>
        /// <param name="configuration">Loadovaná konfigurace.</param>
        public CsszSubmitENeschopenkaApplicationConfiguration(IDictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_CSSZ_ENESCHOPENKA_SUBMIT;
            SubmitRequest = new CsszServiceENeschopenkaRequest();
            IsTestEnvironment = SenderHelper.GetBoolValue(configuration, Const.TEST_ENVIRONMENT, true);
            ShowErrors = SenderHelper.GetBoolValue(configuration, Const.SHOW_ERRORS, false);
            Configure(configuration);
        }

        public CsszServiceENeschopenkaRequest SubmitRequest { get; }

        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }

        private void Configure(IDictionary<string, string> configuration)
        {
            SubmitRequest.VariableSymbol = SenderHelper.GetStringValue(configuration, Const.VAR_SYMBOL);
            // Fixed values, so ClassName and EType keys in the configuration have no effect on
            // this request.
            SubmitRequest.ClassName = Const.CSSZ_DZDPN_CLASS;
            // DateTime.MinValue is the default passed for a missing date. The validator run by the
            // runner's CheckConfiguration receives whatever ends up here.
            SubmitRequest.DateFrom = SenderHelper.GetDateTimeValue(configuration, Const.DATE_FROM, DateTime.MinValue);
            SubmitRequest.DateTo = SenderHelper.GetDateTimeValue(configuration, Const.DATE_TO, DateTime.MinValue);
            SubmitRequest.EType = Const.CSSZ_DZDPN;
            SubmitRequest.Email = SenderHelper.GetStringValue(configuration, Const.EMAIL);
            SubmitRequest.CsszCertificateFileName = SenderHelper.GetStringValue(configuration, Const.CSSZ_CERTIFICATE_FILE_NAME);
            SubmitRequest.SignCertificateThumbprint = SenderHelper.GetStringValue(configuration, Const.SIGN_CERTIFICATE);
            // Unlike the plain submit request, this request also carries the encryption
            // certificate thumbprint.
            SubmitRequest.EncryptionCertificateThumbprint = SenderHelper.GetStringValue(configuration, Const.ENCRYPTION_CERTIFICATE_THUBPRINT);
            // With no XML document to inspect, the provider is always created in UTF-8 mode.
            SubmitRequest.TemplateProvider = new FileSystemTemplateProvider(isWin1250: false)
            {
                CsszMessaegeTemplateName = SenderHelper.GetStringValue(configuration, Const.CSSZ_MESSAGE_ENVELOPE),
                GovTalkMessageWin1250TemplateName = SenderHelper.GetStringValue(configuration, Const.GOV_TALK_MESSAGE_ENVELOPE_WIN1250),
                GovTalkMessageUtf8TemplateName = SenderHelper.GetStringValue(configuration, Const.GOV_TALK_MESSAGE_ENVELOPE_UTF8),
            };
        }
    }
}
