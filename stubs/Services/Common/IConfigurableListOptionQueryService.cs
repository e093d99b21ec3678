// Stand-in for the Administration service tier's configurable list option query contract.
using System.Collections.Generic;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    using Brinofen.Administration.Services.Contracts.Responses;

    public interface IConfigurableListOptionQueryService
    {
        /// <summary>
        /// With a culture, the active options translated into it; with an empty culture, every
        /// option, active or not, by its description.
        /// </summary>
        IEnumerable<ConfigurableListOptionResponse> GetConfigurableListOptions(string culture);

        IEnumerable<CultureResponse> GetActiveLanguages();
    }
}
