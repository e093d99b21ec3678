/*
 * Web API model of an event profile tag, its id and name, which AutoMapper fills from the
 * forecasting tag response by matching property names.
 */
using AutoMapper;
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class EventProfileTag : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public string Name { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<EventProfileTagResponse, EventProfileTag>();
        }
    }
}
