/*
 * Carries one entity item's maintenance settings to the item maintenance screen and back in update
 * posts. Its AutoMapper map from EntityItemMaintenanceResponse copies same-named members and picks
 * the unit shown to the user. The map also multiplies percentage safety stock by 100 for display,
 * and ItemMaintenanceController divides it by 100 again when saving.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Areas.Inventory.Order.Api.Models;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Administration.ItemMaintenance.Api.Models
{
    public class EntityItemForMaintenance : IConfigureAutoMapping
    {
        public long ItemId { get; set; }
        public long EntityId { get; set; }
        public string Description { get; set; }
        public decimal InventoryUnitCost { get; set; }
        public bool InventoryUnitCostCalculated { get; set; }
        public string ReportingUom { get; set; }
        public string Unit1 { get; set; }
        public string DisplayUom { get; set; }
        public decimal OnHand { get; set; }
        public string ItemType { get; set; }
        public long ClassificationId { get; set; }
        public string Classification { get; set; }
        public bool IsSuggestedItem { get; set; }
        public bool IsSuggestedItemByHeadOffice { get; set; }
        public bool IsMaintenanceFavorite { get; set; }
        public bool IsMultiOrder { get; set; }
        /// <summary>
        /// Holds one entry per vendor for a multi-order item. The ratio post reads
        /// VendorEntityItemId and OrderRatio from each entry.
        /// </summary>
        public IEnumerable<VendorEntityItem> MultiOrderRatios { get; set; }
        public double BuildTo { get; set; }
        public double UPTQty { get; set; }
        public bool UPTAutoCalc { get; set; }
        public string InventoryUnit { get; set; }
        public double SafetyStockNumber { get; set; }
        /// <summary>
        /// Compared with the integer value of SafetyStockNumberConfigurationEnum.Percentage to
        /// decide whether SafetyStockNumber is a percentage.
        /// </summary>
        public int SafetyStockUnit { get; set; }
        public bool SafetyStockAutoCalc { get; set; }
        public int DefaultOrderQuantity { get; set; }
        public DisplayBuildToConfigurationEnum DisplayBuildToEnum { get; set; }
        public byte ProcessingTime { get; set; }

        public bool IsProcessingTimeFromHO { get; set; }

        public byte DefaultProcessingTime { get; set; }

        public bool UseProcessingTime { get; set; }

        public bool UseProcessingTimeFromHO { get; set; }

        public virtual double? MinOrderQty { get; set; }
        public virtual double? MaxOrderQty { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<EntityItemMaintenanceResponse, EntityItemForMaintenance>()
                .ForMember(x => x.DisplayUom, y => y.MapFrom(z => z.ReportingUom == string.Empty ?
                                                                    (z.Unit1 == string.Empty ? z.InventoryUnit : z.Unit1) : z.ReportingUom))
                .ForMember(x => x.SafetyStockNumber, y => y.MapFrom(z => z.SafetyStockUnit == (int)SafetyStockNumberConfigurationEnum.Percentage ? z.SafetyStockNumber * 100 : z.SafetyStockNumber));
        }
    }
}
