/*
 * Holds one payment applied against an on-account sale for a customer, keyed by its own id and the
 * sale id. It maps both ways with the payment response contract.
 */
using AutoMapper;
using Brinofen.Services.Shared;

using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class CollectedSalePayment: IConfigureAutoMapping
    {
        public virtual long OnAccountSalePaymentId { get; set; }
        public virtual long OnAccountSaleId { get; set; }
        public virtual long CustomerId { get; set; }
        public virtual decimal AppliedAmount { get; set; }
        public virtual string CheckNumber { get; set; }
        /// <summary>
        /// Nullable bool here, whereas CustomerSalesTBCOutsideSales carries a flag of this name as
        /// int?.
        /// </summary>
        public virtual bool? CreditAppliedFlag { get; set; }
        public virtual bool IsDeposit { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<CollectedSalePaymentResponse, CollectedSalePayment>();
            config.CreateMap<CollectedSalePayment, CollectedSalePaymentResponse>();
        }
    }
}
