/*
 * Holds an auto-notification row for the settings API, filled from the administration service's
 * response type through AutoMapper. It adds a display field that joins the recipient kind and the
 * contact.
 */
using Brinofen.Administration.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models {
    public class AutoNotifications : Brinofen.Services.Shared.IConfigureAutoMapping {
        public long Id { get; set; }

        public long EntityId { get; set; }

        public string Notice { get; set; }

        public string NotifyWho { get; set; }

        public string Contact { get; set; }

        public bool Active { get; set; }

        /// <summary>
        /// Read-only and computed on each read. "Manager" and "desk" give "Manager: desk". A null
        /// part renders as empty text.
        /// </summary>
        public string SendTo => $"{NotifyWho}: {Contact}";

        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config) {
            config.CreateMap<AutoNotificationResponse, AutoNotifications>();
        }
    }
}
