/*
 * Address lookups: autocomplete suggestions for a typed prefix, and validation of street, city,
 * state and zip code that returns a list of validated addresses.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Interfaces
{
    using System.Collections.Generic;
    
    using Brinofen.Web.UI.Areas.Core.Api.Models;

    public interface ISmartyStreetsService
    {
        AutoCompleteSuggestions GetAutoCompleteAddresses(string prefix);

        List<ValidatedAddress> GetValidatedAddress(string street, string city, string state, string zipCode);
    }
}
