/*
 * Holds one inventory count header mapped from InventoryCountHeaderResponse and adds a display
 * string for its reference number.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    /// <summary>
    /// Inventory Count Header DTO. 
    /// </summary>
    public class InventoryCountHeader : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime ApplyDate { get; set; }
        public DateTime ApplicablePeriod { get; set; }
        public long StockCountTypeId { get; set; }
        public string StockCountType { get; set; }
        public string ClerkName { get; set; }
        public long ClerkId { get; set; }
        public decimal TotalAppliedValue { get; set; }
        public long? ReferenceNumber { get; set; }
        public string StockCountTypeName { get; set; }
        public string CountOrderStatus { get; set; }

        public string StrReferenceNumber
        {
            // The status text wins over the number. "DELETE" gives "Deleted Order" and "DRAFT"
            // gives "Draft Order" even when ReferenceNumber is set. Otherwise 1234 gives "1234"
            // and null gives an empty string. Matching is exact, so "draft" falls through to the
            // number.
            get
            {
                if (CountOrderStatus == "DELETE") { return "Deleted Order"; }
                if (CountOrderStatus == "DRAFT") { return "Draft Order"; }

                return (ReferenceNumber.HasValue) ? ReferenceNumber.Value.ToString() : string.Empty;
            }
        }
        #region Implementation of IConfigureAutoMapping
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<InventoryCountHeaderResponse, InventoryCountHeader>();
        }
        #endregion
    }
}
