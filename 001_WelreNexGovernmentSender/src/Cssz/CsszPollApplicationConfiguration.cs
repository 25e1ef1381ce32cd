/*
 * Builds a CSSZ poll request from the loaded key/value configuration. The test environment flag
 * defaults to true and the error display flag to false. The variable symbol and correlation id are
 * then copied into a new poll request, and the operation name is taken from the caller.
 */
using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Konfigurace pro pollovací služby CSSZ.
    /// </summary>
    internal class CsszPollApplicationConfiguration : IApplicationConfiguration
    {
        /// <summary>
        /// Vytvoří instanci třídy <see cref="CsszPollApplicationConfiguration">CsszPollApplicationConfiguration</see>.
        /// </summary>
        /// <param name="configuration">Loadovaná konfigurace.</param>
        /// <param name="operation">Operace</param>
        public CsszPollApplicationConfiguration(Dictionary<string, string> configuration, string operation)
        {
            Operation = operation;
            // Created before Configure runs, because Configure writes into it. A derived
            // configuration can add further fields to it after this constructor finishes.
            PollRequest = new CsszServicePollRequest();
            IsTestEnvironment = SenderHelper.GetBoolValue(configuration, Const.TEST_ENVIRONMENT, true);
            ShowErrors = SenderHelper.GetBoolValue(configuration, Const.SHOW_ERRORS, false);

            Configure(configuration);
        }


        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }

        /// <summary>
        /// Getter-only, so the request object is fixed for the configuration's lifetime; callers
        /// change its fields, not the reference.
        /// </summary>
        public CsszServicePollRequest PollRequest { get; }

        private void Configure(Dictionary<string, string> configuration)
        {
            PollRequest.VariableSymbol = SenderHelper.GetStringValue(configuration, Const.VAR_SYMBOL);
            PollRequest.CorrelationId = SenderHelper.GetStringValue(configuration, Const.CORRELATION_ID);
        }
    }
}
