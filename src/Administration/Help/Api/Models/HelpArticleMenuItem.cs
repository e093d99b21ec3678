using AutoMapper;

using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.Help.Api.Models
{
    /// <summary>
    /// Represents the HelpArticleMenuItem Model 
    /// </summary>
    public class HelpArticleMenuItem : IConfigureAutoMapping
    {
        /// <summary>
        /// Help Article Menu Item Id
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// Help Article Id
        /// </summary>
        public long HelpArticleId { get; set; }

        /// <summary>
        /// Name of the Menu
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// URL of the Menu
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// Tool tip of the Menu
        /// </summary>
        public string ToolTip { get; set; }

        /// <summary>
        /// Auto mapping between the Brinofen.Administration.Services.Contracts.Responses.HelpArticleMenuItemResponse and
        /// Brinofen.Web.UI.Areas.Administration.Help.Api.Models.HelpArticleMenuItem
        /// and vice versa
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response to model, used when articles are read.
            config.CreateMap<Brinofen.Administration.Services.Contracts.Responses.HelpArticleMenuItemResponse, HelpArticleMenuItem>();
            // The reverse map targets the menu item request type, not the response. A HelpArticle
            // carrying menu items needs this map when it is turned into a request.
            config.CreateMap<HelpArticleMenuItem, Brinofen.Administration.Services.Contracts.Requests.HelpArticleMenuItemRequest>();
        }
    }
}
