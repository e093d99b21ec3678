/*
 * Calls two HTTP endpoints of the address lookup service: one returns autocomplete suggestions for
 * a typed prefix, the other validates a full street address. Json.NET turns each JSON reply into
 * the API models. Each method reads the service settings from the app settings query service on
 * every call, so endpoint URLs, credentials and tuning values are never cached in fields. Each
 * builds its query string on a new WebClient whose BaseAddress is the endpoint URL, then disposes
 * the client once the reply is read.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Extensions;
using Newtonsoft.Json;

namespace Brinofen.Web.UI.Areas.Core.Api.Services
{
    public class SmartyStreetsService : ISmartyStreetsService
    {
        private readonly IAppSettingsQueryService _appSettingsQueryService;
        
        public SmartyStreetsService(IAppSettingsQueryService appSettingsQueryService)
        {
            _appSettingsQueryService = appSettingsQueryService;
        }
        
        public AutoCompleteSuggestions GetAutoCompleteAddresses(string prefix)
        {
            // Settings are read again on every call rather than once in the constructor.
            var smartyStreetSetting = _appSettingsQueryService.GetSmartyStreetSettings();
            using (var wc = new WebClient {BaseAddress = smartyStreetSetting.AutoCompleteApiUrl })
            {
                // The credentials, the prefix and the geolocation options are all sent as query
                // parameters, which WebClient URL-encodes and appends to BaseAddress when the
                // request is made.
                wc.QueryString = new NameValueCollection
                {
                    { "auth-id", smartyStreetSetting.AuthId},
                    { "auth-token", smartyStreetSetting.AuthToken },
                    { "prefix", prefix },
                    { "geolocate", smartyStreetSetting.Geolocate },
                    { "geolocate_precision", smartyStreetSetting.GeolocatePrecision }
                };

                // An empty address makes WebClient request BaseAddress itself plus the query
                // string. A failing HTTP status surfaces as a WebException, which is not caught
                // here.
                var json = wc.DownloadString(string.Empty);
                return JsonConvert.DeserializeObject<AutoCompleteSuggestions>(json);
            }
        }

        public List<ValidatedAddress> GetValidatedAddress(string street, string city, string state, string zipCode)
        {
            var smartyStreetSetting = _appSettingsQueryService.GetSmartyStreetSettings();

            using (var wc = new WebClient { BaseAddress = smartyStreetSetting.ValidateApiUrl })
            {
                wc.QueryString = new NameValueCollection
                {
                    { "auth-id", smartyStreetSetting.AuthId},
                    { "auth-token", smartyStreetSetting.AuthToken },
                    { "street", street },
                    { "city", city },
                    { "state", state },
                    { "candidates", smartyStreetSetting.ValidateCandidates },
                    { "zipcode", zipCode }
                };

                var json = wc.DownloadString(string.Empty);
                // The validation reply is a JSON array of candidate matches, so it is read as an
                // array and handed back as a list.
                var validatedAddresses = JsonConvert.DeserializeObject<ValidatedAddress[]>(json);
                return validatedAddresses.ToList();
            }
        }
    }
}
