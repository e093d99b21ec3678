// Stand-in for the Inventory service tier's contract: one transaction of an item's activity.
using System;

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class ItemActivityItemDetailsResponse
    {
        public long Id { get; set; }
        public long ItemId { get; set; }
        public long LineTypeId { get; set; }
        public string LineType { get; set; }
        public string Details { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountIn { get; set; }
        public decimal AmountOut { get; set; }
        public bool ShowAmount { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal OnHand { get; set; }
        public string PopupMessage { get; set; }
    }
}
