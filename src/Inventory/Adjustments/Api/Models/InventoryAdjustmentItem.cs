/*
 * Holds one recorded inventory adjustment line for display: item, unit cost, quantity, value,
 * date, user, reason, source and adjustment type. AutoMapper fills it from the service's
 * adjustment item response by matching property names, and this class registers only that one-way
 * map.
 */
using System;
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Adjustments.Api.Models
{
    public class InventoryAdjustmentItem : IConfigureAutoMapping
    {
        public string Description { get; set; }
        public string ProductCode { get; set; }
        public string Unit { get; set; }
        public decimal UnitCost { get; set; }
        public decimal Qty { get; set; }        
        public decimal ConversionRate { get; set; }        
        public decimal TotalValue { get; set; }
        public DateTime WasteDate { get; set; }    
        public int UserId { get; set; }
        public string UserName { get; set; }
        public string Reason { get; set; }
        public bool IsFinished { get; set; }
        public InventoryAdjustmentSource Source { get; set; }
        public InventoryAdjustmentStockAdjustType StockAdjustType { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<InventoryAdjustmentItemResponse, InventoryAdjustmentItem>();
        }
    }
}
