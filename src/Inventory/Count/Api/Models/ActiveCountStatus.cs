/*
 * Holds whether a store has a stock count open and which one, filled by AutoMapper from the
 * service's ActiveCountStatusResponse.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    /// <summary>
    /// Whether a store has a stock count open, and which one.
    /// </summary>
    public class ActiveCountStatus : IConfigureAutoMapping
    {
        public bool IsCountActive { get; set; }
        public long? StockCountId { get; set; }
        public CountType? CountType { get; set; }
        public DateTime? ApplyDate { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // With no ForMember calls, each property takes the value of the response property with
            // the same name.
            config.CreateMap<ActiveCountStatusResponse, ActiveCountStatus>();
        }
    }
}
