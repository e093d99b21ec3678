// Stand-in for the Financial service tier's offsite locations ("offsiteLocations"): each with the
// outside sales of its store delivered to it (sales whose destination is its name), by day.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Financial.Services.Contracts.CommandServices;
using Brinofen.Financial.Services.Contracts.QueryServices;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brinofen.Financial.Services
{
    public class OffsiteLocationQueryService : IOffsiteLocationQueryService
    {
        public static List<OffsiteLocationResponse> Locations => Store.Table<OffsiteLocationResponse>("offsiteLocations");

        public IEnumerable<OffsiteLocationResponse> GetOffsiteLocationsByEntity(long entityId)
        {
            return Locations.Where(x => x.EntityId == entityId).Select(Response).ToList();
        }

        public OffsiteLocationResponse GetOffsiteLocationById(long entityId, long id)
        {
            var location = Locations.FirstOrDefault(x => x.Id == id);
            return location == null ? null : Response(location);
        }

        private static OffsiteLocationResponse Response(OffsiteLocationResponse location)
        {
            var response = JObject.FromObject(location).ToObject<OffsiteLocationResponse>();
            response.Sales = Ledger.Summaries
                .Where(x => x.EntityId == location.EntityId && string.Equals(x.Destination, location.LocationName, StringComparison.OrdinalIgnoreCase))
                .GroupBy(x => x.BusinessDay.Date)
                .OrderBy(x => x.Key)
                .Select(x => new OffsiteSalesLocationSalesGroupedResponse { BusinessDay = x.Key, GrossSales = x.Sum(s => s.GrossSales) })
                .ToList();
            return response;
        }
    }

    public class OffsiteLocationCommandService : IOffsiteLocationCommandService
    {
        public long SaveUpdateOffsiteLocation(OffsiteLocationRequest request)
        {
            lock (Store.Sync)
            {
                var locations = OffsiteLocationQueryService.Locations;
                var location = JObject.FromObject(request, new JsonSerializer { NullValueHandling = NullValueHandling.Ignore }).ToObject<OffsiteLocationResponse>();
                if (!request.Id.HasValue)
                {
                    location.Id = Store.NextId(locations, x => x.Id);
                    location.CreatedDate = DateTime.Now;
                    locations.Add(location);
                    return location.Id;
                }

                var index = locations.FindIndex(x => x.Id == request.Id.Value);
                if (index < 0)
                {
                    throw new MissingResourceException("Offsite location not found.");
                }

                location.CreatedDate = locations[index].CreatedDate;
                locations[index] = location;
                return location.Id;
            }
        }
    }
}
