// Stand-in for the Inventory service tier's item activity responses.
namespace Brinofen.Inventory.Services.Contracts.Responses
{
    using System;

    public class ItemActivityItemResponse
    {
        public long ItemId { get; set; }
        public string Name { get; set; }
        public string InventoryUnit { get; set; }
        public string ItemCode { get; set; }
        public bool IsRecipe { get; set; }
        public bool Discontinued { get; set; }
    }

    public class ItemActivityItemDetailsResponse
    {
        public long Id { get; set; }
        public long ItemId { get; set; }
        public long LineTypeId { get; set; }

        /// <summary>The translation key of the line's text.</summary>
        public string LineType { get; set; }

        /// <summary>The values for the texts' placeholders: "Reason=Expired|User=admin".</summary>
        public string Details { get; set; }

        public decimal Amount { get; set; }
        public decimal AmountIn { get; set; }
        public decimal AmountOut { get; set; }
        public bool ShowAmount { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal OnHand { get; set; }

        /// <summary>The translation key of the line's pop-up text, empty for none.</summary>
        public string PopupMessage { get; set; }
    }
}
