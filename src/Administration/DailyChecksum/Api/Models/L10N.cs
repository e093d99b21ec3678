/*
 * Holds the daily checksum page's English labels and messages under the translation key
 * "DailyChecksum". Each property is a virtual getter returning fixed text. Paired labels name the
 * Inform and QUAREBEX sides of the comparison, matching the paired fields of the Transaction
 * model.
 */
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Administration.DailyChecksum.Api.Models
{
    /// <summary>
    /// Localization for Daily Checksum page
    /// </summary>
    [Translation("DailyChecksum")]
    public class L10N
    {
        public virtual string PageTitle
        {
            get
            {
                return "Daily Checksum";
            }
        }

        /// <summary>
        /// Label for the store number that TransactionRequest sends.
        /// </summary>
        public virtual string StoreNumber
        {
            get
            {
                return "Store Number";
            }
        }

        public virtual string Date
        {
            get
            {
                return "Date";
            }
        }

        /// <summary>
        /// This Inform label and the QUAREBEX label that follows head the two id columns of
        /// Transaction.
        /// </summary>
        public virtual string TransactionIdInform
        {
            get
            {
                return "Transaction Id Inform";
            }
        }

        public virtual string TransactionIdQUAREBEX
        {
            get
            {
                return "Transaction Id QUAREBEX";
            }
        }

        /// <summary>
        /// This Inform label and the QUAREBEX label that follows head the two amount columns of
        /// Transaction.
        /// </summary>
        public virtual string TotalAmountInform
        {
            get
            {
                return "Total Amount Inform";
            }
        }

        public virtual string TotalAmountQUAREBEX
        {
            get
            {
                return "Total Amount QUAREBEX";
            }
        }

        /// <summary>
        /// Resend and ResendAll below match the two resend actions: one transaction by POS id, or
        /// every transaction for the date.
        /// </summary>
        public virtual string ResendTransaction
        {
            get
            {
                return "Resend Transaction";
            }
        }

        public virtual string Resend
        {
            get
            {
                return "Resend";
            }
        }

        public virtual string ResendAll
        {
            get
            {
                return "Resend All";
            }
        }

        public virtual string SearchText
        {
            get
            {
                return "Search Transaction";
            }
        }

        /// <summary>
        /// Ends with ": " so that text placed after it reads as part of the same message.
        /// </summary>
        public virtual string ResendingTransaction
        {
            get
            {
                return "Resending Transaction: ";
            }
        }
        public virtual string ResendingAllTransactions
        {
            get
            {
                return "Resending All Transactions";
            }
        }
        public virtual string ResendingTransactionSucceeded
        {
            get
            {
                // Has the same ": " ending as ResendingTransaction, so a value can follow it
                // directly.
                return "Resending Transaction Succeeded: ";
            }
        }
        public virtual string ResendingAllTransactionsSucceeded
        {
            get
            {
                return "Resending All Transactions Succeeded";
            }
        }
        /// <summary>
        /// Message for a failed action that sends the user to the audit log.
        /// </summary>
        public virtual string FailedCheckAuditLog
        {
            get
            {
                return "Action Failed. Please check Audit Log.";
            }
        }
    }
}
