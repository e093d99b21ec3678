namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    /// <summary>
    /// A titled group of notifications, placed by its sort order.
    /// </summary>
    public class NotificationArea
    {
        public string Name { get; set; }

        public Notification[] Notifications { get; set; }

        public int SortOrder { get; set; }
    }
}
