// Stand-in for the Administration service tier's settings contracts: auto notifications, entity
// commands, configurable list option commands, order delivery schedules and scheduled orders
// (action items).
using System;
using System.Collections.Generic;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    using Brinofen.Administration.Services.Contracts.Responses;

    public interface IAutoNotificationQueryService
    {
        IEnumerable<AutoNotificationResponse> GetAutoNotifications(long entityId);
    }

    public interface IOrderDeliveryScheduleQueryService
    {
        IEnumerable<OrderDeliveryScheduleResponse> GetOrderDeliverySchedulesByEntityId(long entityId);

        /// <summary>The stored schedule; an unknown one is missing.</summary>
        OrderDeliveryScheduleResponse GetOrderDeliveryScheduleById(long orderDeliveryScheduleId);
    }

    public interface IActionItemQueryService
    {
        IEnumerable<ActionItemResponse> GetByEntityId(long entityId);

        /// <summary>The stored action item; an unknown one is missing.</summary>
        ActionItemResponse GetById(long actionItemId);
    }
}

namespace Brinofen.Administration.Services.Contracts.CommandServices
{
    using Brinofen.Administration.Services.Contracts.Requests;

    public interface IAutoNotificationCommandService
    {
        bool SaveAutoNotificationEntityOverride(AutoNotificationEntityOverrideRequest request);
    }

    public interface IEntityCommandService
    {
        void UpdateAutoNotificationLanguagePreference(long entityId, long languageId);

        void UpdateOrderSettings(long entityId, bool canZeroSuggestedQty, byte canEditBuildTo);
    }

    public interface IConfigurableListOptionCommandService
    {
        bool SaveConfigurableListOption(ConfigurableListOptionRequest request, string userName, string firstName, string lastName);

        bool TranslateConfigurableListOptions(IEnumerable<ConfigurableListOptionRequest> requests);
    }

    public interface IOrderDeliveryScheduleCommandService
    {
        void SaveUpdateOrderDeliverySchedule(OrderDeliveryScheduleRequest request);

        void DeleteOrderDeliverySchedule(long orderDeliveryScheduleId);
    }

    public interface IActionItemCommandService
    {
        void Save(SaveActionItemRequest request);

        void DeleteById(long actionItemId);
    }
}

namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class AutoNotificationResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public string Notice { get; set; }
        public string NotifyWho { get; set; }
        public string Contact { get; set; }
        public bool Active { get; set; }
    }

    public class OrderDeliveryScheduleResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public long VendorId { get; set; }
        public short OrderDay { get; set; }
        public DateTime DeliveryDue { get; set; }
        public DateTime CoverUntil { get; set; }
    }

    public class ActionItemResponse
    {
        public long ActionItemID { get; set; }
        public long EntityId { get; set; }
        public long VendorId { get; set; }
        public DateTime OrderDate { get; set; }
        public DateTime DeliveryDate { get; set; }
    }
}

namespace Brinofen.Administration.Services.Contracts.Requests
{
    public class AutoNotificationEntityOverrideRequest
    {
        public long AutoNotificationId { get; set; }
        public long EntityId { get; set; }
        public bool Active { get; set; }
    }

    public class OrderDeliveryScheduleRequest
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public long VendorId { get; set; }
        public short OrderDay { get; set; }
        public DateTime DeliveryDue { get; set; }
        public DateTime CoverUntil { get; set; }
    }

    public class SaveActionItemRequest
    {
        public long ActionItemId { get; set; }
        public long EntityId { get; set; }
        public long? VendorId { get; set; }
        public DateTime ActionItemDate { get; set; }
        public DateTime DeliveryDate { get; set; }
    }
}
