namespace Brinofen.Web.UI
{
    using System;
    using System.Globalization;

    using Microsoft.AspNet.SignalR;

    /// <summary>
    /// Tells the browsers of a store's group what changed, so their pages refresh.
    /// </summary>
    public class ApplicationHub : Hub
    {
        public static void RefreshNotifications(long entityId)
        {
            Group(entityId).refreshNotifications();
        }

        /// <summary>
        /// Every browser of the store but the one that made the change.
        /// </summary>
        public static void ChangeFundAuthorized(long entityId, string connectionId, DateTime date, Enum changeFundType)
        {
            Group(entityId, connectionId).changeFundAuthorized(date, changeFundType.ToString());
        }

        public static void CountSettingsChanged(long entityId)
        {
            Group(entityId).countSettingsChanged();
        }

        private static dynamic Group(long entityId, params string[] excludeConnectionIds)
        {
            return GlobalHost.ConnectionManager.GetHubContext<ApplicationHub>().Clients
                .Group(entityId.ToString(CultureInfo.InvariantCulture), excludeConnectionIds);
        }
    }
}
