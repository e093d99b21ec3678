/*
 * API model for one culture's version of a help article, linked by CultureId and HelpArticleId,
 * and mapped both from the service response and to the service request.
 */
using AutoMapper;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.Help.Api.Models
{
    public class HelpArticleTranslation : IConfigureAutoMapping
    {
        public long Id { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public string URL { get; set; }

        public long CultureId { get; set; }

        public long HelpArticleId { get; set; }

        /// <summary>
        /// The response map serves translation reads; the request map serves
        /// PostHelpArticleTranslation.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<Brinofen.Administration.Services.Contracts.Responses.HelpArticleTranslationResponse, HelpArticleTranslation>();
            config.CreateMap<HelpArticleTranslation, Brinofen.Administration.Services.Contracts.Requests.HelpArticleTranslationRequest>();
        }
    }
}
