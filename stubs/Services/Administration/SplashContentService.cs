// Stand-in for the Administration service tier's splash page content: contents are kept in the
// shared store; a content without a zone is shown at every location, one with a zone at the zone's
// entities.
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
    public class SplashContentService : ISplashContentQueryService, ISplashContentCommandService
    {
        private static List<SplashContentResponse> Contents => Store.Table<SplashContentResponse>("splashContents");

        /// <summary>The contents shown on some day of the range.</summary>
        public IEnumerable<SplashContentResponse> GetContentByDateRange(DateTime startDate, DateTime endDate)
        {
            lock (Store.Sync)
            {
                return Contents.Where(x => x.IntroductionDate.Date <= endDate.Date && x.DiscontinueDate.Date >= startDate.Date).ToList();
            }
        }

        public IEnumerable<SplashContentResponse> GetActiveContentListBasedOnZonesByEntityId(long entityId, DateTime date)
        {
            lock (Store.Sync)
            {
                var zoneIds = ZoneQueryService.Zones.Where(x => x.EntityIds.Contains(entityId)).Select(x => x.ZoneId).ToList();
                return Contents.Where(x => x.IsActive
                        && x.IntroductionDate.Date <= date.Date && x.DiscontinueDate.Date >= date.Date
                        && (x.ZoneId == null || zoneIds.Contains(x.ZoneId.Value)))
                    .ToList();
            }
        }

        public SplashContentResponse GetContentById(long splashPageId)
        {
            lock (Store.Sync)
            {
                return Contents.FirstOrDefault(x => x.Id == splashPageId);
            }
        }

        /// <summary>Every content without its (large) content text.</summary>
        public IEnumerable<SplashContentResponse> GetSplashListWithNoContent()
        {
            lock (Store.Sync)
            {
                return Contents.Select(x => new SplashContentResponse
                {
                    Id = x.Id,
                    ZoneId = x.ZoneId,
                    Title = x.Title,
                    IntroductionDate = x.IntroductionDate,
                    DiscontinueDate = x.DiscontinueDate,
                    UpdatedUserId = x.UpdatedUserId,
                    IsActive = x.IsActive
                }).ToList();
            }
        }

        /// <summary>Saves a new content (Id 0) or replaces a stored one; answers its id.</summary>
        public long UpdateSplashContent(SplashContentRequest request)
        {
            lock (Store.Sync)
            {
                if (request.ZoneId != null && ZoneQueryService.Zones.All(x => x.ZoneId != request.ZoneId))
                {
                    throw new MissingResourceException("Zone not found.");
                }

                if (request.Id != 0 && Contents.RemoveAll(x => x.Id == request.Id) == 0)
                {
                    throw new MissingResourceException("Splash Page not found.");
                }

                var id = request.Id == 0 ? Store.NextId(Contents, x => x.Id) : request.Id;
                Contents.Add(new SplashContentResponse
                {
                    Id = id,
                    ZoneId = request.ZoneId,
                    Title = request.Title,
                    Content = request.Content,
                    IntroductionDate = request.IntroductionDate,
                    DiscontinueDate = request.DiscontinueDate,
                    UpdatedUserId = request.UpdatedUserId,
                    IsActive = request.IsActive
                });
                return id;
            }
        }
    }
}
