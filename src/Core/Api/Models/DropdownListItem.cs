using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    /// <summary>
    /// One choice of a drop-down list: its id and the text shown.
    /// </summary>
    public class DropdownListItem : IConfigureAutoMapping
    {
        public long Id { get; set; }

        public string Text { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<DropDownListItemResponse, DropdownListItem>();
        }
    }
}
