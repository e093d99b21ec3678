/*
 * Represents an on-account sale row from the service, optionally joined with one payment against
 * it. Only a response-to-model map is registered, so this model is built from responses and not
 * mapped back.
 */
using AutoMapper;

using Brinofen.Financial.Services.Contracts.Responses;

using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class CustomerSale : IConfigureAutoMapping
    {
        public virtual long OnAccountSaleId { get; set; }
        public virtual long EntityId { get; set; }
        public virtual long TransactionSummaryID { get; set; }
        public virtual DateTime BusinessDay { get; set; }
        public virtual DateTime TransactionDate { get; set; }
        public virtual string DestinationName { get; set; }
        public virtual long POSTransactionID { get; set; }
        public virtual string ClerkIDName { get; set; }
        public virtual decimal? GrossSales { get; set; }
        public virtual decimal? Tendered { get; set; }
        /// <summary>
        /// Paid, the paid-in-full time and the uncollectible fields are all nullable, so null stays
        /// distinct from false.
        /// </summary>
        public virtual DateTime? PaidInFullTimestamp { get; set; }
        public virtual string InvoiceNumber { get; set; }
        public virtual bool? Paid { get; set; }
        public virtual bool? UncollectedFlag { get; set; }
        public virtual DateTime? UncollectibleTimestamp { get; set; }
        /// <summary>
        /// The payment fields from here down are all nullable, so a sale with no payment can be
        /// represented with each of them null.
        /// </summary>
        public virtual long? OnAccountSalePaymentId { get; set; }
        public virtual string PaymentType { get; set; }
        public virtual decimal? PaymentAmount { get; set; }
        public virtual long? TransactionPaymentID { get; set; }
        public virtual string PaymentDescription { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<CustomerSaleResponse, CustomerSale>();
        }
    }
}
