/*
 * Signs in as the reporter and checks the sales item list. Without a search every item comes back,
 * in the order 1001, 1002, 2001, 3001. With searchText the list narrows to the descriptions
 * containing "cheese", whatever their case.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class ForecastingTests
    {
        [Fact]
        public void SalesItemsAreAllOrThoseMatchingTheSearchText()
        {
            var token = Api.SignIn("reporter", "reporter123");

            var all = Api.Read<List<JObject>>(Api.Get("Api/SalesItem", token));
            var found = Api.Read<List<JObject>>(Api.Get("Api/SalesItem?searchText=cheese", token));

            Assert.Equal(new[] { "1001", "1002", "2001", "3001" }, all.Select(x => (string)x["ItemCode"]));
            Assert.Equal(new[] { "Cheeseburger", "Double Cheeseburger" }, found.Select(x => (string)x["Description"]));
        }
    }
}
