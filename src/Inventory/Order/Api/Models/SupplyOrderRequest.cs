using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Inventory.Order.Api.SupplyOrderRequest
    /// Object used to update an entity on the product via API 
    /// </summary>
    public class SupplyOrderRequest : Brinofen.Services.Shared.IConfigureAutoMapping
    {
        public long EntityId { get; set; }
        public long OrderId { get; set; }
        public bool AutoReceive { get; set; }
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// Kept as text. No time format is checked in this class.
        /// </summary>
        public string ReceiveTime { get; set; }
        public bool TemperatureChecked { get; set; }
        public bool CrossContaminationChecked { get; set; }
        public IEnumerable<OrderTemplateItemUpdate> OfflineItemUpdates { get; set; }

        /// <summary>
        /// Configures/modifies the AutoMapper settings for the current type
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            // This map runs from this request to DeliveryReceiveRequest, the opposite direction to
            // the response maps. ReceiveTime goes to ApplyTime as the same unparsed string, and
            // the other members match by name.
            config.CreateMap<SupplyOrderRequest, Brinofen.Inventory.Services.Contracts.Requests.DeliveryReceiveRequest>()
                .ForMember(x => x.ApplyTime, opt => opt.MapFrom(src => src.ReceiveTime))
                ;
        }
    }
}
