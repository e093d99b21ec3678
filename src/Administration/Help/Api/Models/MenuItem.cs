/*
 * Read-only menu item model: only a map from MenuItemResponse is registered, so it is produced
 * from service results and never mapped back into a request.
 */
using AutoMapper;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.Help.Api.Models
{
    public class MenuItem : IConfigureAutoMapping
    {
        public string Name { get; set; }
        public string URL { get; set; }
        public string ToolTip { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<Brinofen.Administration.Services.Contracts.Responses.MenuItemResponse, MenuItem>();
        }
    }
}
