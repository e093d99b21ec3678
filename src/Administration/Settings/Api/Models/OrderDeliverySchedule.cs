using AutoMapper;
using Brinofen.Services.Shared;
using Brinofen.Services.Shared.Contracts;
using System;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models
{
    /// <summary>
    /// Represents an order delivery schedule.
    /// </summary>
    public class OrderDeliverySchedule : IConfigureAutoMapping
    {
        /// <summary>
        /// Gets or sets the order delivery schedule id.
        /// </summary>
        public virtual long Id { get; set; }

        /// <summary>
        /// Gets or sets the entity id.
        /// </summary>
        public virtual long EntityId { get; set; }

        /// <summary>
        /// Gets or sets the vendor id.
        /// </summary>
        public long VendorId { get; set; }


        /// <summary>
        /// Gets or sets the Order Day.
        /// </summary>
        public short OrderDay { get; set; }

        /// <summary>
        /// Gets or sets the Due days.
        /// </summary>
        public DateTime DeliveryDue { get; set; }

        /// <summary>
        /// Gets or sets the Cover Until.
        /// </summary>
        public DateTime CoverUntil { get; set; }

        /// <summary>
        /// Configures auto mapping
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Maps are registered in both directions against both the request and the response
            // types, so the model can be filled from either and sent back as either. Members match
            // by name, so a renamed property stops being copied in all four maps.
            config.CreateMap<Brinofen.Administration.Services.Contracts.Requests.OrderDeliveryScheduleRequest, OrderDeliverySchedule>();
            config.CreateMap<OrderDeliverySchedule, Brinofen.Administration.Services.Contracts.Requests.OrderDeliveryScheduleRequest>();
            config.CreateMap<OrderDeliverySchedule, Brinofen.Administration.Services.Contracts.Responses.OrderDeliveryScheduleResponse>();
            config.CreateMap<Brinofen.Administration.Services.Contracts.Responses.OrderDeliveryScheduleResponse, OrderDeliverySchedule>();
        }
    }
}
