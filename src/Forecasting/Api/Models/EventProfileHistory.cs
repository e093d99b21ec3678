/*
 * Web API model of an event profile's history entry, its id and business date, which AutoMapper
 * fills from the forecasting response by matching property names.
 */
using System;
using AutoMapper;
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class EventProfileHistory : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public DateTime BusinessDate { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<EventProfileHistoryResponse, EventProfileHistory>();
        }
    }
}
