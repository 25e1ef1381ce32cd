/*
 * Reads the settings for a state query on EPO by submission number and password. TestEnvironment
 * falls back to true, so the test service is used unless set otherwise, and ShowErrors falls back
 * to false. EpoStateRunner checks both values and passes the request to EpoService.State. The
 * constructor does not set OutputFileName.
 */
using System.Collections.Generic;
using WelreNex.Gov.Epo;

namespace WelreNex.Government.Sender.Epo
{
    /// <summary>
    /// Konfigurace pro zjištění stavu podání na EPO podle čísla podání a hesla.
    /// </summary>
    internal class EpoStateApplicationConfiguration : IApplicationConfiguration
    {
        /// <summary>
        /// Vytvoří instanci třídy <see cref="EpoStateApplicationConfiguration">EpoStateApplicationConfiguration</see>.
        /// </summary>
        /// <param name="configuration">Loadovaná konfigurace.</param>
        public EpoStateApplicationConfiguration(IDictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_EPO_STATE;
            IsTestEnvironment = SenderHelper.GetBoolValue(configuration, Const.TEST_ENVIRONMENT, true);
            ShowErrors = SenderHelper.GetBoolValue(configuration, Const.SHOW_ERRORS, false);
            // The initializer sets Number and Password and leaves DocumentId at its default. The
            // offline configuration fills DocumentId instead.
            StateRequest = new EpoServiceStateRequest
            {
                Number = SenderHelper.GetStringValue(configuration, Const.NUMBER),
                Password = SenderHelper.GetStringValue(configuration, Const.PASSWORD)
            };
        }

        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }

        public EpoServiceStateRequest StateRequest { get; }
    }
}
