/*
 * Holds one order's header fields, such as vendor, dates, totals, status and distribution audit
 * entries, as a flat model filled from an OrderHeaderResponse. ConfigureAutoMapping must be called
 * on the mapper configuration before mapping. Members not configured in it are filled by
 * AutoMapper's same-name convention.
 */
using AutoMapper;
using Brinofen.Services.Shared;
using System;
using System.Web;

namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    public class ReceiveOrderHeader: IConfigureAutoMapping
    {
        public long Id { get; set; }
        public long DisplayId { get; set; }
        public string VendorName { get; set; }
        public DateTime OrderDate { get; set; }
        public DateTime DeliveryDate { get; set; }
        public DateTime ReceivedDate { get; set; }
        public string Status { get; set; }

        public decimal? TotalAmount { get; set; }

        public long ItemCounts { get; set; }
        /// <summary>
        /// Starts false, so it stays false unless mapping or a caller sets it.
        /// </summary>
        public bool ReceivedShippingNotification { get; set; } = false;
        public string Reference { get; set; }

        public DateTime? DistributionAuthoriseDate { get; set; }
        public string DistributionAuthorisedBy { get; set; }
        public string LastUpdateId { get; set; }
        public DateTime? DistributionVendorAcknowledgeDate { get; set; }
        public string DistributionVendorAcknowledgeBy { get; set; }
        public DateTime? DistributionGoodsDispatchedDate { get; set; }
        public string DistributionGoodsDispatchedBy { get; set; }
        public string DistributionGoodsReceivedBy { get; set; }
        public DateTime? DistributionGoodsReceivedDate { get; set; }
        public DateTime? DistributionSupplyOrderCreateDate { get; set; }

        public DateTime EntryDate { get; set; }
        public string CreatedBy { get; set; }


        /// <summary>
        /// Registers the OrderHeaderResponse-to-ReceiveOrderHeader map and overrides only Status.
        /// Enum.GetName turns the source status into the matching OrderStatus member name, and
        /// gives null when the value matches no defined member.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<Brinofen.Inventory.Services.Contracts.Responses.OrderHeaderResponse, ReceiveOrderHeader>()
                .ForMember(x => x.Status, opt => opt.MapFrom(src => Enum.GetName(typeof(OrderStatus), src.Status)));
           
        }



    }
}
