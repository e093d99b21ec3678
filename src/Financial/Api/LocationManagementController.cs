/*
 * Serves Web API endpoints for the offsite sales locations of an entity: listing them, fetching
 * one, and saving new or changed locations, with optional address checking through the
 * SmartyStreets service and audit entries for each change. PostOffsiteLocation decides between add
 * and update on whether the Id is set and collects audit labels as it goes. It may stop early with
 * 409, 404 or a 200 carrying candidate addresses for the client to pick from. Only a request that
 * reaches the end is saved and then audited once per collected label. Whether addresses are
 * checked depends on a flag in the signed-in user's mobile settings.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Services.Shared.Auditing.Interfaces;
using Brinofen.Services.Shared.Contracts;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Financial.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Formatting;
using System.Web.Http;
using AuditEvent = Brinofen.Services.Shared.Auditing.Enums.AuditEvent;

namespace Brinofen.Web.UI.Areas.Financial.Api
{
    /// <summary>
    /// This class-level permission covers every action in the controller.
    /// </summary>
    [Permission(Core.Api.Models.Task.Administration_OffsiteSalesManagement_CanView)]
    public class LocationManagementController : RESTController
    {
        private readonly IOffsiteLocationCommandService _offsiteLocationCommandService;
        private readonly IOffsiteLocationQueryService _offsiteLocationQueryService;
        private readonly IMapper _mapper;
        private readonly ISmartyStreetsService _smartyStreetsService;
        private readonly IAuthenticationService _authenticationService;
        private readonly IAuditService _auditService;

        public LocationManagementController(
            IUserAuthenticationQueryService userAuthenticationQueryService,
            IOffsiteLocationCommandService offsiteLocationCommandService,
            IOffsiteLocationQueryService offsiteLocationQueryService,
            IMapper mapper,
            ISmartyStreetsService smartyStreetsService,
            IAuthenticationService authenticationService,
            IAuditService auditService,
            IEntityService entityService) :
            base(userAuthenticationQueryService, "")
        {
            _offsiteLocationCommandService = offsiteLocationCommandService;
            _offsiteLocationQueryService = offsiteLocationQueryService;
            _mapper = mapper;
            _smartyStreetsService = smartyStreetsService;
            _authenticationService = authenticationService;
            _auditService = auditService;
        }

        [Route("Api/Financial/LocationManagement/OffsiteLocations")]
        public IEnumerable<OffsiteLocation> GetOffsiteLocations([FromUri]int entityId)
        {
            var response = _offsiteLocationQueryService.GetOffsiteLocationsByEntity(entityId);
            return _mapper.Map<IEnumerable<OffsiteLocation>>(response);
        }

        [Route("Api/Financial/LocationManagement/OffsiteLocation")]
        public HttpResponseMessage PostOffsiteLocation([FromBody] OffsiteLocation offsiteLocation, bool addressValidated)
        {
            // Collects the labels "Added", "StatusChanged" and "Updated" during the decision
            // logic; AuditOffsiteLocationEvent turns each into one audit entry after the save.
            var auditTypes = new List<string>();
            // Read on every request from the user's configuration, so turning the setting off
            // skips address lookup and saves the address as entered.
            var useSmartyStreets = _authenticationService.User.MobileSettings.GetConfiguration<bool>(
                Core.Api.Models.ConfigurationType.Administration_UseSmartyStreetsValidation);

            var offsiteLocationRequest = _mapper.Map<OffsiteLocationRequest>(offsiteLocation);

            // If the offsite location doesn't have a id it is a new entry otherwise its an update entry
            if (!offsiteLocation.Id.HasValue)
            {
                // If an offsite sales location with the same location name exists, then don't add (return a 409 status "Conflict")
                var offsiteLocations = _offsiteLocationQueryService.GetOffsiteLocationsByEntity(offsiteLocation.EntityId).ToList();
                // The name match here is exact and case-sensitive, so "Park" and "park" are both
                // accepted, unlike the trimmed, case-insensitive check used for customers.
                if (offsiteLocations.Any(a => a.LocationName == offsiteLocation.LocationName))
                    return new HttpResponseMessage(HttpStatusCode.Conflict);

                // if the address is not null
                if (offsiteLocationRequest.Address1 != null)
                {
                    // and either the county is null or the address is not validated
                    if (offsiteLocationRequest.County == null || !addressValidated)
                    {
                        // With the setting off, an unvalidated address or a missing county is
                        // saved as it stands.
                        if (useSmartyStreets)
                        {
                            List<ValidatedAddress> validatedAddresses;
                            // With exactly one match the request fields are overwritten in place;
                            // with none or several the request is left as entered and the list
                            // decides the response below.
                            SetAddressInformationFromSmartyStreets(offsiteLocationRequest, out validatedAddresses);

                            // No result returned from smartystreets - return 404, not found
                            if (!validatedAddresses.Any())
                                return new HttpResponseMessage(HttpStatusCode.NotFound);

                            // If there are more than 1 results, then the entered address returned more than 1 result, and return the list to the user to choose from
                            // If there is 1 result then the address data automatically gets set
                            if (validatedAddresses.Count > 1)
                            {
                                // Nothing is saved on this path; the client gets the candidate
                                // list with a 200 and is expected to post again with the chosen
                                // address and addressValidated set.
                                return new HttpResponseMessage(HttpStatusCode.OK)
                                {
                                    Content = new ObjectContent(typeof(List<ValidatedAddress>), validatedAddresses,
                                        new JsonMediaTypeFormatter())
                                };
                            }
                        }
                    }
                }

                // Recorded only when no early return happened, so a location sent back for address
                // choice is never audited as added.
                auditTypes.Add("Added");
            }
            else
            {
                // get original location for comparison before update
                var originalLocation = _offsiteLocationQueryService.GetOffsiteLocationById(offsiteLocationRequest.EntityId, offsiteLocation.Id.Value);
                // The lookup uses the entity from the mapped request, so an Id from another entity
                // also gives 404 here.
                if (originalLocation == null)
                {
                    return new HttpResponseMessage(HttpStatusCode.NotFound);
                }

                // if the status is different
                if (offsiteLocationRequest.Active != originalLocation.Active)
                {
                    // A status change is audited separately, so toggling Active while also editing
                    // yields both a status change entry and an update entry.
                    auditTypes.Add("StatusChanged");
                }

                // A null Address1 skips all address handling, leaving the posted city, state,
                // county and zip as sent.
                if (offsiteLocationRequest.Address1 != null)
                {
                    // if the address is different
                    if (offsiteLocationRequest.Address1 != originalLocation.Address1)
                    {
                        // and either the county is null or the address is not validated
                        if (offsiteLocationRequest.County == null || !addressValidated)
                        {
                            if (useSmartyStreets)
                            {
                                List<ValidatedAddress> validatedAddresses;
                                SetAddressInformationFromSmartyStreets(offsiteLocationRequest, out validatedAddresses);

                                // No result returned from smartystreets - return 404, not found
                                if (!validatedAddresses.Any())
                                    return new HttpResponseMessage(HttpStatusCode.NotFound);

                                // If there are more than 1 results, then the entered address returned more than 1 result, and return the list to the user to choose from
                                // If there is 1 result then the address data automatically gets set
                                if (validatedAddresses.Count > 1)
                                {
                                    return new HttpResponseMessage(HttpStatusCode.OK)
                                    {
                                        Content = new ObjectContent(typeof(List<ValidatedAddress>), validatedAddresses,
                                            new JsonMediaTypeFormatter())
                                    };
                                }
                            }
                        }
                    }
                    else
                    {
                        // Same street line as stored: when lookup is enabled the stored,
                        // previously validated zip, county, city and state replace whatever the
                        // client posted, keeping them consistent with that street.
                        if (useSmartyStreets)
                        {
                            offsiteLocationRequest.ZipCode = originalLocation.ZipCode;
                            offsiteLocationRequest.County = originalLocation.County;
                            offsiteLocationRequest.City = originalLocation.City;
                            offsiteLocationRequest.State = originalLocation.State;
                        }
                    }
                }

                // location name gets updated either with an update or with an activate/deactivate status change
                auditTypes.Add("Updated");
            }

            // save or update the offsite location
            _offsiteLocationCommandService.SaveUpdateOffsiteLocation(offsiteLocationRequest);
            // Auditing runs after the save, so a save that throws leaves no audit entries.
            AuditOffsiteLocationEvent(auditTypes, offsiteLocationRequest);
            return new HttpResponseMessage(HttpStatusCode.OK);
        }

        [Route("Api/Financial/LocationManagement/OffsiteLocation")]
        public HttpResponseMessage GetOffsiteLocation([FromUri]int entityId, int id)
        {
            var offsiteLocation = _offsiteLocationQueryService.GetOffsiteLocationById(entityId, id);
            if (offsiteLocation == null || offsiteLocation.EntityId != entityId)
            {
                // A missing location or one owned by a different entity both answer 401 rather
                // than 404.
                return new HttpResponseMessage(HttpStatusCode.Unauthorized);
            }

            return new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new ObjectContent(typeof(OffsiteLocation), _mapper.Map<OffsiteLocation>(offsiteLocation), new JsonMediaTypeFormatter())
            };
        }

        /// <summary>
        /// Queries the service with the street line, city, state and zip as they stand in the
        /// request, and hands the full match list back to the caller through the out parameter.
        /// </summary>
        private void SetAddressInformationFromSmartyStreets(OffsiteLocationRequest offsiteLocationRequest,
            out List<ValidatedAddress> validatedAddresses)
        {
            validatedAddresses = _smartyStreetsService.GetValidatedAddress(offsiteLocationRequest.Address1,
                offsiteLocationRequest.City, offsiteLocationRequest.State, offsiteLocationRequest.ZipCode);

            // Zero matches or several matches leave the request untouched; the caller turns these
            // into a 404 or a candidate list.
            if (!validatedAddresses.Any())
                return;

            if (validatedAddresses.Count != 1)
                return;

            // With a single match the street, city, state and zip come from the match, and the
            // county from its metadata, which is how a county gets filled in when the client did
            // not send one.
            offsiteLocationRequest.Address1 = validatedAddresses[0].StreetAddress;
            offsiteLocationRequest.City = validatedAddresses[0].Components.City;
            offsiteLocationRequest.State = validatedAddresses[0].Components.State;
            offsiteLocationRequest.County = validatedAddresses[0].MetaData.County;
            offsiteLocationRequest.ZipCode = validatedAddresses[0].Components.ZipCode;
        }

        /// <summary>
        /// Writes one audit entry per label, in the order they were added; an update that changes
        /// status therefore logs StatusChanged first, then Updated.
        /// </summary>
        private void AuditOffsiteLocationEvent(List<string> auditTypes, OffsiteLocationRequest location)
        {
            foreach (var auditType in auditTypes)
            {
                var auditMessage = "";
                AuditEvent auditEvent;

                switch (auditType)
                {
                    case "Added":
                        auditMessage = "Offsite Sales Location Added";
                        auditEvent = AuditEvent.Administration_OffsiteLocationAdded;
                        break;

                    case "StatusChanged":
                        auditMessage = "Offsite Sales Location Status Changed";
                        auditEvent = AuditEvent.Administration_OffsiteLocationStatusChanged;
                        break;

                    case "Updated":
                        auditMessage = "Offsite Sales Location Updated";
                        auditEvent = AuditEvent.Administration_OffsiteLocationUpdated;
                        break;

                    default:
                        // An unknown label ends the whole method, so no later labels in the list
                        // are audited.
                        return;
                }

                // The status word goes into the detail text, so each entry shows the saved Active
                // state.
                var active = location.Active ? "Active" : "Inactive";

                // The audit user is built from the signed-in user, and both EntityId and
                // CurrentEntityId take the entity from mobile settings rather than from the
                // location. The detail reads "name - street city, state zip - Active" from the
                // saved request values.
                _auditService.AuditEvent(new AuditUser
                {
                    FirstName = _authenticationService.User.FirstName,
                    LastName = _authenticationService.User.LastName,
                    UserName = _authenticationService.User.UserName,
                    CurrentEntityId = _authenticationService.User.MobileSettings.EntityId,
                    CurrentEntityName = _authenticationService.User.MobileSettings.EntityName,
                    EntityId = _authenticationService.User.MobileSettings.EntityId
                },
                    auditEvent,
                    auditMessage,
                    $"{location.LocationName} - {location.Address1} {location.City}, {location.State} {location.ZipCode} - {active}");
            }
        }
    }
}
