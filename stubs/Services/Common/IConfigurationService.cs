// Stand-in for the service tier's configuration service contract: stored configuration values read and written by name.
namespace Brinofen.Services.Shared.Contracts.Services
{
    using Brinofen.Services.Shared.Contracts.Enums;

    public interface IConfigurationService
    {
        /// <summary>The value stored for the entity, else the default stored for all entities (entity 0).</summary>
        ConfigurationValue GetConfiguration(ConfigurationEnum configuration, long entityId);

        /// <summary>Stores the default value, for all entities (entity 0).</summary>
        void SetConfiguration(ConfigurationEnum configuration, string value);
    }
}
