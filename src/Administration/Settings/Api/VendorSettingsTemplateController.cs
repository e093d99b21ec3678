using AutoMapper;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Administration.Settings.Api.Models;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using StructureMap;
using Swashbuckle.Swagger.Annotations;
using System;
using System.Net;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api
{
    /// <summary>
    /// The class-level Permission applies to both the read and the update of the default template.
    /// </summary>
    [Route("Administration/Settings/Api/VendorSettingsTemplate")]
    [Permission(Task.Administration_Settings_VendorSettingsTemplates_CanAccess)]
    public class VendorSettingsTemplateController : RESTController
    {
        private readonly IMapper _mapper;
        private readonly IVendorSettingsTemplateQueryService _vendorSettingsTemplateQueryService;
        private readonly IVendorSettingsTemplateCommandService _vendorSettingsTemplateCommandService;

        public VendorSettingsTemplateController(IMapper mapper, IUserAuthenticationQueryService userAuthenticationQueryService, IVendorSettingsTemplateQueryService vendorSettingsTemplateQueryService, IVendorSettingsTemplateCommandService vendorSettingsTemplateCommandService) : base(userAuthenticationQueryService)
        {
            _mapper = mapper;
            _vendorSettingsTemplateQueryService = vendorSettingsTemplateQueryService;
            _vendorSettingsTemplateCommandService = vendorSettingsTemplateCommandService;
        }

        /// <summary>
        /// Returns the default vendor settings template
        /// </summary>
        /// <exception cref="NullArgumentException">An exception is thrown when a parameter is supplied a NULL value.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is zero or empty/white space(null rows).</exception>
        /// <exception cref="FailedRequestException">An exception is thrown when the Entity Service API request failed.</exception>
        /// <exception cref="InvalidArgumentException">An exception is thrown when a parameter is supplied a value that is:(1) equal to the default value for the parameter’s type or (2) a custom-defined value considered invalid.</exception>
        /// <exception cref="AssociatedBusinessRuleNotFoundException">An exception is thrown when an associated business rule is not found.</exception> 
        [SwaggerResponse(HttpStatusCode.OK, Description = "Request is successful.", Type = typeof(VendorSettingsTemplate))]
        public VendorSettingsTemplate GetDefaultVendorSettingsTemplate()
        {
            // Only the default template is read, and this action takes no id.
            VendorSettingsTemplateResponse vendorSettingsTemplateResponse = _vendorSettingsTemplateQueryService.GetDefaultVendorSettingTemplate();

            return _mapper.Map<VendorSettingsTemplate>(vendorSettingsTemplateResponse);
        }

        /// <summary>
        /// A null body throws when the first property is read for the request.
        /// </summary>
        public void PostVendorSettingTemplate([FromBody] VendorSettingsTemplate vendorSettingTemplate)
        {
            // Fields are copied one by one, so a property added to the model must be added here too.
            var vendorSettingsTemplateRequest = new VendorSettingsTemplateRequest
            {
                AutoClearBackOrder = vendorSettingTemplate.AutoClearBackOrder,
                AutoReceiveDelayMinutes = vendorSettingTemplate.AutoReceiveDelayMinutes,
                ElectronicOrder = vendorSettingTemplate.ElectronicOrder,
                EmailOrder = vendorSettingTemplate.EmailOrder,
                Id = vendorSettingTemplate.Id,
                LeadTime = vendorSettingTemplate.LeadTime,
                OrderItemCode = vendorSettingTemplate.OrderItemCode,
                TemplateName = vendorSettingTemplate.TemplateName
            };
            // Which template is updated comes from Id in the body, not from the route.
            _vendorSettingsTemplateCommandService.UpdateVendorSettingTemplate(vendorSettingsTemplateRequest);            
        }
    }
}
