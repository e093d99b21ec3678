// Stand-in for the service tier's configuration service: values kept in the shared store's
// "configurations" table (Name, EntityId, Value; entity 0 holds the defaults), the same table the
// signed-in user's settings are read from.
using System.Linq;
using Brinofen.Foundation.Services;
using Brinofen.Services.Shared.Contracts.Enums;
using Brinofen.Services.Shared.Contracts.Services;
using Brinofen.Stubs;

namespace Brinofen.Services.Shared
{
    public class ConfigurationService : IConfigurationService
    {
        public ConfigurationValue GetConfiguration(ConfigurationEnum configuration, long entityId)
        {
            lock (Store.Sync)
            {
                var rows = Store.Table<StoredConfiguration>("configurations").Where(x => x.Name == configuration.ToString()).ToList();
                var row = rows.FirstOrDefault(x => x.EntityId == entityId) ?? rows.FirstOrDefault(x => x.EntityId == 0);
                return new ConfigurationValue(row?.Value);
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
