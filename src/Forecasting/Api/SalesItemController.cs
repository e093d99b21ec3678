using System.Collections.Generic;
using System.Web.Http;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Forecasting.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Forecasting.Api.Models;
using Brinofen.Web.UI.Config.WebApi;

namespace Brinofen.Web.UI.Areas.Forecasting.Api
{
    /// <summary>
    /// API Endpoints for Sales Items
    /// </summary>
    public class SalesItemController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly ISalesItemQueryService _salesItemQueryService;

        /// <summary>
        /// The authentication query service goes to the RESTController base, not to this class.
        /// </summary>
        public SalesItemController(IMapper mapper, ISalesItemQueryService salesItemQueryService,
            IUserAuthenticationQueryService userAuthenticationQueryService) : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _salesItemQueryService = salesItemQueryService;
        }

        /// <summary>
        /// Gets all sales items
        /// </summary>
        /// <param name="searchText">(Optional) A text value to search for. Uses a wildcard search</param>
        public IEnumerable<SalesItem> GetAll([FromUri] string searchText = "")
        {
            // The default empty searchText is passed to the query service unchanged. Mapping the
            // results into API SalesItem models needs an AutoMapper map registered from the
            // service's item type.
            return _mapper.Map<IEnumerable<SalesItem>>(_salesItemQueryService.GetAll(searchText));
        }
    }
}
