using System.Collections.Generic;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Konfigurace pro načtení e-Neschopenky ze zprávy datové schránky.
    /// </summary>
    internal class CsszENeschopenkaIsdsApplicationConfiguration : IApplicationConfiguration
    {
        /// <summary>
        /// Vytvoří instanci třídy <see cref="CsszENeschopenkaIsdsApplicationConfiguration">CsszENeschopenkaIsdsApplicationConfiguration</see>.
        /// </summary>
        /// <param name="configuration">Loadovaná konfigurace.</param>
        public CsszENeschopenkaIsdsApplicationConfiguration(IDictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_CSSZ_ENESCHOPENKA_ISDS;
            IsTestEnvironment = SenderHelper.GetBoolValue(configuration, Const.TEST_ENVIRONMENT, true);
            ShowErrors = SenderHelper.GetBoolValue(configuration, Const.SHOW_ERRORS, false);
            IsdsXmlFileName = SenderHelper.GetStringValue(configuration, Const.ENESCHOPENKA_ISDS_XML);
        }

        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }

        /// <summary>
        /// The data-box message file holding one notification.
        /// </summary>
        public string IsdsXmlFileName { get; }
    }
}
