/*
 * Tests the vendor item rules call: a store's rules for a vendor code, which users may ask for
 * them, and that the code is required.
 */
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class OrderGuideSupportTests
    {
        private const string Url = "Administration/OrderGuideSupport/Api/GetVendorItemRules";

        [Fact]
        public void AStoresRulesOfAVendorItemComeFromTheStoreAndItsZones()
        {
            var rules = Api.Read<List<JObject>>(Api.Get(Url + "?vendorCode=PF-100&entityId=4"));
            // Each rule is flattened to "order level entity rule"; the store-level rule comes
            // first, then the zone one.
            Assert.Equal(new[] { "1 Restaurant Store 102 Exclude", "2 Zone North Market Include" }, rules.Select(x => $"{x["RuleLevelOrder"]} {x["RuleLevel"]} {x["Entity"]} {x["Rule"]}"));
            Assert.Empty(Api.Read<List<JObject>>(Api.Get(Url + "?vendorCode=PF-100&entityId=5")));
        }

        [Fact]
        public void AnotherStoreIsForbiddenAndAVendorCodeIsNeeded()
        {
            var token = Api.SignIn("itemadmin", "itemadmin123");
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get(Url + "?vendorCode=PF-100&entityId=4", token).StatusCode);
            // An empty vendor code answers BadRequest.
            Assert.Equal(HttpStatusCode.BadRequest, Api.Get(Url + "?vendorCode=&entityId=3", token).StatusCode);
        }
    }
}
