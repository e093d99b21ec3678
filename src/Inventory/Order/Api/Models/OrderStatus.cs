/*
 * Holds order lifecycle, vendor transmission and suggested-value states; the Description
 * attributes give readable labels that can be read through System.ComponentModel.
 */
using System.ComponentModel;
using System.Web;

namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Where an order stands, by the numbers the service tier stores.
    /// </summary>
    public enum OrderStatus
    {
        Open = 0,
        Placed = 1,
        CompletedPendingShipment = 2,
        Shipped = 3,
        Received = 4,
        AutoReceived = 5,
        Cancelled = 6
    }

    /// <summary>
    /// Shares names such as Open, Placed and Cancelled with OrderStatus, but not all numbers:
    /// Cancelled is 6 there and 8 here, so a numeric cast between them would mismatch states.
    /// </summary>
    public enum OrderTransmissionStatus
    {
        [Description("Open")]
        Open = 0,
        [Description("Placed")]
        Placed = 1,
        [Description("Sent To Vendor")]
        SentToVendor = 2,
        [Description("Failed Sending To Vendor")]
        FailedSendingToVendor = 3,
        [Description("Received By Vendor")]
        ReceivedByVendor = 4,
        [Description("Dispatched")]
        Dispatched = 5,
        [Description("Received By Restaurant")]
        ReceivedByRestaurant = 6,
        [Description("Rejected By Vendor")]
        RejectedByVendor = 7,
        [Description("Cancelled")]
        Cancelled = 8
    }

    /// <summary>
    /// Zero, the default for an unset value, means usage ordering; the rest track what happened to
    /// suggested values.
    /// </summary>
    public enum SuggestedStatus
    {
        [Description("Usage Ordering")]
        UsageOrdering = 0,

        [Description("Suggested Values Used")]
        SuggestedValuesUsed = 1,

        [Description("Suggested Values Auto Cleared")]
        SuggestedValuesAutoCleared = 2,

        [Description("Suggested Values Manually Cleared")]
        SuggestedValuesManuallyCleared = 3
    }
}
