// Stand-in for the Financial service tier's end-of-month template services: the stored sections,
// and the stored templates that order them, one per country zone besides the default one.
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Financial.Services
{
    public class StoredEndOfMonthTemplate
    {
        public long Id { get; set; }
        public string Name { get; set; }
        /// <summary>Null for the default template of entities whose zone has none.</summary>
        public int? ZoneId { get; set; }
        public List<EndOfMonthSectionRequest> Sections { get; set; } = new List<EndOfMonthSectionRequest>();
    }

    public class EndOfMonthTemplateQueryService : IEndOfMonthTemplateQueryService
    {
        public const string CountryZoneType = "Location - CountryName";

        internal static List<StoredEndOfMonthTemplate> Templates => Store.Table<StoredEndOfMonthTemplate>("endOfMonthTemplates");

        private static List<EndOfMonthSectionResponse> Sections => Store.Table<EndOfMonthSectionResponse>("endOfMonthSections");

        public EndOfMonthTemplateResponse GetEntityTemplate(long entityId)
        {
            lock (Store.Sync)
            {
                var entities = Store.Table<StoredEntity>("entities");
                var zones = Store.Table<StoredZone>("zones").Where(x => x.ZoneType?.ZoneTypeName == CountryZoneType).ToList();
                var entity = entities.FirstOrDefault(x => x.Id == entityId) ?? throw new MissingResourceException("Entity not found.");

                // The entity's country zone is the first one holding the entity or one of its parents.
                StoredZone zone = null;
                for (var current = entity; current != null && zone == null; current = entities.FirstOrDefault(x => x.Id == current.ParentId))
                {
                    zone = zones.FirstOrDefault(x => x.EntityIds.Contains(current.Id));
                }

                var template = Templates.FirstOrDefault(x => zone != null && x.ZoneId == zone.ZoneId)
                    ?? Templates.FirstOrDefault(x => x.ZoneId == null)
                    ?? throw new MissingResourceException("No end of month template.");
                return ToResponse(template);
            }
        }

        public IEnumerable<EndOfMonthTemplateResponse> GetAllTemplates()
        {
            lock (Store.Sync)
            {
                return Templates.Select(ToResponse).ToList();
            }
        }

        public IEnumerable<EndOfMonthSectionResponse> GetAllEndOfMonthSections()
        {
            lock (Store.Sync)
            {
                return Sections.ToList();
            }
        }

        private static EndOfMonthTemplateResponse ToResponse(StoredEndOfMonthTemplate template)
        {
            return new EndOfMonthTemplateResponse
            {
                Id = template.Id,
                Name = template.Name,
                ZoneId = template.ZoneId,
                ZoneName = Store.Table<StoredZone>("zones").FirstOrDefault(x => x.ZoneId == template.ZoneId)?.ZoneName,
                Sections = template.Sections.Join(Sections, x => x.EndOfMonthSectionId, x => x.EndOfMonthSectionId, (x, section) => new EndOfMonthSectionResponse
                {
                    EndOfMonthSectionId = section.EndOfMonthSectionId,
                    EndOfMonthTemplateId = template.Id,
                    EndOfMonthTemplateName = template.Name,
                    EOMSectionKey = section.EOMSectionKey,
                    EOMNameTranslationToken = section.EOMNameTranslationToken,
                    EOMPassedTranslationToken = section.EOMPassedTranslationToken,
                    EOMNotPassedTranslationToken = section.EOMNotPassedTranslationToken,
                    EOMExternalDataWebService = section.EOMExternalDataWebService,
                    EOMMMSPageURL = section.EOMMMSPageURL,
                    EOMMobilePageLinkURL = section.EOMMobilePageLinkURL,
                    SectionOrder = x.SectionOrder
                }).ToList()
            };
        }
    }

    public class EndOfMonthTemplateCommandService : IEndOfMonthTemplateCommandService
    {
        /// <summary>Inserts the template when its id is 0, else replaces the stored one's name, zone and sections.</summary>
        public void UpdateOrInsertTemplate(EndOfMonthTemplateRequest request)
        {
            lock (Store.Sync)
            {
                var templates = EndOfMonthTemplateQueryService.Templates;
                var sectionIds = Store.Table<EndOfMonthSectionResponse>("endOfMonthSections").Select(x => x.EndOfMonthSectionId).ToList();
                var sections = request.Sections ?? new List<EndOfMonthSectionRequest>();
                if (sections.Any(x => !sectionIds.Contains(x.EndOfMonthSectionId)))
                {
                    throw new MissingResourceException("End of month section not found.");
                }

                var template = request.Id == 0
                    ? new StoredEndOfMonthTemplate { Id = Store.NextId(templates, x => x.Id) }
                    : templates.FirstOrDefault(x => x.Id == request.Id) ?? throw new MissingResourceException("End of month template not found.");
                template.Name = request.Name;
                template.ZoneId = request.ZoneId;
                template.Sections = sections.Select(x => new EndOfMonthSectionRequest { EndOfMonthSectionId = x.EndOfMonthSectionId, SectionOrder = x.SectionOrder }).ToList();
                if (request.Id == 0)
                {
                    templates.Add(template);
                }
            }
        }
    }
}
