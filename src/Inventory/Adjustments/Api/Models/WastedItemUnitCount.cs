/*
 * Holds optional wasted quantities per pack level, with null distinct from zero, plus the chosen
 * reason.
 */
using Brinofen.Web.UI.Areas.Core.Api.Models;

namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models
{
	public class WastedItemUnitCount
	{
		public double? Units { get; set; }

		public double? Inners { get; set; }

		public double? Outers { get; set; }

		public double? Alternates { get; set; }

		public DropdownListItem Reason { get; set; }
	}
}
