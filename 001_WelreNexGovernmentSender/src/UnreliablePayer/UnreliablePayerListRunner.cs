/*
 * Fetches the whole unreliable-payer list from UnreliablePayerService and turns the response into
 * one output file under the section title UnreliablePayersList.
 */
using WelreNex.Gov.UnreliablePayer;
using System.Collections.Generic;

namespace WelreNex.Government.Sender.UnreliablePayer
{
    internal sealed class UnreliablePayerListRunner : IApplicationRunner
    {

        private readonly UnreliablePayerListApplicationConfiguration m_configuration;

        public UnreliablePayerListRunner(UnreliablePayerListApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        /// <summary>
        /// There are no settings to check, so the empty list lets ApplicationRunner go on to Run.
        /// </summary>
        public IEnumerable<string> CheckConfiguration()
        {
            return new List<string>();
        }

        public IEnumerable<OutputFileInfo> Run()
        {
            var service = new UnreliablePayerService();
            var response = service.UnreliablePayers();

            return UnreliablePayerOutputFilesContentBuilder.Build(response, "UnreliablePayersList", m_configuration.OutputFileName);
        }

    }
}
