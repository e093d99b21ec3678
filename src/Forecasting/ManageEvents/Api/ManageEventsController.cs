/*
 * Declares an empty Web API controller that defines no actions of its own.
 */
using System.Web.Http;


namespace Brinofen.Web.UI.Areas.Forecasting.ManageEvents.Api {
	public class ManageEventsController : ApiController {
	}
}
