/*
 * Carries one admin order-history row for the UI, built from an AdminOrderResponse through the
 * AutoMapper map that ConfigureAutoMapping registers. The response's transmission status is a
 * number, and the row exposes it twice: as the OrderTransmissionStatus enum and as that enum
 * member's name in TransmissionStatus. The other properties rely on AutoMapper matching them by
 * name.
 */
using AutoMapper;
using System;

namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Brinofen.Web.UI.Areas.Inventory.Order.Api.AdminOrderHistory
    /// Admin Order history transmission info for the UI
    /// </summary>
    public class AdminOrderHistory : Brinofen.Services.Shared.IConfigureAutoMapping
    {
        public long Id { get; set; }
        public Brinofen.Inventory.OrderTransmissionStatus OrderTransmissionStatus { get; set; }
        public string TransmissionStatus { get; set; }
        public DateTime? OrderDate { get; set; }
        public DateTime? ApplyDate { get; set; }
        public DateTime? ReceivedDate { get; set; }
        public long VendorId { get; set; }
        public string VendorName { get; set; }
        public long EntityId { get; set; }
        public string StoreName { get; set; }
        public string StoreNumber { get; set; }

        /// <summary>
        /// Configures/modifies the AutoMapper settings for the current type
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            // Both status members read the same source value. The cast keeps any number even when
            // no enum member matches it, but Enum.GetName then returns null, so TransmissionStatus
            // can be null while OrderTransmissionStatus still holds a value.
            config.CreateMap<Brinofen.Inventory.Services.Contracts.Responses.AdminOrderResponse, AdminOrderHistory>()
                .ForMember(x => x.OrderTransmissionStatus, opt => opt.MapFrom(src => (Brinofen.Inventory.OrderTransmissionStatus)src.TransmissionStatus))
                .ForMember(x => x.TransmissionStatus, opt => opt.MapFrom(src => Enum.GetName(typeof(Brinofen.Inventory.OrderTransmissionStatus), src.TransmissionStatus)))
                ;
        }
    }
}
