namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    using AutoMapper;

    using Brinofen.Foundation.Services.Contracts.Responses;
    using Brinofen.Services.Shared;

    /// <summary>
    /// An option of a drop-down list.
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
