using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using System;

namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Brinofen.Web.UI.Areas.Inventory.Order.Api.VendorEntity
    /// Namespace-level class containing vendor entity data
    /// </summary>
    public class VendorEntity : Brinofen.Services.Shared.IConfigureAutoMapping
    {
        /// <summary>
        /// Nullable, so an absent delay stays null rather than becoming zero. As a short it holds
        /// at most 32767 minutes.
        /// </summary>
        public short? AutoReceiveDelayMinutes { get; set; }
        public long EntityId { get; set; }
        public long VendorId { get; set; }
        public string VendorName { get; set; }
        public TimeSpan NormalDeliveryTime { get; set; }
        public bool AllowScheduledOrdering { get; set; }

        /// <summary>
        /// Configures/modifies the AutoMapper settings for the current type
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            config.CreateMap<VendorEntityResponse, VendorEntity>();
        }
    }
}
