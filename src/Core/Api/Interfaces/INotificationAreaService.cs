/*
 * Pairs a string identifier with the sequence of notification areas it supplies.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Interfaces
{
    using System.Collections.Generic;

    using Brinofen.Web.UI.Areas.Core.Api.Models;
    
    public interface INotificationAreaService
    {
        string Identifier();
        IEnumerable<NotificationArea> GetNotificationAreas();
    }
}
