/*
 * API model for a help article. It is mapped from the service response when reading and to the
 * service request when saving, so its property names must match both service types.
 */
using AutoMapper;
using Brinofen.Services.Shared;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Administration.Help.Api.Models
{
    public class HelpArticle : IConfigureAutoMapping
    {
        public long Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string URL { get; set; }

        public IEnumerable<HelpArticleMenuItem> HelpArticleMenuItems { get; set; }

        /// <summary>
        /// Registers both directions used by HelpArticleController, reads and PutHelpArticle.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<Brinofen.Administration.Services.Contracts.Responses.HelpArticleResponse, HelpArticle>();
            config.CreateMap<HelpArticle, Brinofen.Administration.Services.Contracts.Requests.HelpArticleRequest>();
        }
    }
}
