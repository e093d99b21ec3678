/*
 * Returns the distinct URLs of help article menu items that begin with "/", served at
 * Api/HelpArticleRoutes. The single action loads every help article, flattens their menu items,
 * keeps only the rooted URLs and drops duplicates. The authentication service goes only to the
 * base controller.
 */
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Config.WebApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.Help.Api
{
    [Route("Api/HelpArticleRoutes")]
    public class HelpArticleRouteController : RESTController
    {
        private readonly IHelpArticleQueryService _helpArticleQueryService;

        public HelpArticleRouteController(
            IHelpArticleQueryService helpArticleQueryService,
            IUserAuthenticationQueryService authenticationService)
            : base(authenticationService)
        {
            _helpArticleQueryService = helpArticleQueryService;
        }

        /// <summary>
        /// Distinct uses default string equality, which is case-sensitive, so "/Orders" and
        /// "/orders" both come back. URLs without a leading slash never appear in the result.
        /// </summary>
        public IEnumerable<string> GetRoutesWithHelpArticles() => _helpArticleQueryService.GetAll().SelectMany(x => x.HelpArticleMenuItems)
                                                                                            .Where(y => y.URL.StartsWith("/"))
                                                                                            .Select(z => z.URL)
                                                                                            .Distinct();
    }
}
