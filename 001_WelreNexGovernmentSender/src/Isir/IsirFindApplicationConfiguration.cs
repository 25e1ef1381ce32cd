using System;
using System.Collections.Generic;
using WelreNex.Gov.Isir;

namespace WelreNex.Government.Sender.Isir
{
    /// <summary>
    /// Konfigurace pro vyhledání dlužníka v insolvenčním rejstříku (ISIR).
    /// </summary>
    internal sealed class IsirFindApplicationConfiguration : IApplicationConfiguration
    {
        public IsirFindApplicationConfiguration(Dictionary<string, string> configuration)
        {
            Operation = Const.OPERATION_ISIR_FIND;
            ShowErrors = configuration.GetBoolValue(Const.SHOW_ERRORS, false);
            Request = BuildRequest(configuration, "");
        }

        public string OutputFileName { get; set; }

        public string Operation { get; set; }

        public bool IsTestEnvironment { get; set; }

        public bool ShowErrors { get; set; }

        public IsirFindRequest Request { get; }

        /// <summary>
        /// Reads the criteria of one request; the suffix is ".&lt;n&gt;" for the n-th request of
        /// IsirMultipleFind. A missing or unparsable DateOfBirth leaves the date out.
        /// </summary>
        internal static IsirFindRequest BuildRequest(Dictionary<string, string> configuration, string suffix)
        {
            DateTime dateOfBirth = configuration.GetDateTimeValue(Const.DATE_OF_BIRTH + suffix, DateTime.MinValue);
            return new IsirFindRequest
            {
                Ico = configuration.GetStringValue(Const.ICO + suffix),
                Rc = configuration.GetStringValue(Const.RC + suffix),
                Name = configuration.GetStringValue(Const.NAME + suffix),
                FirstName = configuration.GetStringValue(Const.FIRST_NAME + suffix),
                DateOfBirth = dateOfBirth == DateTime.MinValue ? (DateTime?)null : dateOfBirth,
                OnlyActual = configuration.GetBoolValue(Const.ONLY_ACTUAL + suffix, false)
            };
        }

        /// <summary>
        /// ISIR searches by IČO, birth number or name; a request needs one of them.
        /// </summary>
        internal static bool HasCriterion(IsirFindRequest request) =>
            !string.IsNullOrEmpty(request.Ico) || !string.IsNullOrEmpty(request.Rc) || !string.IsNullOrEmpty(request.Name);
    }
}
