// Stand-in for the Administration service tier's configurable list option queries over the stored options.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class ConfigurableListOptionQueryService : IConfigurableListOptionQueryService
    {
        public IEnumerable<ConfigurableListOptionResponse> GetConfigurableListOptions(string culture)
        {
            lock (Store.Sync)
            {
                return Store.Table<ConfigurableListOptionResponse>("configurableListOptions")
                    .Where(x => string.IsNullOrEmpty(culture) || string.Equals(x.Language, culture, StringComparison.OrdinalIgnoreCase))
                    .ToList();
            }
        }

        public IEnumerable<CultureResponse> GetActiveLanguages()
        {
            throw new NotImplementedException("issue 6");
        }
    }
}
