/*
 * Represents a to-be-collected or outside sale row with its customer, tender and on-account
 * status, and derives UI flags from that status. FullCreditAppliedFlag feeds
 * ShowFinalizedDayLockIcon and DisableFlag feeds ShowEditIcon. Both icon flags also read
 * IsDayFinalized and CustomerName, so those must be set before reading them. Type falls back to
 * inspecting TenderType when OnAccountSaleType is null.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class CustomerSalesTBCOutsideSales : IConfigureAutoMapping
    {

        public virtual long TransactionSummaryId { get; set; }
        public virtual string CustomerName { get; set; }
        public virtual string InvoiceNumber { get; set; }
        public virtual string Destination { get; set; }
        public virtual long POSTransactionID { get; set; }
        public virtual string Description { get; set; }
        public virtual decimal GrossSales { get; set; }
        public virtual decimal SalesTax { get; set; }
        public virtual bool TaxExempt { get; set; }
        public virtual string Cashier { get; set; }
        public virtual long ShiftNumber { get; set; }
        public virtual string TenderType { get; set; }
        public virtual long? RefundPOSId { get; set; }
        public Decimal? PaymentAmount { get; set; }
        public long? OnAccountSaleId { get; set; }
        public int? OnAccountSaleType { get; set; }
        public int CustomerStatus { get; set; }
        public Boolean Paid { get; set; }
        public Boolean UnCollectedFlag { get; set; }
        public int? CreditAppliedFlag { get; set; }
        public int CollectedSaleAppliedFlag { get; set; }



        public Boolean FullCreditAppliedFlag
        {
            get
            {
                // True only when the credit flag is 1, no collected sale is applied and the sale
                // is paid. For example, flags 1 and 0 with Paid true give true, while a null
                // credit flag gives false.
                if (!CreditAppliedFlag.HasValue || CreditAppliedFlag.Value != 1)
                    return false;

                if (CollectedSaleAppliedFlag != 0 || !Paid)
                    return false;

                else
                    return true;
            }
        }

        public Boolean DisableFlag
        {
            get
            {
                // A null CreditAppliedFlag compares unequal to 0, so a paid sale with no credit
                // flag is not disabled by the third test.
                if ((UnCollectedFlag) ||
                    (CollectedSaleAppliedFlag == 1) ||
                    (Paid && (CreditAppliedFlag == 0)))
                    return true;

                else
                    return false;
            }
        }

        public Boolean ShowEditIcon
        {
            get
            {
                // On a finalized day the edit icon shows only for rows without a customer.
                // Otherwise it needs an enabled row that is not a refund.
                if (IsDayFinalized && string.IsNullOrEmpty(CustomerName))
                    return true;

                if (!(IsDayFinalized) && !(DisableFlag) && !(RefundPOSId.HasValue))
                    return true;

                else
                    return false;
            }
        }

        public Boolean ShowFinalizedDayLockIcon
        {
            get
            {
                // Refund rows that are unpaid with no collected sale applied, or that have full
                // credit applied, never show the lock. Other rows show it on a finalized day when
                // a customer is named.
                if (RefundPOSId.HasValue && !Paid && CollectedSaleAppliedFlag == 0)
                    return false;

                if (RefundPOSId.HasValue && FullCreditAppliedFlag)
                    return false;

                else if ((IsDayFinalized) && !string.IsNullOrEmpty(CustomerName))
                    return true;
                else
                    return false;
            }
        }

        public bool IsDayFinalized { get; set; }

        /// <summary>
        /// Type of payment, display needs.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public int Type
        {
            get
            {
                if (OnAccountSaleType.HasValue)
                    return OnAccountSaleType.Value;

                // Contains is ordinal and case-sensitive. TenderType must not be null when
                // OnAccountSaleType is null, or this throws.
                return TenderType.Contains("TBC") ? (int)Enums.OnAccountSaleType.ToBeCollectedSale : (int)Enums.OnAccountSaleType.OutsideSale;
            }
        }


        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<CustomerSalesTBCOutsideSalesResponse, CustomerSalesTBCOutsideSales>();
            config.CreateMap<CustomerSalesTBCOutsideSales, CustomerSalesTBCOutsideSalesResponse>();

        }

    }
}
