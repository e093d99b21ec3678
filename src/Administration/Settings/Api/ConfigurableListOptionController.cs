/*
 * Serves configurable list options over HTTP, reading them through the query service and writing
 * them through the command service. AutoMapper turns service responses into API models, and in the
 * translation action it turns API models into requests. The filtered read and the single save both
 * use the signed-in user from the authentication service: the read takes that user's culture, and
 * the save passes along the user's name fields. Only the two write actions carry a Permission
 * attribute; the three read actions have none at method or class level. Nothing is kept between
 * calls beyond the injected services.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Services.Shared.Contracts;
using Brinofen.Web.UI.Areas.Administration.Settings.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Config.WebApi;
using StructureMap;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;
using System.Web.Http;
using Task = Brinofen.Web.UI.Areas.Core.Api.Models.Task;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api
{
    /// <summary>
    /// Each instance gets its services through the constructor, and the base class receives the
    /// user authentication query service.
    /// </summary>
    public class ConfigurableListOptionController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IConfigurableListOptionQueryService _configurableListOptionQueryService;
        private readonly IConfigurableListOptionCommandService _configurableListOptionCommandService;
        /// <summary>
        /// Supplies the current user: the filtered read uses that user's culture and the single
        /// save uses the user's name fields.
        /// </summary>
        private readonly IAuthenticationService _authService;

        public ConfigurableListOptionController(IMapper mapper, IUserAuthenticationQueryService userAuthenticationQueryService, IConfigurableListOptionQueryService configurableListOptionQueryService, IConfigurableListOptionCommandService configurableListOptionCommandService, IAuthenticationService authService) : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _configurableListOptionQueryService = configurableListOptionQueryService;
            _configurableListOptionCommandService = configurableListOptionCommandService;
            _authService = authService;
        }

        /// <summary>
        /// Gets the reason code configuration entry.
        /// </summary>
        [Route("Api/Administration/Settings/ConfigurableListOptions")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(IEnumerable<Models.ConfigurableListOption>))]
        public IEnumerable<Models.ConfigurableListOption> GetConfigurableListOptions()
        {
            // The user's culture is the only input to the query, so users with different cultures
            // can get different results from this same route.
            var culture = _authService.User.Culture;
            IEnumerable<ConfigurableListOptionResponse> configurableListOptions = _configurableListOptionQueryService.GetConfigurableListOptions(culture);

            return _mapper.Map<IEnumerable<Models.ConfigurableListOption>>(configurableListOptions);
        }

        /// <summary>
        /// Gets all reason code configuration entry.
        /// </summary>
        [Route("Api/Administration/Settings/AllConfigurableListOptions")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(IEnumerable<Models.ConfigurableListOption>))]
        public IEnumerable<Models.ConfigurableListOption> GetAllConfigurableListOptions()
        {
            // Runs the same query as GetConfigurableListOptions but passes String.Empty in place
            // of a culture, so the result does not depend on who is signed in.
            IEnumerable<ConfigurableListOptionResponse> configurableListOptions = _configurableListOptionQueryService.GetConfigurableListOptions(String.Empty);

            return _mapper.Map<IEnumerable<Models.ConfigurableListOption>>(configurableListOptions);
        }

        /// <summary>
        /// Gets the active languages.
        /// </summary>
        [Route("Api/Administration/Settings/ActiveLanguages")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(IEnumerable<Models.ConfigurableListOption>))]
        public IEnumerable<Models.Culture> GetActiveLanguages()
        {
            // Active languages come from the list option query service and are mapped to Culture
            // models.
            IEnumerable<CultureResponse> activeLanguages = _configurableListOptionQueryService.GetActiveLanguages();

            return _mapper.Map<IEnumerable<Models.Culture>>(activeLanguages);
        }

        /// <summary>
        /// Saves the reason code configuration entry.
        /// </summary>
        [Route("Api/Administration/Settings/ConfigurableListOption")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(bool))]
        [Permission(Task.Administration_Settings_Reason_Code_Configuration_CanAccess)]
        public bool PostConfigurableListOption([FromBody] Models.ConfigurableListOption configurableListOption)
        {
            // Only Id, Description, ListType and IsActive are copied by hand into the request, so
            // any other property on the model never reaches the service; a new field must be added
            // here as well.
            var request = new ConfigurableListOptionRequest
            {
                Id = configurableListOption.Id,
                Description = configurableListOption.Description,
                ListType = configurableListOption.ListType,
                IsActive = configurableListOption.IsActive
            };
            
            // The user name, first name and last name are passed as separate strings, not as the
            // user object.
            var user = _authService.User;
            return _configurableListOptionCommandService.SaveConfigurableListOption(request, user.UserName, user.FirstName, user.LastName);

        }

        /// <summary>
        /// Saves the translations of the reason code configuration entries.
        /// </summary>
        [Route("Api/Administration/Settings/TranslateListOptions")]
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(bool))]
        [Permission(Task.Administration_Settings_Reason_Code_Configuration_CanAccess)]
        public bool PostTranslateListOptions([FromBody] List<Models.ConfigurableListOption> configurableListOptions)
        {
            // Unlike the single save, the whole list is converted by AutoMapper, so which fields
            // reach the service depends on the configured map to ConfigurableListOptionRequest.
            IEnumerable<ConfigurableListOptionRequest> request = _mapper.Map<IEnumerable<ConfigurableListOptionRequest>>(configurableListOptions);
            var user = _authService.User;

            // The command service's boolean result is returned as the response body unchanged.
            return _configurableListOptionCommandService.TranslateConfigurableListOptions(request);

        }
    }
}
