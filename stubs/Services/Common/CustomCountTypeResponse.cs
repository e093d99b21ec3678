// Stand-in for the Inventory service tier's CustomCountTypeResponse: a store's own name for one
// of the custom count types (issues 6 and 9).
namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class CustomCountTypeResponse
    {
        public int Id { get; set; }
        public long EntityId { get; set; }

        /// <summary>The count type's number: 5, 6 or 7 for the three custom counts.</summary>
        public int CountTypeEnum { get; set; }

        public string CustomName { get; set; }
        public bool IsActive { get; set; }
    }
}
