// Stand-in for the Administration service tier's entity hierarchy response (mapped by the
// Hierarchy model).
using System.Collections.Generic;

namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class HierarchyEntityResponse
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
        public string Status { get; set; }
        public int Type { get; set; }
        public List<HierarchyEntityResponse> Children { get; set; }
    }
}
