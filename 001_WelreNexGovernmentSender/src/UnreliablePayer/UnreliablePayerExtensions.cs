/*
 * Writes unreliable-payer results as "key=value" lines: one block per VAT payer, followed by
 * numbered blocks for that payer's standard and non-standard bank accounts.
 */
using WelreNex.Gov.UnreliablePayer;
using System.Text;
using System.Collections.Generic;

namespace WelreNex.Government.Sender.UnreliablePayer
{
    public static class UnreliablePayerExtensions
    {
        /// <summary>
        /// Copies both account sequences into lists so their counts can be written before the
        /// account lines, which tells a reader how many numbered blocks follow. With index 2, every
        /// key starts with "VatPayerInfo.2.", and the first standard account uses
        /// "VatPayerInfo.2.StdBankAccount.0.". Values go through AppendFormat with the current
        /// culture, so dates follow its format.
        /// </summary>
        public static void AppendVatPayerInfo(this StringBuilder content, VatPayerInfo vatPayerInfo, int index)
        {
            var stdBankAccounts = new List<StandardBankAccount>(vatPayerInfo.StandardBankAccounts);
            var nonStdbankAccounts = new List<NonStandardBankAccount>(vatPayerInfo.NonStandardBankAccounts);
            var itemName = "VatPayerInfo." + index;

            content.AppendFormat("{0}.VatNumber={1}", itemName, vatPayerInfo.VatNumber).AppendLine()
                .AppendFormat("{0}.DateOfPublic={1}", itemName, vatPayerInfo.DateOfPublic).AppendLine()
                .AppendFormat("{0}.IsDateOfPublicSpecified={1}", itemName, vatPayerInfo.IsDateOfPublicSpecified).AppendLine()
                .AppendFormat("{0}.UnreliablePayer={1}", itemName, vatPayerInfo.UnreliablePayer).AppendLine()
                .AppendFormat("{0}.StdBankAccountsCount={1}", itemName, stdBankAccounts.Count).AppendLine()
                .AppendFormat("{0}.NonStdBankAccountsCount={1}", itemName, nonStdbankAccounts.Count).AppendLine()
                .AppendStandardsBankAccounts(stdBankAccounts, itemName)
                .AppendNonStandardsBankAccounts(nonStdbankAccounts, itemName);
        }
        /// <summary>
        /// The lambda captures index and increments it after each use, so accounts are numbered 0,
        /// 1, 2 in list order, matching StdBankAccountsCount.
        /// </summary>
        private static StringBuilder AppendStandardsBankAccounts(this StringBuilder content, List<StandardBankAccount> bankAccounts, string itemName)
        {
            int index = 0;
            bankAccounts.ForEach(item =>
            {
                var bankItemName = $"{itemName}.StdBankAccount.{index++}";

                content.AppendFormat("{0}.DateOfPublic={1}", bankItemName, item.DateOfPublic).AppendLine()
                .AppendFormat("{0}.DateOfEnd={1}", bankItemName, item.DateOfEnd).AppendLine()
                .AppendFormat("{0}.IsDateOfEndSpecified={1}", bankItemName, item.IsDateOfEndSpecified).AppendLine()
                .AppendFormat("{0}.Prefix={1}", bankItemName, item.Prefix).AppendLine()
                .AppendFormat("{0}.Number={1}", bankItemName, item.Number).AppendLine()
                .AppendFormat("{0}.BankCode={1}", bankItemName, item.BankCode).AppendLine();
            });
            return content;
        }
        /// <summary>
        /// Uses the same numbering as the standard accounts, under the key segment
        /// NonStdBankAccount and without Prefix or BankCode lines.
        /// </summary>
        private static StringBuilder AppendNonStandardsBankAccounts(this StringBuilder content, List<NonStandardBankAccount> bankAccounts, string itemName)
        {
            int index = 0;
            bankAccounts.ForEach(item =>
            {
                var bankItemName = $"{itemName}.NonStdBankAccount.{index++}";

                content.AppendFormat("{0}.DateOfPublic={1}", bankItemName, item.DateOfPublic).AppendLine()
                .AppendFormat("{0}.DateOfEnd={1}", bankItemName, item.DateOfEnd).AppendLine()
                .AppendFormat("{0}.IsDateOfEndSpecified={1}", bankItemName, item.IsDateOfEndSpecified).AppendLine()
                .AppendFormat("{0}.Number={1}", bankItemName, item.Number).AppendLine();
            });
            return content;
        }
    }
}
