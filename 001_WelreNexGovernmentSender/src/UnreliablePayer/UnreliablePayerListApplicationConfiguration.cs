/*
 * Configuration for downloading the full unreliable-payer list. It reads only ShowErrors, which
 * defaults to false. Program assigns OutputFileName later, and IsTestEnvironment keeps its default
 * of false because nothing here sets it.
 */
using System.Collections.Generic;

namespace WelreNex.Government.Sender.UnreliablePayer
{
    internal sealed class UnreliablePayerListApplicationConfiguration : IApplicationConfiguration
    {
        public UnreliablePayerListApplicationConfiguration(Dictionary<string, string> configuration)
        {
            Operation = "UnreliablePayerList";
            ShowErrors = configuration.GetBoolValue("ShowErrors", false);
        }

        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }
    }
}
