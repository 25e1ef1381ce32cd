/*
 * Configuration for checking specific VAT numbers. Besides ShowErrors, it collects the numbers
 * listed in the section.
 */
using System.Collections.Generic;

namespace WelreNex.Government.Sender.UnreliablePayer
{
    internal sealed class UnreliablePayerStatusApplicationConfiguration : IApplicationConfiguration
    {
        public UnreliablePayerStatusApplicationConfiguration(Dictionary<string, string> configuration)
        {
            Operation = "UnreliablePayerStatus";
            ShowErrors = configuration.GetBoolValue("ShowErrors", false); 
            m_vatNumbers = new List<string>();
            Configure(configuration);
        }
        
        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }


        public IEnumerable<string> VatNumbers => m_vatNumbers;

        
        private readonly List<string> m_vatNumbers;

        /// <summary>
        /// Reads VatNumbersCount, then the keys VatNumber.0 up to VatNumber.{count-1}; with
        /// VatNumbersCount=2 it reads VatNumber.0 and VatNumber.1. A missing or unparseable count
        /// gives 0 and an empty list. A missing numbered key adds null.
        /// </summary>
        private void Configure(Dictionary<string, string> configuration)
        {
            int recordsCount = configuration.GetIntValue("VatNumbersCount" , 0);

            for (int i = 0; i < recordsCount; i++)
            {
                string key = "VatNumber" + "." + i.ToString();
                m_vatNumbers.Add(configuration.GetStringValue(key));
            } 
        }
    }
}
