/*
 * Sends the configured VAT numbers to UnreliablePayerService.Status and formats the response as
 * one output file under the section title UnreliablePayersStatus.
 */
using WelreNex.Gov.UnreliablePayer;
using System.Collections.Generic;

namespace WelreNex.Government.Sender.UnreliablePayer
{
    internal sealed class UnreliablePayerStatusRunner : IApplicationRunner
    {

        private readonly UnreliablePayerStatusApplicationConfiguration m_configuration;

        public UnreliablePayerStatusRunner(UnreliablePayerStatusApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        /// <summary>
        /// Nothing is checked here, so an empty VatNumbers list, or one that contains null, still
        /// reaches the service.
        /// </summary>
        public IEnumerable<string> CheckConfiguration()
        {
            return new List<string>();
        }

        public IEnumerable<OutputFileInfo> Run()
        {
            var request = new UnreliablePayerServiceRequest { VatNumbers = m_configuration.VatNumbers };
            var service = new UnreliablePayerService();
            var response = service.Status(request);

            return UnreliablePayerOutputFilesContentBuilder.Build(response, "UnreliablePayersStatus", m_configuration.OutputFileName);
        }

    }
}
