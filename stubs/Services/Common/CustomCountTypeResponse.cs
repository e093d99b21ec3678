// Stand-in for the Inventory service tier's custom count type response.
namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class CustomCountTypeResponse
    {
        public int Id { get; set; }
        public long EntityId { get; set; }
        /// <summary>The count type's number; the web application maps it to its CountType enum.</summary>
        public int CountTypeEnum { get; set; }
        public string CustomName { get; set; }
        public bool IsActive { get; set; }
    }
}
