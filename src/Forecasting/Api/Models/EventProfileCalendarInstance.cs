/*
 * An API model for one calendar occurrence of an event profile. It is copied from the forecasting
 * service's response by an AutoMapper map and written to JSON with custom converters on its date
 * fields.
 */
using System;
using AutoMapper;
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Brinofen.Web.UI.Areas.Forecasting.Api.Enums;
using Brinofen.Web.UI.Config.Converters;
using Newtonsoft.Json;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class EventProfileCalendarInstance : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public long EventProfileId { get; set; }
        public long EventProfileTagId { get; set; }
        /// <summary>
        /// Date uses a different converter from StartTime and EndTime, so changing one converter
        /// leaves the other fields as they are.
        /// </summary>
        [JsonConverter(typeof(DateNoTimezoneConverter))]
        public DateTime Date { get; set; }
        public string Name { get; set; }
        public string Notes { get; set; }
        public EventProfileSource EventType { get; set; }
        [JsonConverter(typeof(DateTimeConverter))]
        public DateTime StartTime { get; set; }
        [JsonConverter(typeof(DateTimeConverter))]
        public DateTime EndTime { get; set; }
        
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // AutoMapper copies members whose names match, so renaming a property here or on the
            // response stops it from being filled.
            config.CreateMap<EventProfileCalendarInstanceResponse, EventProfileCalendarInstance>();
        }
    }
}
