// Stand-in for the Administration service tier's configurable list option commands: options and
// their translations are saved in the shared store, with who last changed an option.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class ConfigurableListOptionCommandService : IConfigurableListOptionCommandService
    {
        private static List<StoredListOption> Options => Store.Table<StoredListOption>("configurableListOptions");

        /// <summary>Adds the option where its id is 0, else updates it; false where no such option is stored.</summary>
        public bool SaveConfigurableListOption(ConfigurableListOptionRequest request, string userName, string firstName, string lastName)
        {
            lock (Store.Sync)
            {
                var option = request.Id == 0 ? new StoredListOption { Id = (int)Store.NextId(Options, x => x.Id) } : Options.FirstOrDefault(x => x.Id == request.Id);
                if (option == null)
                {
                    return false;
                }

                if (request.Id == 0)
                {
                    Options.Add(option);
                }

                option.Description = request.Description;
                option.ListType = request.ListType;
                option.IsActive = request.IsActive;
                option.ModifiedBy = $"{firstName} {lastName} ({userName})";
                return true;
            }
        }

        /// <summary>Stores each option's Value as its translation in Language; false, saving nothing, where an option is not stored or no language is given.</summary>
        public bool TranslateConfigurableListOptions(IEnumerable<ConfigurableListOptionRequest> requests)
        {
            lock (Store.Sync)
            {
                var list = requests?.ToList() ?? new List<ConfigurableListOptionRequest>();
                if (list.Any(r => string.IsNullOrEmpty(r.Language) || Options.All(x => x.Id != r.Id)))
                {
                    return false;
                }

                var translations = Store.Table<StoredListOptionTranslation>("configurableListOptionTranslations");
                foreach (var request in list)
                {
                    var translation = translations.FirstOrDefault(t => t.OptionId == request.Id && string.Equals(t.Language, request.Language, StringComparison.OrdinalIgnoreCase));
                    if (translation == null)
                    {
                        translations.Add(translation = new StoredListOptionTranslation { Id = Store.NextId(translations, x => x.Id), OptionId = request.Id, Language = request.Language });
                    }

                    translation.Value = request.Value;
                }

                return true;
            }
        }
    }
}
