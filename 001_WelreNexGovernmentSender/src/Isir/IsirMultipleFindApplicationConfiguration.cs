/*
 * Builds the list of ISIR search requests that IsirMultipleFindRunner runs one after another. Each
 * request is read by the single-search BuildRequest, using an index suffix. IsTestEnvironment is
 * never assigned here.
 */
using System.Collections.Generic;
using WelreNex.Gov.Isir;

namespace WelreNex.Government.Sender.Isir
{
    /// <summary>
    /// The requests are read from RequestCount and then Ico.&lt;n&gt;, Rc.&lt;n&gt;, Name.&lt;n&gt;,
    /// FirstName.&lt;n&gt;, DateOfBirth.&lt;n&gt; and OnlyActual.&lt;n&gt; for n from 0.
    /// </summary>
    internal sealed class IsirMultipleFindApplicationConfiguration : IApplicationConfiguration
    {
        public IsirMultipleFindApplicationConfiguration(Dictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_ISIR_MULTIPLE_FIND;
            ShowErrors = configuration.GetBoolValue(Const.SHOW_ERRORS, false);
            Requests = new List<IsirFindRequest>();

            // A missing RequestCount gives 0, and so does a negative count, because the loop then
            // never runs. Either way the list is empty and CheckConfiguration reports
            // RequestCount.
            int requestCount = configuration.GetIntValue(Const.REQUEST_COUNT, 0);
            for (int i = 0; i < requestCount; i++)
            {
                // For i = 2 the suffix is ".2", so Ico.2, Rc.2, Name.2 and so on are read.
                Requests.Add(IsirFindApplicationConfiguration.BuildRequest(configuration, "." + i));
            }
        }

        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }

        public List<IsirFindRequest> Requests { get; }
    }
}
