/*
 * Carries a change to a to-be-collected or outside sale: the sale it targets, the previous and new
 * customer, invoice number, description and type. It maps both ways with the sale request
 * contract.
 */
using AutoMapper;
using Brinofen.Services.Shared;
using Brinofen.Financial.Services.Contracts.Requests;
namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class TBCOutsideSaleUpdate : IConfigureAutoMapping
    {
        public virtual long TransactionSummaryId { get; set; }
        public virtual long? OnAccountSaleId { get; set; }
        public virtual long? PreviousCustomerId { get; set; }
        public virtual long CustomerId { get; set; }
        public virtual string InvoiceNumber { get; set; }
        public virtual string Description { get; set; }
        public virtual int? Type { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<TBCOutsideSaleUpdate, TBCOutsideSaleRequest>();
            config.CreateMap<TBCOutsideSaleRequest, TBCOutsideSaleUpdate>();
        }
    }
}
