/*
 * Web API endpoints for splash pages. The editor actions list, fetch and save page content and
 * look up zone types and zones, while GetContentBasedOnZonesByEntityId returns the content active
 * for a store on a given date. Reads go through ISplashContentQueryService or IZoneQueryService,
 * writes go through ISplashContentCommandService, and AutoMapper turns service responses into the
 * SplashPage model. Zone name and type are added after mapping by the two PopulateZoneInfo
 * overloads: one makes a lookup per page, the other loads all zones once for a list. Per-store
 * content is held in the HttpRuntime cache for one minute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using AutoMapper;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Services.Shared.ExtensionMethods;
using Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using ZoneType = Brinofen.Web.UI.Areas.Core.Api.Models.ZoneType;

namespace Brinofen.Web.UI.Areas.Administration.SplashPage.Api
{
    /// <summary>
    /// Permissions sit on individual actions rather than on the class, and
    /// GetContentBasedOnZonesByEntityId carries no Permission attribute, unlike the editor actions.
    /// </summary>
    public class SplashPageController : RESTController
    {
        /// <summary>
        /// This is used as an absolute expiry: a cached entry lives one minute from when it was
        /// added, however often it is read.
        /// </summary>
        private const int CacheExpireIn = 1; //minutes
        private readonly IMapper _mapper;
        private readonly ISplashContentQueryService _splashContentQueryService;
        private readonly ISplashContentCommandService _splashContentCommandService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IZoneQueryService _zoneQueryService;

        public SplashPageController (IMapper mapper
            , ISplashContentQueryService splashContentQueryService
            , ISplashContentCommandService splashContentCommandService
            , IAuthenticationService authenticationService
            , Brinofen.Foundation.Services.Contracts.QueryServices.IUserAuthenticationQueryService userAuthenticationQueryService, Brinofen.Administration.Services.Contracts.QueryServices.IZoneQueryService zoneQueryService)
            : base(userAuthenticationQueryService, "", null,null)
        {
            _authenticationService = authenticationService;
            _mapper = mapper;
            _splashContentQueryService = splashContentQueryService;
            _splashContentCommandService = splashContentCommandService;
            _zoneQueryService = zoneQueryService;
        }

        [Route("Administration/SplashPage/Api/SplashPage/GetContentByDateRange")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(System.Net.HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage>))]
        [Config.WebApi.Permission(Areas.Core.Api.Models.Task.Administration_SplashPageEditor_CanAccess)]
        public IEnumerable<Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage> GetContentByDateRange (DateTime startDate, DateTime endDate)
        {
            // The dates are passed on to the query service without any check here.
            var splashContentResponse = _splashContentQueryService.GetContentByDateRange(startDate, endDate);

            var splashPageList =
                _mapper.Map<IEnumerable<Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage>>(splashContentResponse);
            return splashPageList;
        }

        [Route("Administration/SplashPage/Api/SplashPage/GetContentBasedOnZonesByEntityId")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(System.Net.HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<SplashContentResponse>))]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(System.Net.HttpStatusCode.NotFound, "Splash Page content does not exist.")]
        public HttpResponseMessage GetContentBasedOnZonesByEntityId([FromUri] long entityId,[FromUri] DateTime date)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(entityId, "Supplied parameter");
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(date, "Supplied parameter");

            // The key holds the store and the date but not the time. For example, entity 42 at any
            // time of one day gives "splashpage_42_" followed by that day's short date, so all
            // calls for that day share one entry. ToShortDateString follows the current culture,
            // so the same day can yield different keys under different cultures.
            var cacheKey = "splashpage_" + entityId + "_" + date.ToShortDateString();

            // The as cast yields null both when nothing is cached and when the entry has another
            // type, and either case falls through to the service.
            var splashContent = HttpRuntime.Cache.Get(cacheKey) as IEnumerable<SplashContentResponse>;

            if(splashContent == null)
            {
                splashContent = _splashContentQueryService.GetActiveContentListBasedOnZonesByEntityId(entityId, date);

                // Only a null result is treated as missing; an empty list is cached and returned
                // with 200 OK.
                if (splashContent == null)
                    throw new MissingResourceException("Splash Page content does not exist.");

                // Cache.Add keeps any entry already present under the key. Two requests that both
                // miss simply query twice, and the first stored result stays until it expires.
                HttpRuntime.Cache.Add(cacheKey, splashContent, null, DateTime.Now.AddMinutes(CacheExpireIn), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            }

            return Request.CreateResponse(System.Net.HttpStatusCode.OK, splashContent);
        }

        [Route("Administration/SplashPage/Api/SplashPage/GetContentById")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(System.Net.HttpStatusCode.OK, "Request is successful.", typeof(Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage))]
        [Config.WebApi.Permission(Areas.Core.Api.Models.Task.Administration_SplashPageEditor_CanAccess)]
        public Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage GetContentById(long splashPageId)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(splashPageId, "Supplied parameter");

            var splashContentResponse = _splashContentQueryService.GetContentById(splashPageId);

            // A missing page raises MissingResourceException before mapping, so PopulateZoneInfo
            // never receives null content.
            if (splashContentResponse == null)
                throw new MissingResourceException("Splash Page not found.");

            var splashResponse =
                _mapper.Map<Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage>(splashContentResponse);
            // Zone details are looked up from the service response's ZoneId, not from the mapped
            // copy. A ZoneId that no longer resolves makes the whole request fail.
            PopulateZoneInfo(splashContentResponse, splashResponse);

            return splashResponse;
        }

        [Route("Administration/SplashPage/Api/SplashPage/PostUpdateSplashPage")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(System.Net.HttpStatusCode.OK, "Request is successful.", typeof(long))]
        [Config.WebApi.Permission(Areas.Core.Api.Models.Task.Administration_SplashPageEditor_CanAccess)]
        public long PostUpdateSplashPage([FromBody] Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage splashPage)
        {
            // The request is built only from the posted model, and UpdateSplashContent's long
            // return value is passed back unchanged.
            SplashContentRequest request = _mapper.Map<Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage, SplashContentRequest>(splashPage);
            return _splashContentCommandService.UpdateSplashContent(request);
        }

        [Route("Administration/SplashPage/Api/SplashPage/GetSplashListWithNoContent")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(System.Net.HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<SplashContentResponse>))]
        [Config.WebApi.Permission(Areas.Core.Api.Models.Task.Administration_SplashPageEditor_CanAccess)]
        public IEnumerable<Models.SplashPage> GetSplashListWithNoContent()
        {
            var splashContentList = _splashContentQueryService.GetSplashListWithNoContent();
            var splashList = _mapper.Map<IEnumerable<Models.SplashPage>>(splashContentList);
            
            //everything has to be converted into object to append some information - Zone Info

            PopulateZoneInfo(splashList);
            
            return splashList;        
        }

        [Route("Administration/SplashPage/Api/SplashPage/GetZoneTypesContains")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(System.Net.HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<ZoneType>))]
        [Config.WebApi.Permission(Areas.Core.Api.Models.Task.Administration_SplashPageEditor_CanAccess)]
        public IEnumerable<ZoneType> GetZoneTypesContains([FromUri] string zoneTypeName)
        {
            // zoneTypeName goes to the service exactly as given, null included.
            var zoneResponse = _zoneQueryService.GetZoneTypesContains(zoneTypeName);
            var zoneTypeLookupList = _mapper.Map<IEnumerable<ZoneType>>(zoneResponse);

            return zoneTypeLookupList;
        }

        [Route("Administration/SplashPage/Api/SplashPage/GetZonesByZoneType")]
        [Swashbuckle.Swagger.Annotations.SwaggerResponse(System.Net.HttpStatusCode.OK, "Request is successful.", typeof(IEnumerable<Zone>))]
        [Config.WebApi.Permission(Areas.Core.Api.Models.Task.Administration_SplashPageEditor_CanAccess)]
        public IEnumerable<Core.Api.Models.Zone> GetZonesByZoneType([FromUri] string zoneTypeName,string zoneName)
        {
            // Only zoneTypeName is passed to the service.
            var zones = _zoneQueryService.GetByZoneType(zoneTypeName);
            return _mapper.Map<IEnumerable<Brinofen.Web.UI.Areas.Core.Api.Models.Zone>>(zones);
        }

        /// <summary>
        /// Single-page overload: it makes one GetById call and throws MissingResourceException when
        /// a ZoneId has no matching zone. A page without a ZoneId is left untouched.
        /// </summary>
        private void PopulateZoneInfo(SplashContentResponse content, Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage response)
        {
            if (content.ZoneId != null)
            {
                var zone = _zoneQueryService.GetById(content.ZoneId.Value);
                if (zone == null)
                    throw new MissingResourceException("Zone not found.");
                response.ZoneName = zone.ZoneName;
                response.ZoneTypeName = zone.ZoneType.ZoneTypeName;
                response.ZoneTypeId = zone.ZoneType.Id;
            }
        }
        
        /// <summary>
        /// List overload: it fetches all zones once and matches each page by ZoneId. Unlike the
        /// single-page overload, a page whose zone is not found is skipped quietly instead of
        /// failing the whole list.
        /// </summary>
        private void PopulateZoneInfo(IEnumerable<Brinofen.Web.UI.Areas.Administration.SplashPage.Api.Models.SplashPage> responses)
        {
            var zones = _zoneQueryService.GetAll();
            responses.ForEach(response =>
            {
                if (response.ZoneId.HasValue)
                {
                    // This is a linear search per page, so the work grows with pages times zones;
                    // for example, 50 pages and 200 zones can take up to 10,000 comparisons.
                    var zone = zones.FirstOrDefault(x => x.ZoneId == response.ZoneId.Value);
                    // This return leaves only the lambda for the current page, and the loop goes
                    // on with the next page.
                    if (zone == null)
                        return;
                    response.ZoneName = zone.ZoneName;
                    response.ZoneTypeName = zone.ZoneType.ZoneTypeName;
                    response.ZoneTypeId = zone.ZoneType.Id;
                }
            });
        }
    }
}
