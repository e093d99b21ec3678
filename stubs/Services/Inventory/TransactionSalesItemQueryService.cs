// Stand-in for the Inventory service tier's transaction sales items: the items sold at the
// registers as polled from each store, kept in the shared store.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    public interface ITransactionSalesItemQueryService
    {
        /// <summary>When the entity's sales were last polled.</summary>
        DateTime GetLastPolledDate(long entityId);
    }
}

namespace Brinofen.Inventory.Services
{
    public class StoredTransactionSalesItem
    {
        public long EntityId { get; set; }
        public DateTime BusinessDate { get; set; }
        public long SalesItemId { get; set; }
        public double Quantity { get; set; }
        public double GrossSales { get; set; }
        public double NetSales { get; set; }
        public DateTime PolledDate { get; set; }
    }

    public class TransactionSalesItemQueryService : ITransactionSalesItemQueryService
    {
        public static List<StoredTransactionSalesItem> SalesItems => Store.Table<StoredTransactionSalesItem>("transactionSalesItems");

        public DateTime GetLastPolledDate(long entityId)
        {
            return SalesItems.Where(x => x.EntityId == entityId).Select(x => x.PolledDate).DefaultIfEmpty().Max();
        }
    }
}
