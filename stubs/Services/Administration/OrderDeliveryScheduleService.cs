// Stand-in for the Administration service tier's order delivery schedules, kept in the shared
// store ("orderDeliverySchedules").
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
    public class OrderDeliveryScheduleService : IOrderDeliveryScheduleQueryService, IOrderDeliveryScheduleCommandService
    {
        private static List<OrderDeliveryScheduleResponse> Schedules => Store.Table<OrderDeliveryScheduleResponse>("orderDeliverySchedules");

        public IEnumerable<OrderDeliveryScheduleResponse> GetOrderDeliverySchedulesByEntityId(long entityId)
        {
            lock (Store.Sync)
            {
                return Schedules.Where(x => x.EntityId == entityId).OrderBy(x => x.OrderDay).ThenBy(x => x.Id).ToList();
            }
        }

        public OrderDeliveryScheduleResponse GetOrderDeliveryScheduleById(long orderDeliveryScheduleId)
        {
            lock (Store.Sync)
            {
                return Store.Copy(Find(orderDeliveryScheduleId));
            }
        }

        /// <summary>Adds the schedule where its id is 0, else updates the stored one.</summary>
        public void SaveUpdateOrderDeliverySchedule(OrderDeliveryScheduleRequest request)
        {
            lock (Store.Sync)
            {
                var schedule = request.Id == 0 ? new OrderDeliveryScheduleResponse { Id = Store.NextId(Schedules, x => x.Id) } : Find(request.Id);
                if (request.Id == 0)
                {
                    Schedules.Add(schedule);
                }

                schedule.EntityId = request.EntityId;
                schedule.VendorId = request.VendorId;
                schedule.OrderDay = request.OrderDay;
                schedule.DeliveryDue = request.DeliveryDue;
                schedule.CoverUntil = request.CoverUntil;
            }
        }

        public void DeleteOrderDeliverySchedule(long orderDeliveryScheduleId)
        {
            lock (Store.Sync)
            {
                Schedules.Remove(Find(orderDeliveryScheduleId));
            }
        }

        private static OrderDeliveryScheduleResponse Find(long id)
        {
            return Schedules.FirstOrDefault(x => x.Id == id) ?? throw new MissingResourceException("Order delivery schedule not found.");
        }
    }
}
