// Stand-in for the service tier's shared configuration service contract.
namespace Brinofen.Services.Shared.Contracts.Services
{
    using Brinofen.Services.Shared.Contracts.Enums;
    using Brinofen.Services.Shared.Contracts.Responses;

    public interface IConfigurationService
    {
        /// <summary>The entity's stored value, or the default stored for entity 0.</summary>
        ConfigurationResponse GetConfiguration(ConfigurationEnum configuration, long entityId);

        /// <summary>Stores the default value (entity 0).</summary>
        void SetConfiguration(ConfigurationEnum configuration, string value);
    }
}
