namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    using System.Collections.Generic;

    using Newtonsoft.Json;

    /// <summary>
    /// The address service's suggestions for a typed prefix.
    /// </summary>
    public class AutoCompleteSuggestions
    {
        public List<AutoCompleteSuggestion> Suggestions { get; set; }
    }

    public class AutoCompleteSuggestion
    {
        public string Text { get; set; }

        public string StreetLine { get; set; }

        public string City { get; set; }

        public string State { get; set; }
    }

    /// <summary>
    /// One address the address service matched to the one entered.
    /// </summary>
    public class ValidatedAddress
    {
        [JsonProperty("delivery_line_1")]
        public string StreetAddress { get; set; }

        public AddressComponents Components { get; set; }

        public AddressMetaData MetaData { get; set; }
    }

    public class AddressComponents
    {
        [JsonProperty("city_name")]
        public string City { get; set; }

        [JsonProperty("state_abbreviation")]
        public string State { get; set; }

        public string ZipCode { get; set; }
    }

    public class AddressMetaData
    {
        [JsonProperty("county_name")]
        public string County { get; set; }
    }
}
