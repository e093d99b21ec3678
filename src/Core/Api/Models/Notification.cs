/*
 * Holds one notification's id, link, title and dismissible flag as plain settable properties.
 */
using System.Web;

namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    public class Notification
    {
        public long Id { get; set; }
        public string Url { get; set; }
        public string Title { get; set; }
        public bool Dismissible { get; set; }
    }
}
