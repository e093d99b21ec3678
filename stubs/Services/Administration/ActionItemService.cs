// Stand-in for the Administration service tier's action items (scheduled orders), kept in the
// shared store ("actionItems").
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Administration.Services
{
    public class ActionItemService : IActionItemQueryService, IActionItemCommandService
    {
        private static List<ActionItemResponse> Items => Store.Table<ActionItemResponse>("actionItems");

        public IEnumerable<ActionItemResponse> GetByEntityId(long entityId)
        {
            lock (Store.Sync)
            {
                return Items.Where(x => x.EntityId == entityId).OrderBy(x => x.OrderDate).ThenBy(x => x.ActionItemID).ToList();
            }
        }

        public ActionItemResponse GetById(long actionItemId)
        {
            lock (Store.Sync)
            {
                return Store.Copy(Find(actionItemId));
            }
        }

        /// <summary>Adds the action item where its id is 0, else updates the stored one.</summary>
        public void Save(SaveActionItemRequest request)
        {
            lock (Store.Sync)
            {
                var item = request.ActionItemId == 0 ? new ActionItemResponse { ActionItemID = Store.NextId(Items, x => x.ActionItemID) } : Find(request.ActionItemId);
                if (request.ActionItemId == 0)
                {
                    Items.Add(item);
                }

                item.EntityId = request.EntityId;
                item.VendorId = request.VendorId ?? 0;
                item.OrderDate = request.ActionItemDate;
                item.DeliveryDate = request.DeliveryDate;
            }
        }

        public void DeleteById(long actionItemId)
        {
            lock (Store.Sync)
            {
                Items.Remove(Find(actionItemId));
            }
        }

        private static ActionItemResponse Find(long id)
        {
            return Items.FirstOrDefault(x => x.ActionItemID == id) ?? throw new MissingResourceException("Action item not found.");
        }
    }
}
