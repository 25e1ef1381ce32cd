/*
 * Builds a standard CSSZ submit request from the loaded configuration. It fixes the operation name
 * and reads the test environment flag (default true) and the error display flag (default false).
 * It then loads the XML document from the file named under the XmlFileName key and copies the
 * symbol, class, type, email and certificate settings. Finally it creates a file-system template
 * provider whose encoding mode follows the encoding detected in the loaded XML.
 */
using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Konfigurace pro odesílací služby CSSZ.
    /// </summary>
    internal class CsszSubmitApplicationConfiguration : IApplicationConfiguration
    {
        /// <summary>
        /// Vytvoří instanci třídy <see cref="CsszSubmitApplicationConfiguration">CsszSubmitApplicationConfiguration</see>.
        /// </summary>
        /// <param name="configuration">Loadovaná konfigurace.</param>
        public CsszSubmitApplicationConfiguration(IDictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_CSSZ_SUBMIT;
            SubmitRequest = new CsszServiceSubmitRequest();
            IsTestEnvironment = SenderHelper.GetBoolValue(configuration, Const.TEST_ENVIRONMENT, true);
            ShowErrors = SenderHelper.GetBoolValue(configuration, Const.SHOW_ERRORS, false);
            Configure(configuration);
        }

        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }

        public CsszServiceSubmitRequest SubmitRequest { get; }

        private void Configure(IDictionary<string,string> configuration)
        {
            // The XML has to be loaded first, because its encoding is inspected below to configure
            // the template provider.
            SubmitRequest.XmlDocument = SenderHelper.LoadXmlDocument(SenderHelper.GetStringValue(configuration, Const.XML_DOCUMENT));
            SubmitRequest.VariableSymbol = SenderHelper.GetStringValue(configuration, Const.VAR_SYMBOL);
            SubmitRequest.ClassName = SenderHelper.GetStringValue(configuration, Const.CLASS_NAME);
            SubmitRequest.EType = SenderHelper.GetStringValue(configuration, Const.ETYPE);
            SubmitRequest.Email = SenderHelper.GetStringValue(configuration, Const.EMAIL);
            SubmitRequest.CsszCertificateFileName = SenderHelper.GetStringValue(configuration, Const.CSSZ_CERTIFICATE_FILE_NAME);
            SubmitRequest.SignCertificateThumbprint = SenderHelper.GetStringValue(configuration, Const.SIGN_CERTIFICATE);
            // The result picks the windows-1250 or UTF-8 handling in FileSystemTemplateProvider.
            // Both GovTalk template names are set either way.
            bool isWin1250 = Gov.EncodingHelper.IsXmlWin1250(SubmitRequest.XmlDocument);
            SubmitRequest.TemplateProvider = new  FileSystemTemplateProvider(isWin1250)
            {
                CsszMessaegeTemplateName = SenderHelper.GetStringValue(configuration, Const.CSSZ_MESSAGE_ENVELOPE),
                GovTalkMessageWin1250TemplateName = SenderHelper.GetStringValue(configuration, Const.GOV_TALK_MESSAGE_ENVELOPE_WIN1250),
                GovTalkMessageUtf8TemplateName = SenderHelper.GetStringValue(configuration, Const.GOV_TALK_MESSAGE_ENVELOPE_UTF8),
            };
        }
    }
}
