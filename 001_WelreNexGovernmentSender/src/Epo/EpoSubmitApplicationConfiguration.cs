using System.Collections.Generic;
using WelreNex.Gov.Epo;

namespace WelreNex.Government.Sender.Epo
{
    /// <summary>
    /// Konfigurace pro podání písemnosti na EPO.
    /// </summary>
    internal class EpoSubmitApplicationConfiguration : IApplicationConfiguration
    {
        /// <summary>
        /// Vytvoří instanci třídy <see cref="EpoSubmitApplicationConfiguration">EpoSubmitApplicationConfiguration</see>.
        /// </summary>
        /// <param name="configuration">Loadovaná konfigurace.</param>
        public EpoSubmitApplicationConfiguration(IDictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_EPO_SUBMIT;
            IsTestEnvironment = SenderHelper.GetBoolValue(configuration, Const.TEST_ENVIRONMENT, true);
            ShowErrors = SenderHelper.GetBoolValue(configuration, Const.SHOW_ERRORS, false);
            // The XML document is loaded here, as for CsszSubmit, so a bad path fails at
            // construction.
            SubmitRequest = new EpoServiceSubmitRequest
            {
                XmlDocument = SenderHelper.LoadXmlDocument(SenderHelper.GetStringValue(configuration, Const.XML_DOCUMENT)),
                DocumentName = SenderHelper.GetStringValue(configuration, Const.XML_DOCUMENT_NAME),
                SignCertificateThumbprint = SenderHelper.GetStringValue(configuration, Const.SIGN_CERTIFICATE),
                Email = SenderHelper.GetStringValue(configuration, Const.EMAIL),
                OnlyTestDocument = SenderHelper.GetBoolValue(configuration, Const.ONLY_TEST_DOCUMENT, false)
            };
        }

        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }

        public EpoServiceSubmitRequest SubmitRequest { get; }
    }
}
