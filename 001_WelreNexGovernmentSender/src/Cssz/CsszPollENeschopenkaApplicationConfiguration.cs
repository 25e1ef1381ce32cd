using System.Collections.Generic;
using WelreNex.Gov.Cssz;

namespace WelreNex.Government.Sender.Cssz
{
    /// <summary>
    /// Konfigurace pro pollovací služby CSSZ.
    /// </summary>
    internal class CsszPollENeschopenkaApplicationConfiguration : CsszPollApplicationConfiguration, IApplicationConfiguration
    {
        /// <summary>
        /// Vytvoří instanci třídy <see cref="CsszPollENeschopenkaApplicationConfiguration">CsszPollENeschopenkaApplicationConfiguration</see>.
        /// </summary>
        /// <param name="configuration">Loadovaná konfigurace.</param>
        /// <param name="operation">Operace</param>
        public CsszPollENeschopenkaApplicationConfiguration(Dictionary<string, string> configuration, string operation)
            : base(configuration, operation)
        {
            // This runs after the base constructor, so PollRequest already holds the variable
            // symbol and correlation id; this adds only the thumbprint used to decrypt the
            // notifications.
            PollRequest.EncryptionCertThumbprint = SenderHelper.GetStringValue(configuration, Const.ENCRYPTION_CERTIFICATE_THUBPRINT);
        }
    }
}
