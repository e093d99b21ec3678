// Stand-in for the Foundation service tier's application settings, read from the stored settings.
using System;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Foundation.Services
{
    public class AppSettingsQueryService : IAppSettingsQueryService
    {
        public SmartyStreetSettingsResponse GetSmartyStreetSettings()
        {
            throw new NotImplementedException("issue 8");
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
