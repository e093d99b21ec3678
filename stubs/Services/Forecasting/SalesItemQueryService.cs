// Stand-in for the Forecasting service tier's sales items: the stored sales items, searched by
// code or description.
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Brinofen.Forecasting.Services.Contracts.QueryServices;
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Stubs;

namespace Brinofen.Forecasting.Services
{
    public class SalesItemQueryService : ISalesItemQueryService
    {
        public IEnumerable<SalesItemResponse> GetAll(string searchText)
        {
            // Like SQL's LIKE '%text%': the text anywhere, "*" and "%" in it standing for any text.
            var pattern = new Regex(Regex.Escape(searchText ?? string.Empty).Replace(@"\*", ".*").Replace("%", ".*"), RegexOptions.IgnoreCase);
            return Store.Table<SalesItemResponse>("salesItems")
                .Where(x => pattern.IsMatch(x.ItemCode ?? string.Empty) || pattern.IsMatch(x.Description ?? string.Empty))
                .ToList();
        }
    }
}
