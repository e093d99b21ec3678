using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models
{
	/// <summary>
	/// One item of a waste or sample list: the item with its units, and the count entered for it
	/// with its reason.
	/// </summary>
	public class WastedItemCount : IConfigureAutoMapping
	{
		public long Id { get; set; }

		public string ItemCode { get; set; }

		public string Description { get; set; }

		public bool IsRaw { get; set; }

		public string UnitUom { get; set; }

		public string InnerUom { get; set; }

		public string OuterUom { get; set; }

		public string AlternateUom { get; set; }

		/// <summary>
		/// Units in one inner, one outer and one alternate unit.
		/// </summary>
		public decimal InnerConversion { get; set; }

		public decimal OuterConversion { get; set; }

		public decimal AlternateConversion { get; set; }

		public WastedItemUnitCount Count { get; set; }

		public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
		{
			config.CreateMap<WasteableItemResponse, WastedItemCount>().ReverseMap();

			// Every level counted is turned into units; the reason's text goes with them.
			config.CreateMap<WastedItemCount, AdjustedItemRequest>()
				.ForMember(x => x.TotalUnits, opt => opt.MapFrom(y => TotalUnits(y)))
				.ForMember(x => x.Reason, opt => opt.MapFrom(y => y.Count.Reason.Text));
		}

		private static decimal TotalUnits(WastedItemCount item)
		{
			var count = item.Count ?? new WastedItemUnitCount();
			return (decimal)(count.Units ?? 0)
				+ (decimal)(count.Inners ?? 0) * item.InnerConversion
				+ (decimal)(count.Outers ?? 0) * item.OuterConversion
				+ (decimal)(count.Alternates ?? 0) * item.AlternateConversion;
		}
	}
}
