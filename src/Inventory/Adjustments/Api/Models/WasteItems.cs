/*
 * Carries wasted-count lists for inventory items and sales items and registers AutoMapper maps
 * between this model and WasteableItemsResponse.
 */
using System.Collections.Generic;
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models {
	public class WasteItems : IConfigureAutoMapping {
		public IEnumerable<WastedItemCount> InventoryItems { get; set; }

		public IEnumerable<WastedItemCount> SalesItems { get; set; }

		#region Implementation of IConfigureAutoMapping

		/// <summary>
		/// Registers maps in both directions, each naming SalesItems and InventoryItems explicitly,
		/// so either type converts into the other once this has run against the configuration.
		/// </summary>
		public static void ConfigureAutoMapping( IMapperConfigurationExpression config ) {
			config.CreateMap<WasteItems, WasteableItemsResponse>().ForMember( x => x.SalesItems,
				opt => opt.MapFrom( src => src.SalesItems ) ).ForMember( x => x.InventoryItems,
				opt => opt.MapFrom( src => src.InventoryItems ) );

			config.CreateMap<WasteableItemsResponse, WasteItems>().ForMember( x => x.SalesItems,
				opt => opt.MapFrom( src => src.SalesItems ) ).ForMember( x => x.InventoryItems,
				opt => opt.MapFrom( src => src.InventoryItems ) );
		}

		#endregion
	}
}
