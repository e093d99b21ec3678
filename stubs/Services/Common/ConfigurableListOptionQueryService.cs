// Stand-in for the Administration service tier's configurable list option queries: the options
// and their translations are kept in the shared store ("configurableListOptions",
// "configurableListOptionTranslations"); the languages are the stored cultures.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class StoredListOption
    {
        public int Id { get; set; }
        public string ListType { get; set; }
        public string Description { get; set; }
        public bool IsActive { get; set; }
        public string ModifiedBy { get; set; }
    }

    public class StoredListOptionTranslation
    {
        public long Id { get; set; }
        public int OptionId { get; set; }
        public string Language { get; set; }
        public string Value { get; set; }
    }

    public class ConfigurableListOptionQueryService : IConfigurableListOptionQueryService
    {
        public IEnumerable<ConfigurableListOptionResponse> GetConfigurableListOptions(string culture)
        {
            lock (Store.Sync)
            {
                var translations = Store.Table<StoredListOptionTranslation>("configurableListOptionTranslations");
                return Store.Table<StoredListOption>("configurableListOptions")
                    .Where(x => string.IsNullOrEmpty(culture) || x.IsActive)
                    .OrderBy(x => x.ListType).ThenBy(x => x.Id)
                    .Select(x =>
                    {
                        var translation = string.IsNullOrEmpty(culture) ? null : translations.LastOrDefault(
                            t => t.OptionId == x.Id && string.Equals(t.Language, culture, StringComparison.OrdinalIgnoreCase));
                        return new ConfigurableListOptionResponse
                        {
                            Id = x.Id,
                            LocalisationId = translation?.Id ?? 0,
                            Description = x.Description,
                            IsActive = x.IsActive,
                            ListType = x.ListType,
                            Language = culture,
                            Value = translation?.Value ?? x.Description
                        };
                    }).ToList();
            }
        }

        public IEnumerable<CultureResponse> GetActiveLanguages()
        {
            return Store.Table<CultureResponse>("cultures").ToList();
        }
    }
}
