/*
 * Web API for help articles: listing, checking whether articles exist for a page URL, fetching by
 * URL or id, saving, deleting, and reading or saving translations. Most actions first validate
 * their input with the base controller's ThrowExceptionIfParameterIsNullOrZeroOrEmpty, then call
 * the query or command service. AutoMapper converts between the API models and the service request
 * and response types. Page URLs arrive encoded and are decoded before lookup. Permissions are set
 * per action; HelpArticlesExist, GetHelpArticles and GetHelpArticleTranslationsByHelpArticleId
 * carry no Permission attribute here.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Web;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.Help.Api
{
    [Route("Administration/Help/Api/HelpArticle")]
    public class HelpArticleController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IHelpArticleQueryService _helpArticleQueryService;
        private readonly IHelpArticleCommandService _helpArticleCommandService;

        /// <summary>
        /// The user authentication service goes only to the RESTController base; the other services
        /// are kept for the actions.
        /// </summary>
        public HelpArticleController(
            IHelpArticleCommandService helpArticleCommandService,
            IHelpArticleQueryService helpArticleQueryService,
            IMapper mapper,
            IUserAuthenticationQueryService userAuthenticationService) : base(userAuthenticationService, "")
        {
            _helpArticleCommandService = helpArticleCommandService;
            _helpArticleQueryService = helpArticleQueryService;
            _mapper = mapper;
        }

        [Permission(Task.Help_HelpArticles_CanView)]
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Models.HelpArticle>))]
        public IEnumerable<Models.HelpArticle> GetAll()
        {
            // Returns every article with no filtering; the element map comes from
            // HelpArticle.ConfigureAutoMapping.
            var helpArticleResponse = _helpArticleQueryService.GetAll();

            return _mapper.Map<IEnumerable<Models.HelpArticle>>(helpArticleResponse);
        }

        /// <summary>
        /// Answers HEAD requests so a client can learn whether a page has help without downloading
        /// the articles.
        /// </summary>
        [HttpHead]
        [SwaggerResponse(HttpStatusCode.NoContent, "Help Articles exist for requested URL.", typeof(HttpResponseMessage))]
        [SwaggerResponse(HttpStatusCode.NotFound, "No Help Articles exist for requested URL.", typeof(HttpResponseMessage))]
        public HttpResponseMessage HelpArticlesExist([FromUri] string pageUrl, [FromUri] string culture)
        {
            // Rejects the URL before decoding, so a missing pageUrl never reaches the query
            // service.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(pageUrl, "Supplied parameter");

            // Decoding turns, for example, "%2FHelp%2FPage" into "/Help/Page" before lookup. The
            // culture is passed unchecked.
            var helpArticles = _helpArticleQueryService.GetByUrl(HttpUtility.UrlDecode(pageUrl), culture);

            // An empty result raises MissingResourceException, which the Swagger attribute
            // documents as NotFound.
            if (!helpArticles.Any())
            {
                throw new MissingResourceException("No Help Articles exist for requested URL.");
            }

            // A 204 carries no body, so clients read only the status.
            return new HttpResponseMessage { StatusCode = HttpStatusCode.NoContent };
        }


        /// <summary>
        /// Uses the same decoded lookup as HelpArticlesExist, but an empty result maps to an empty
        /// list instead of an error.
        /// </summary>
        public IEnumerable<Models.HelpArticle> GetHelpArticles([FromUri] string pageUrl, [FromUri] string culture)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(pageUrl, "Supplied parameter");

            var helpArticlesResponse = _helpArticleQueryService.GetByUrl(HttpUtility.UrlDecode(pageUrl), culture);
            
            return _mapper.Map<IEnumerable<Models.HelpArticle>>(helpArticlesResponse);
        }

        [Permission(Task.Help_HelpArticles_CanView)]
        public Models.HelpArticle GetById([FromUri] long id)
        {
            // The id is validated before the query service is called.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(id, "Supplied parameter");

            var helpArticleResponse = _helpArticleQueryService.GetById(id);

            return _mapper.Map<Models.HelpArticle>(helpArticleResponse);
        }


        [Permission(Task.Help_HelpArticles_CanView)]
        public long PutHelpArticle([FromBody]Models.HelpArticle helpArticle)
        {
            // The body is checked before Title because reading Title dereferences helpArticle.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(helpArticle, "Supplied parameter");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(helpArticle.Title, "Title");


            // Uses the HelpArticle-to-HelpArticleRequest map; nested menu items depend on the
            // HelpArticleMenuItem maps.
            var helpArticleRequest = _mapper.Map<Brinofen.Administration.Services.Contracts.Requests.HelpArticleRequest>(helpArticle);

            // The command service decides between insert and update, and its long result is
            // returned to the client.
            return _helpArticleCommandService.SaveOrUpdate(helpArticleRequest);
        }


        [Permission(Task.Help_HelpArticles_CanView)]
        public void DeleteHelpArticle([FromUri] long id)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(id, "Supplied parameter");

            // Deletion is delegated entirely to the command service once the id passes validation.
            _helpArticleCommandService.Delete(id);
        }

        [Permission(Task.Help_HelpArticles_CanView)]
        public long PostHelpArticleTranslation([FromBody]Models.HelpArticleTranslation helpArticleTranslation)
        {
            // Only the body itself is checked here; none of its fields are validated before
            // mapping.
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(helpArticleTranslation, "Supplied parameter");


            var helpArticleTranslationRequest = _mapper.Map<Brinofen.Administration.Services.Contracts.Requests.HelpArticleTranslationRequest>(helpArticleTranslation);

            return _helpArticleCommandService.SaveTranslation(helpArticleTranslationRequest);
        }

        public IEnumerable<Models.HelpArticleTranslation> GetHelpArticleTranslationsByHelpArticleId([FromUri] long helpArticleId)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(helpArticleId, "Supplied parameter");

            // The article id is validated first; the translations come back mapped through
            // HelpArticleTranslation.ConfigureAutoMapping.
            var helpArticleTranslationsResponse = _helpArticleQueryService.GetHelpArticleTranslationsByArticle(helpArticleId);

            return _mapper.Map<IEnumerable<Models.HelpArticleTranslation>>(helpArticleTranslationsResponse);
        }

    }
}
