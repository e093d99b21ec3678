// Stand-in for the Foundation service tier's drop-down list item contract.
namespace Brinofen.Foundation.Services.Contracts.Responses
{
    public class DropDownListItemResponse
    {
        public long Id { get; set; }
        public string Text { get; set; }
    }
}
