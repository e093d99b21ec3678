/*
 * Carries one order-history header for the UI, filled from an OrderHeaderResponse by the
 * AutoMapper map that ConfigureAutoMapping registers. Most members are copied by matching names.
 * The map steps in only for the numeric status, which it splits into an enum and a name string,
 * and for the two case totals, which it rounds.
 */
using Brinofen.Web.UI.Areas.Inventory.Api.Models;
using System;

namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Brinofen.Web.UI.Areas.Inventory.Order.Api.OrderHistoryHeader
    /// Order history info for the UI
    /// </summary>
    public class OrderHistoryHeader : Brinofen.Services.Shared.IConfigureAutoMapping
    {
        public long Id { get; set; }
        public long DisplayId { get; set; }
        public string VendorName { get; set; }
        public long VendorId { get; set; }
        public DateTime OrderDate { get; set; }
        public DateTime? ReceivedDate { get; set; }
        /// <summary>
        /// Holds the OrderStatus member name. When the source number matches no member,
        /// Enum.GetName gives null here, while OrderStatus keeps the raw value.
        /// </summary>
        public string Status { get; set; }
        public long OrderedItems { get; set; }
        /// <summary>
        /// Rounded by the map to two decimal places, so 12.3456 becomes 12.35. Math.Round rounds
        /// exact midpoints to the even digit by default.
        /// </summary>
        public double OrderedCases { get; set; }
        public long TotalItems { get; set; }
        /// <summary>
        /// Rounded the same way as OrderedCases. The whole-number item counts next to it are copied
        /// without rounding.
        /// </summary>
        public double TotalCases { get; set; }
        public Brinofen.Inventory.OrderStatus OrderStatus { get; set; }
        public bool ReceivedShippingNotification { get; set; }
        public string Reference { get; set; }
        public DateTime? DistributionAuthoriseDate { get; set; }
        public string DistributionAuthorisedBy { get; set; }
        public DateTime? DistributionVendorAcknowledgeDate { get; set; }
        public string DistributionVendorAcknowledgeBy { get; set; }
        public DateTime? DistributionGoodsDispatchedDate { get; set; }
        public string DistributionGoodsDispatchedBy { get; set; }
        public string DistributionGoodsReceivedBy { get; set; }
        public DateTime? DistributionGoodsReceivedDate { get; set; }
        public DateTime? DistributionSupplyOrderCreateDate { get; set; }
        public DateTime EntryDate { get; set; }
        public DateTime? ApplyDate { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// DeliveryCheck comes from Brinofen.Web.UI.Areas.Inventory.Api.Models, not from this
        /// namespace.
        /// </summary>
        public DeliveryCheck DeliveryCheck { get; set; }
        public bool PromptForDeliveryChecks { get; set; }
        public string PreviousOrderNumbers { get; set; }

        /// <summary>
        /// Configures/modifies the AutoMapper settings for the current type
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            // The source Status is read twice, once cast to the enum and once turned into its
            // name. Both case totals pass through Math.Round(value, 2).
            config.CreateMap<Brinofen.Inventory.Services.Contracts.Responses.OrderHeaderResponse, OrderHistoryHeader>()
                .ForMember(x => x.OrderStatus, opt => opt.MapFrom(src => (Brinofen.Inventory.OrderStatus)src.Status))
                .ForMember(x => x.Status, opt => opt.MapFrom(src => Enum.GetName(typeof(Brinofen.Inventory.OrderStatus), src.Status)))
                .ForMember(x => x.OrderedCases, opt => opt.MapFrom(src => Math.Round(src.OrderedCases,2)))
                .ForMember(x => x.TotalCases, opt => opt.MapFrom(src => Math.Round(src.TotalCases,2)))
                ;
        }
    }
}
