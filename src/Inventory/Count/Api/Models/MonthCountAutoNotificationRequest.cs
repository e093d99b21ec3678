/*
 * Plain data holder for a month-count auto notification, carrying a user's id and names, a date, a
 * period and a preformatted message date.
 */
using System;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    public class MonthCountAutoNotificationRequest
    {
        public long UserId { get; set; }
        public string UserName { get; set; }
        public DateTime Date { get; set; }
        public string Period { get; set; }
        public string MessageDate { get; set; }
        public string UserFirstAndLastName { get; set; }
    }
}
