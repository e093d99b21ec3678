/*
 * Models a delivery check: two check flags, when it was checked and by whom. ConfigureAutoMapping
 * maps the service response and the request into this model and maps the model back to a request,
 * so one shape is both read and submitted.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Brinofen.Web.UI.Config.Converters;
using Brinofen.Web.UI.Config.Helpers;
using Newtonsoft.Json;
using System;
using System.Web;

namespace Brinofen.Web.UI.Areas.Inventory.Api.Models
{
    public class DeliveryCheck : IConfigureAutoMapping
    {
        public virtual bool TemperatureChecked { get; set; }
        public virtual bool CrossContaminationChecked { get; set; }
        /// <summary>
        /// Uses the custom DateTimeConverter in place of Json.NET's default date handling.
        /// </summary>
        [JsonConverter(typeof(DateTimeConverter))]
        public virtual DateTime CheckedDate { get; set; }
        public virtual string UserName { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<DeliveryCheckResponse, DeliveryCheck>();
            config.CreateMap<DeliveryCheckRequest, DeliveryCheck>();
            config.CreateMap<DeliveryCheck, DeliveryCheckRequest>();
        }
    }
}
