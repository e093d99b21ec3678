// Stand-in for the Administration service tier's help articles: articles, their menu items and
// translations are kept in the shared store.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class HelpArticleService : IHelpArticleQueryService, IHelpArticleCommandService
    {
        private static List<HelpArticleResponse> Articles => Store.Table<HelpArticleResponse>("helpArticles");

        private static List<HelpArticleTranslationResponse> Translations => Store.Table<HelpArticleTranslationResponse>("helpArticleTranslations");

        public IEnumerable<HelpArticleResponse> GetAll()
        {
            lock (Store.Sync)
            {
                return Articles.ToList();
            }
        }

        public HelpArticleResponse GetById(long id)
        {
            lock (Store.Sync)
            {
                return Articles.FirstOrDefault(x => x.Id == id) ?? throw new MissingResourceException("Help Article not found.");
            }
        }

        /// <summary>
        /// The articles with a menu item of the URL, in the culture's translation where one is stored.
        /// </summary>
        public IEnumerable<HelpArticleResponse> GetByUrl(string url, string culture)
        {
            lock (Store.Sync)
            {
                var cultureId = Store.Table<CultureResponse>("cultures")
                    .FirstOrDefault(x => string.Equals(x.Name, culture, StringComparison.OrdinalIgnoreCase))?.CultureId;

                return Articles
                    .Where(x => x.HelpArticleMenuItems.Any(m => string.Equals(m.URL, url, StringComparison.OrdinalIgnoreCase)))
                    .Select(x =>
                    {
                        var translation = Translations.FirstOrDefault(t => t.HelpArticleId == x.Id && t.CultureId == cultureId);
                        return translation == null ? x : new HelpArticleResponse
                        {
                            Id = x.Id,
                            Title = translation.Title,
                            Description = translation.Description,
                            URL = translation.URL,
                            HelpArticleMenuItems = x.HelpArticleMenuItems
                        };
                    })
                    .ToList();
            }
        }

        public IEnumerable<HelpArticleTranslationResponse> GetHelpArticleTranslationsByArticle(long helpArticleId)
        {
            lock (Store.Sync)
            {
                return Translations.Where(x => x.HelpArticleId == helpArticleId).ToList();
            }
        }

        public IEnumerable<MenuItemResponse> GetAllMenuItems()
        {
            return Store.Table<MenuItemResponse>("menuItems").ToList();
        }

        public long SaveOrUpdate(HelpArticleRequest request)
        {
            lock (Store.Sync)
            {
                var id = request.Id == 0 ? Store.NextId(Articles, x => x.Id) : request.Id;
                var menuItemId = Store.NextId(Articles.SelectMany(x => x.HelpArticleMenuItems), x => x.Id);
                Articles.RemoveAll(x => x.Id == id);
                Articles.Add(new HelpArticleResponse
                {
                    Id = id,
                    Title = request.Title,
                    Description = request.Description,
                    URL = request.URL,
                    HelpArticleMenuItems = (request.HelpArticleMenuItems ?? new List<HelpArticleMenuItemRequest>())
                        .Select(x => new HelpArticleMenuItemResponse
                        {
                            Id = x.Id == 0 ? menuItemId++ : x.Id,
                            HelpArticleId = id,
                            Name = x.Name,
                            URL = x.URL,
                            ToolTip = x.ToolTip
                        })
                        .ToList()
                });
                return id;
            }
        }

        public void Delete(long id)
        {
            lock (Store.Sync)
            {
                if (Articles.RemoveAll(x => x.Id == id) == 0)
                {
                    throw new MissingResourceException("Help Article not found.");
                }

                Translations.RemoveAll(x => x.HelpArticleId == id);
            }
        }

        /// <summary>An article keeps one translation a culture: saving another replaces it.</summary>
        public long SaveTranslation(HelpArticleTranslationRequest request)
        {
            lock (Store.Sync)
            {
                if (Articles.All(x => x.Id != request.HelpArticleId))
                {
                    throw new MissingResourceException("Help Article not found.");
                }

                var existing = Translations.FirstOrDefault(
                    x => x.Id == request.Id || (x.HelpArticleId == request.HelpArticleId && x.CultureId == request.CultureId));
                var id = existing?.Id ?? Store.NextId(Translations, x => x.Id);
                Translations.Remove(existing);
                Translations.Add(new HelpArticleTranslationResponse
                {
                    Id = id,
                    Title = request.Title,
                    Description = request.Description,
                    URL = request.URL,
                    CultureId = request.CultureId,
                    HelpArticleId = request.HelpArticleId
                });
                return id;
            }
        }
    }
}
