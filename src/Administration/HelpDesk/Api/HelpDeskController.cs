/*
 * Web API endpoints for help-desk scripts. They list the scripts and run a chosen script's review
 * or update step for the signed-in user. Before either run, the script's ReviewScript and
 * ExecuteScript text is replaced with the stored copy found by Id among active scripts. Only the
 * Id, parameters and the other client fields from the request body are used. The enriched model is
 * then mapped to an execute request, stamped with the current user's Id, and handed to the command
 * service.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web.Http;
using Swashbuckle.Swagger.Annotations;
using AutoMapper;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Administration.HelpDesk.Api.Models;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Foundation.Services.Contracts.QueryServices;

namespace Brinofen.Web.UI.Areas.Administration.HelpDesk.Api
{
    [Route("Administration/HelpDesk/Api")]
    [Permission(Task.Administration_HelpDeskScripts_CanAccess)]
    public class HelpDeskController : RESTController
    {
        /// <summary>
        /// Maps between the service contracts and the web models, in both directions.
        /// </summary>
        private readonly IMapper _mapper;
        private readonly IAuthenticationService _authService;
        private readonly IHelpDeskQueryService _helpDeskQueryService;
        private readonly IHelpDeskCommandService _helpDeskCommandService;

        public HelpDeskController(IUserAuthenticationQueryService userAuthenticationService,
            IMapper mapper,
            IAuthenticationService authService,
            IHelpDeskQueryService helpDeskQueryService,
            IHelpDeskCommandService helpDeskCommandService)
            : base(userAuthenticationService)
        {
            _mapper = mapper;
            _authService = authService;
            _helpDeskQueryService = helpDeskQueryService;
            _helpDeskCommandService = helpDeskCommandService;
        }

        [HttpGet]
        [Route("Administration/HelpDesk/Api/GetScripts")]
        public IEnumerable<HelpDeskScript> GetScripts(bool inlcudeInactive = false)
        {
            var results = _helpDeskQueryService.GetScripts(inlcudeInactive);
            return _mapper.Map<IEnumerable<HelpDeskScript>>(results);
        }
                
        [HttpPost]
        [Route("Administration/HelpDesk/Api/ExecuteReviewScript")]
        public HelpDeskScriptExecuteResponse PostExecuteReviewScript([FromBody] HelpDeskScript script)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(script, "Supplied parameter");
            // Must run before mapping, so that the request carries the stored script text and not
            // text supplied by the client.
            ApplyStoredScriptText(script);

            var request = _mapper.Map<HelpDeskScriptExecuteRequest>(script);
            // Set after mapping, so any user Id that came through the mapped model is overwritten
            // by the authenticated user.
            request.UserId = _authService.UserId;

            return _helpDeskCommandService.ExecuteReviewScript(request);
        }

        [HttpPost]
        [Route("Administration/HelpDesk/Api/ExecuteUpdateScript")]
        public HelpDeskScriptExecuteResponse PostExecuteUpdateScript([FromBody] HelpDeskScript script)
        {
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(script, "Supplied parameter");
            ApplyStoredScriptText(script);

            var request = _mapper.Map<HelpDeskScriptExecuteRequest>(script);
            request.UserId = _authService.UserId;

            return _helpDeskCommandService.ExecuteUpdateScript(request);
        }

        /// <summary>
        /// Looks up the script by Id among active scripts only, GetScripts(false). A missing Id, or
        /// an Id that belongs to an inactive script, yields null, and the validation helper then
        /// throws, so nothing is executed. The caller's object is changed in place.
        /// </summary>
        private void ApplyStoredScriptText(HelpDeskScript script)
        {
            var storedScripts = _mapper.Map<IEnumerable<HelpDeskScript>>(_helpDeskQueryService.GetScripts(false));
            var stored = storedScripts?.FirstOrDefault(s => s.Id == script.Id);
            ThrowExceptionIfParameterIsNullOrZeroOrEmpty(stored, "Supplied parameter");

            // Only these two text fields are overwritten. Parameters, TicketNumber and ReasonText
            // remain as the client sent them.
            script.ReviewScript = stored.ReviewScript;
            script.ExecuteScript = stored.ExecuteScript;
        }
    }
}
