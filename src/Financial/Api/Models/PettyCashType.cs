/*
 * Pairs a petty cash type's numeric Value with its Name, copied from PettyCashTypeResponse. Value
 * is an int, like PettyCash.PettyCashTypeId.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class PettyCashType : IConfigureAutoMapping
    {
        public int Value { get; set; }

        public string Name { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<PettyCashTypeResponse, PettyCashType>();
        }
    }
}
