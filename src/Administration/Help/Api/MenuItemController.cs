/*
 * Lists every help article menu item at Administration/Help/Api/MenuItems. Callers need the
 * help-article view permission. The query service supplies the items, and AutoMapper turns the
 * whole sequence into MenuItem API models in one call.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Administration.Help.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Swashbuckle.Swagger.Annotations;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.Help.Api
{
    /// <summary>
    /// The class-level Permission attribute covers GetAll, so listing menu items needs the same
    /// right as viewing help articles.
    /// </summary>
    [Route("Administration/Help/Api/MenuItems")]
    [Permission(Task.Help_HelpArticles_CanView)]
    public class MenuItemController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IHelpArticleQueryService _helpArticleQueryService;

        public MenuItemController(
            IMapper mapper,
            IHelpArticleQueryService helpArticleQueryService,
            IUserAuthenticationQueryService userAuthenticationQueryService)
            : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _helpArticleQueryService = helpArticleQueryService;
        }

        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<MenuItem>))]
        public IEnumerable<MenuItem> GetAll()
        {
            var response = _helpArticleQueryService.GetAllMenuItems();
            // Mapping to IEnumerable<MenuItem> converts each element in turn, so the result keeps
            // the order and count of the query result.
            return _mapper.Map<IEnumerable<MenuItem>>(response);
        }
    }
}
