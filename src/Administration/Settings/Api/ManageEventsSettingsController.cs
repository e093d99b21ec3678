using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Services.Shared.Contracts.Enums;
using Brinofen.Services.Shared.Contracts.Services;
using Brinofen.Web.UI.Areas.Administration.Settings.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using StructureMap;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api
{
    /// <summary>
    /// Holds the display colours of the three forecast event types as configuration values, read
    /// and written as plain strings.
    /// </summary>
    [Route("Administration/Settings/Api/ManageEventsSettings")]
    public class ManageEventsSettingsController : RESTController
    {
        private readonly IConfigurationService _configService;
        private readonly IAuthorizationService _authorizationService;
        public ManageEventsSettingsController(IConfigurationService configurationService,
                                            IAuthorizationService authorizationService,
                                            IUserAuthenticationQueryService userAuthenticationQueryService) : base(userAuthenticationQueryService)
        {
            _configService = configurationService;
            _authorizationService = authorizationService;
        }
        /// <summary>
        /// Returns the manage event settings
        /// </summary>
        /// <exception cref="NullArgumentException">An exception is thrown when a parameter is supplied a NULL value.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is zero or empty/white space(null rows).</exception>
        /// <exception cref="FailedRequestException">An exception is thrown when the Entity Service API request failed.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is:(1) equal to the default value for the parameter’s type or (2) a custom-defined value considered invalid.</exception>
        /// <exception cref="AssociatedBusinessRuleNotFoundException">An exception is thrown when an associated business rule is not found.</exception> 
        [SwaggerResponse(System.Net.HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(ManageEventsSettingsViewModel))]
        public ManageEventsSettingsViewModel GetManageEventsSettings()
        {
            // Unlike the POST, this action carries no Permission attribute. Each colour is read as
            // a string and returned unchanged, and no format check is made on it here.
            return new ManageEventsSettingsViewModel
            {
                ManualEventColor = _configService.GetConfiguration(ConfigurationEnum.ManualTypeColor, 0).As<string>(),
                AutoEventColor = _configService.GetConfiguration(ConfigurationEnum.AutomaticTypeColor, 0).As<string>(),
                SalesItemEventColor = _configService.GetConfiguration(ConfigurationEnum.SalesItemTypeColor, 0).As<string>()
            };
        }

        /// <summary>
        /// A null body throws at the first SetConfiguration, before anything is written. The three
        /// colours are saved in separate calls, so a failure part way through leaves the earlier
        /// colours already saved.
        /// </summary>
        [Permission(Task.Forecasting_ManageEvents_CanAccess)]
        public void PostManageEventsSettings([FromBody] ManageEventsSettingsViewModel manageEventsSettings)
        {
            _configService.SetConfiguration(ConfigurationEnum.ManualTypeColor, manageEventsSettings.ManualEventColor);
            _configService.SetConfiguration(ConfigurationEnum.AutomaticTypeColor, manageEventsSettings.AutoEventColor);
            _configService.SetConfiguration(ConfigurationEnum.SalesItemTypeColor, manageEventsSettings.SalesItemEventColor);
        }
    }
}
