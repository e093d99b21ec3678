// Stand-in for the Foundation service tier's DropDownListItemResponse: one choice of a list.
namespace Brinofen.Foundation.Services.Contracts.Responses
{
    public class DropDownListItemResponse
    {
        public long Id { get; set; }
        public string Text { get; set; }
    }
}
