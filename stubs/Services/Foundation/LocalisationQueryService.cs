// Stand-in for the Foundation service tier's localisation: the translations stored by section,
// culture and key, and the stored localisation version.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Foundation.Services.Contracts.QueryServices;
using Brinofen.Stubs;

namespace Brinofen.Foundation.Services
{
    public class StoredLocalisation
    {
        public string Section { get; set; }
        public string Culture { get; set; }
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class LocalisationQueryService : ILocalisationQueryService
    {
        public Dictionary<string, string> GetPageTranslation(string page, string culture)
        {
            lock (Store.Sync)
            {
                return Store.Table<StoredLocalisation>("localisations")
                    .Where(x => string.Equals(x.Section, page, StringComparison.OrdinalIgnoreCase)
                        && string.Equals(x.Culture, culture, StringComparison.OrdinalIgnoreCase))
                    .GroupBy(x => x.Key)
                    .ToDictionary(x => x.Key, x => x.Last().Value);
            }
        }

        public int GetLocalisationVersion()
        {
            return Store.Setting<int>("localisationVersion");
        }
    }
}
