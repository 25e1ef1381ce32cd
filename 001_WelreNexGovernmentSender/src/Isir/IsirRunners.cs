/*
 * Runs ISIR debtor searches through IsirService.Find and writes all results into one INI-style
 * main file. IsirFindRunner handles one request with unprefixed lines. IsirMultipleFindRunner
 * handles every configured request in order and prefixes each request's lines with its index. Both
 * runners validate first that every request has an IČO, a birth number or a name.
 */
using System.Collections.Generic;
using System.Text;
using WelreNex.Gov.Isir;

namespace WelreNex.Government.Sender.Isir
{
    /// <summary>
    /// Vyhledá dlužníka v ISIR a zapíše nalezená řízení jako IsirData.&lt;index&gt;.
    /// </summary>
    internal sealed class IsirFindRunner : IApplicationRunner
    {
        private readonly IsirFindApplicationConfiguration m_configuration;

        public IsirFindRunner(IsirFindApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        public IEnumerable<string> CheckConfiguration()
        {
            var messages = new List<string>();
            // First name, date of birth and OnlyActual alone don't count as a criterion.
            if (!IsirFindApplicationConfiguration.HasCriterion(m_configuration.Request))
            {
                messages.Add("Ico, Rc, Name: Vyplňte alespoň jednu hodnotu.");
            }
            return messages;
        }

        public IEnumerable<OutputFileInfo> Run()
        {
            var items = new IsirService().Find(m_configuration.Request);
            var content = new StringBuilder()
                .AppendLine("[IsirFindResult]")
                .AppendLine("IsirDataCount=" + items.Count);
            for (int i = 0; i < items.Count; i++)
            {
                // An empty prefix writes the hits as IsirData.0, IsirData.1 and so on, directly
                // under IsirDataCount.
                content.AddIsirData(items[i], "", i);
            }
            return new List<OutputFileInfo> { new OutputFileInfo(m_configuration.OutputFileName, content.ToString()) };
        }
    }

    /// <summary>
    /// Vyhledá v ISIR více dlužníků; the n-th request's lines start with Request.&lt;n&gt;.
    /// </summary>
    internal sealed class IsirMultipleFindRunner : IApplicationRunner
    {
        private readonly IsirMultipleFindApplicationConfiguration m_configuration;

        public IsirMultipleFindRunner(IsirMultipleFindApplicationConfiguration configuration)
        {
            m_configuration = configuration;
        }

        public IEnumerable<string> CheckConfiguration()
        {
            var messages = new List<string>();
            // With no requests there is nothing else to check, so this is the only message.
            if (m_configuration.Requests.Count == 0)
            {
                messages.Add(Const.REQUEST_COUNT + ": Hodnota není vyplněna.");
            }
            // Each request is checked on its own, and the message names the keys with the
            // request's index.
            for (int i = 0; i < m_configuration.Requests.Count; i++)
            {
                if (!IsirFindApplicationConfiguration.HasCriterion(m_configuration.Requests[i]))
                {
                    messages.Add($"Ico.{i}, Rc.{i}, Name.{i}: Vyplňte alespoň jednu hodnotu.");
                }
            }
            return messages;
        }

        public IEnumerable<OutputFileInfo> Run()
        {
            // A single service instance serves all the requests.
            var service = new IsirService();
            var content = new StringBuilder()
                .AppendLine("[IsirMultipleFindResult]")
                .AppendLine("RequestCount=" + m_configuration.Requests.Count);
            // Example: two requests, the first with one hit and the second with none. The output
            // is RequestCount=2, then Request.0.IsirDataCount=1 and the Request.0.-prefixed data,
            // then Request.1.IsirDataCount=0.
            for (int request = 0; request < m_configuration.Requests.Count; request++)
            {
                // The searches run in order, one call per request. An exception from any of them
                // leaves Run without a result for all of them.
                var items = service.Find(m_configuration.Requests[request]);
                string prefix = "Request." + request + ".";
                content.AppendLine(prefix + "IsirDataCount=" + items.Count);
                for (int i = 0; i < items.Count; i++)
                {
                    content.AddIsirData(items[i], prefix, i);
                }
            }
            return new List<OutputFileInfo> { new OutputFileInfo(m_configuration.OutputFileName, content.ToString()) };
        }
    }
}
