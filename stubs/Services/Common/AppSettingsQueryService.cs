// Stand-in for the Foundation service tier's application settings, read from the stored settings.
// The address service's settings come from the stored "smartyStreets" setting and point at the
// local address stand-in (stubs/AddressService), which this starts.
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Foundation.Services
{
    public class AppSettingsQueryService : IAppSettingsQueryService
    {
        public SmartyStreetSettingsResponse GetSmartyStreetSettings()
        {
            var settings = Store.Setting<SmartyStreetSettingsResponse>("smartyStreets") ?? new SmartyStreetSettingsResponse();
            settings.ValidateApiUrl = AddressServer.Serve(settings.ValidateApiUrl, settings.AuthId, settings.AuthToken);
            settings.AutoCompleteApiUrl = AddressServer.Serve(settings.AutoCompleteApiUrl, settings.AuthId, settings.AuthToken);
            return settings;
        }

        public CloudLinkStatusSettingsResponse GetCloudLinkStatusSettings()
        {
            return new CloudLinkStatusSettingsResponse
            {
                RefreshIntervalInSeconds = Store.Setting<int>("cloudLinkStatusRefreshIntervalInSeconds")
            };
        }
    }
}
