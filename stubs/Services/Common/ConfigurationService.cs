// Stand-in for the service tier's shared configuration service: values of the stored
// configurations table ({Name, EntityId, Value}, entity 0 the default for all).
using System.Linq;
using Brinofen.Foundation.Services;
using Brinofen.Services.Shared.Contracts.Enums;
using Brinofen.Services.Shared.Contracts.Responses;
using Brinofen.Services.Shared.Contracts.Services;
using Brinofen.Stubs;

namespace Brinofen.Services.Shared.Services
{
    public class ConfigurationService : IConfigurationService
    {
        public ConfigurationResponse GetConfiguration(ConfigurationEnum configuration, long entityId)
        {
            lock (Store.Sync)
            {
                string value;
                UserAuthenticationQueryService.Configurations(entityId).TryGetValue(configuration.ToString(), out value);
                return new ConfigurationResponse { Value = value };
            }
        }

        public void SetConfiguration(ConfigurationEnum configuration, string value)
        {
            lock (Store.Sync)
            {
                var rows = Store.Table<StoredConfiguration>("configurations");
                var row = rows.FirstOrDefault(x => x.Name == configuration.ToString() && x.EntityId == 0);
                if (row == null)
                {
                    rows.Add(row = new StoredConfiguration { Name = configuration.ToString() });
                }

                row.Value = value;
            }
        }
    }
}
