/*
 * Pairs an id with a calendar date for API output. It is filled from the service's response by an
 * AutoMapper map that copies same-named members, and Date is written through
 * DateNoTimezoneConverter.
 */
using AutoMapper;
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Brinofen.Web.UI.Config.Converters;
using Newtonsoft.Json;
using System;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class EventProfileTagIdScheduledDate: IConfigureAutoMapping
    {
        public long Id { get; set; }
        [JsonConverter(typeof(DateNoTimezoneConverter))]
        public DateTime Date { get; set; }
        
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<EventProfileTagIdScheduledDateResponse, EventProfileTagIdScheduledDate>();
        }
    }
}
