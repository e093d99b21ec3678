// Stand-in for the Administration service tier's configurable list option query contract.
using System.Collections.Generic;
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    public interface IConfigurableListOptionQueryService
    {
        /// <summary>The options in the culture's language; an empty culture gives the options of every language.</summary>
        IEnumerable<ConfigurableListOptionResponse> GetConfigurableListOptions(string culture);

        IEnumerable<CultureResponse> GetActiveLanguages();
    }
}
