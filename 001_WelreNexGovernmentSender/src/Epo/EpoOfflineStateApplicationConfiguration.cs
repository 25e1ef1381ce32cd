/*
 * Reads the settings for a state query on EPO by document identifier. TestEnvironment falls back
 * to true and ShowErrors to false. The identifier goes into an EpoServiceStateRequest, which
 * EpoOfflineStateRunner passes to EpoService.OfflineState. The constructor does not set
 * OutputFileName; Run uses it as the main output file.
 */
using System.Collections.Generic;
using WelreNex.Gov.Epo;

namespace WelreNex.Government.Sender.Epo
{
    /// <summary>
    /// Konfigurace pro zjištění stavu písemnosti na EPO podle jejího identifikátoru.
    /// </summary>
    internal class EpoOfflineStateApplicationConfiguration : IApplicationConfiguration
    {
        /// <summary>
        /// Vytvoří instanci třídy <see cref="EpoOfflineStateApplicationConfiguration">EpoOfflineStateApplicationConfiguration</see>.
        /// </summary>
        /// <param name="configuration">Loadovaná konfigurace.</param>
        public EpoOfflineStateApplicationConfiguration(IDictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_EPO_OFFLINE_STATE;
            IsTestEnvironment = SenderHelper.GetBoolValue(configuration, Const.TEST_ENVIRONMENT, true);
            ShowErrors = SenderHelper.GetBoolValue(configuration, Const.SHOW_ERRORS, false);
            // Only DocumentId is filled. An empty value is still accepted here, and
            // EpoOfflineStateRunner.CheckConfiguration reports it.
            StateRequest = new EpoServiceStateRequest { DocumentId = SenderHelper.GetStringValue(configuration, Const.DOCUMENT_ID) };
        }

        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }

        public EpoServiceStateRequest StateRequest { get; }
    }
}
