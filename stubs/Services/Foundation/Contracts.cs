// Stand-in for the Foundation service tier's contracts: the members the web application calls or maps.
using System.Collections.Generic;

namespace Brinofen.Foundation.Services.Contracts.QueryServices
{
    using Brinofen.Foundation.Services.Contracts.Responses;

    public interface IUserAuthenticationQueryService
    {
        UserValidationResponse ValidateUser(string userName, string password);

        UserAuthenticationResponse GetByUserId(long userId);

        /// <summary>Whether the user may work with the entity: his own entity or one below it.</summary>
        bool CanAccessEntity(long userId, long entityId);
    }

    public interface ILocalisationQueryService
    {
        /// <summary>The stored translations of a page (section) in a culture, by key.</summary>
        Dictionary<string, string> GetPageTranslation(string page, string culture);

        int GetLocalisationVersion();
    }

    public interface IAppSettingsQueryService
    {
        SmartyStreetSettingsResponse GetSmartyStreetSettings();

        CloudLinkStatusSettingsResponse GetCloudLinkStatusSettings();
    }
}

namespace Brinofen.Foundation.Services.Contracts.Responses
{
    public class UserValidationResponse
    {
        public bool IsValid { get; set; }
        public long Id { get; set; }
    }

    public class UserAuthenticationResponse
    {
        public long Id { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string Culture { get; set; }
        public long EntityId { get; set; }
        public string EntityName { get; set; }
        public double? EntityTimeZoneOffset { get; set; }
        public List<string> AllowedTasks { get; set; }
        public Dictionary<string, string> Configurations { get; set; }
    }

    public class SmartyStreetSettingsResponse
    {
        public string AutoCompleteApiUrl { get; set; }
        public string ValidateApiUrl { get; set; }
        public string AuthId { get; set; }
        public string AuthToken { get; set; }
        public string Geolocate { get; set; }
        public string GeolocatePrecision { get; set; }
        public string ValidateCandidates { get; set; }
    }

    public class CloudLinkStatusSettingsResponse
    {
        public int RefreshIntervalInSeconds { get; set; }
    }

    public class GlobalSettingsResponse
    {
        public string MMSBaseUrl { get; set; }
        public string EOMServicesUrl { get; set; }
        public string SessionTimeout { get; set; }
        public bool ClientLoggingEnabled { get; set; }
    }
}
