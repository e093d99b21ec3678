/*
 * Represents one on-account sale invoice with its customer, POS transaction, shift and payment
 * amounts. It maps both ways with the service response and request contracts by matching property
 * names. TransBalance is computed on each read rather than stored. CollectedSaleHistory reads
 * CustomerId, Type, OnAccountBalance and AppliedAmount from these rows to decide its flags.
 */
using System;
using AutoMapper;
using Brinofen.Services.Shared;

using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class CollectedSaleInvoice : IConfigureAutoMapping
    {
        public virtual long OnAccountSaleId { get; set; }
        public virtual String Description { get; set; }
        public virtual long EntityId { get; set; }
        public virtual String InvoiceNumber { get; set; }
        public virtual long CustomerId { get; set; }
        public virtual decimal TotalAppliedAmount { get; set; }
        public virtual long TransactionSummaryId { get; set; }
        public virtual String ClerkIDName { get; set; }
        public virtual decimal GrossSales { get; set; }
        public virtual DateTime TransactionDate { get; set; }
        public virtual long POSTransactionId { get; set; }
        public virtual DateTime BusinessDay { get; set; }
        public virtual String CustomerName { get; set; }
        public virtual decimal OnAccountBalance { get; set; }
        public virtual decimal AppliedAmount { get; set; }
        public virtual bool AppliedToPayment { get; set; }
        public virtual string CheckNumber { get; set; }
        /// <summary>
        /// Compared as an exact string, such as "Credit" or "Paid Out" in CollectedSaleHistory, so
        /// case and spacing must match.
        /// </summary>
        public virtual string Type { get; set; }
        public virtual long TransactionPettyCashId { get; set; }
        public virtual long ShiftNumber { get; set; }

        public virtual decimal TransBalance
        {
            get
            {
                // The remaining balance is gross minus total applied: gross 120 and applied 45
                // give 75, and over-applying gives a negative value.
                return (GrossSales - this.TotalAppliedAmount);
            }
        }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<CollectedSaleInvoiceResponse, CollectedSaleInvoice>();
            config.CreateMap<CollectedSaleInvoice, CollectedSaleInvoiceResponse>();

            // Request <--> DTO
            config.CreateMap<CollectedSaleInvoiceRequest, CollectedSaleInvoice>();
            config.CreateMap<CollectedSaleInvoice, CollectedSaleInvoiceRequest>();
        }
    }
}
