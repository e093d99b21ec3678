/*
 * Serves the CloudLink status page with two read-only actions: one returns the instance list and
 * the other returns the page's settings. Each action calls one query service and maps the response
 * with AutoMapper.
 */
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Administration.CloudLinkStatus.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using System.Collections.Generic;
using System.Net;
using System.Web.Http;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Swashbuckle.Swagger.Annotations;
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Administration.CloudLinkStatus.Api
{
    /// <summary>
    /// There is no class-level permission; each action carries its own Permission attribute and
    /// route.
    /// </summary>
    public class CloudLinkStatusController : RESTController
    {
        private readonly ICloudLinkQueryService _cloudLinkQueryService;
        private readonly IAppSettingsQueryService _appSettingsQueryService;
        private readonly IMapper _mapper;

        /// <summary>
        /// The user authentication service and an empty string go to the base controller; the other
        /// three dependencies are stored for the actions to use.
        /// </summary>
        public CloudLinkStatusController(ICloudLinkQueryService cloudLinkQueryService, IAppSettingsQueryService appSettingsQueryService,
            IMapper mapper, IUserAuthenticationQueryService userAuthenticationQueryService) : base(userAuthenticationQueryService, string.Empty)
        {
            _cloudLinkQueryService = cloudLinkQueryService;
            _appSettingsQueryService = appSettingsQueryService;
            _mapper = mapper;
        }

        /// <summary>
        /// Gets the CloudLinkInstances.
        /// </summary>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(List<CloudLinkInstance>))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to get instances.", null)]
        [HttpGet]
        [Permission(Task.Administration_CloudLinkStatus_CanAccess)]
        [Route("Administration/CloudLinkStatus/Api/CloudLinkStatus/GetInstances")]
        public List<CloudLinkInstance> GetInstances()
        {
            // The instance responses are mapped into CloudLinkInstance models, whose map renames
            // InstanceCode to InstanceName and Status to InstanceStatus.
            var instances = _cloudLinkQueryService.GetAllInstances();
            return _mapper.Map<List<CloudLinkInstance>>(instances);
        }

        /// <summary>
        /// Gets settings for the CloudLinkStatus page.
        /// </summary>
        /// <returns></returns>
        [SwaggerResponse(HttpStatusCode.OK, "Request is successful.", typeof(CloudLinkStatusSettings))]
        [SwaggerResponse(HttpStatusCode.Forbidden, "User does not have access to get settings.", null)]
        [HttpGet]
        [Permission(Task.Administration_CloudLinkStatus_CanAccess)]
        [Route("Administration/CloudLinkStatus/Api/CloudLinkStatus/GetSettings")]
        public CloudLinkStatusSettings GetSettings()
        {
            // The settings response is reduced to the CloudLinkStatusSettings model, which holds
            // only a refresh interval in seconds.
            var settings = _appSettingsQueryService.GetCloudLinkStatusSettings();
            return _mapper.Map<CloudLinkStatusSettings>(settings);
        }
    }
}
