/*
 * Carries one store's allocation row for a vendor item to the item allocation screens. It is
 * filled by AutoMapper from the inventory service's AllocationAdminResponse through the map
 * registered in ConfigureAutoMapping.
 */
using System;
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.ItemAllocation.Api.Models
{
    public class VendorEntityItemAllocation : IConfigureAutoMapping
    {
        public long AllocationId { get; set; }
        public long AllocationDetailId { get; set; }
        public long EntityId { get; set; }
        public string StoreNumber { get; set; }
        public string VendorItemCode { get; set; }
        public string VendorItemDescription { get; set; }
        public int AllocationQuantity { get; set; }
        public int RemainingAllocationQuantity { get; set; }
        /// <summary>
        /// Both counts are nullable, so they may arrive as null rather than 0 when absent.
        /// </summary>
        public int? OnOrderQuantity { get; set; }
        public int? StoresWithIdenticalAllocationCount { get; set; }
        public int Frequency { get; set; }
        public DateTime PeriodStartDate { get; set; }
        public DateTime PeriodEndDate { get; set; }
        public DateTime AllocationStartDate { get; set; }
        public DateTime AllocationEndDate { get; set; }
        public string LastEditedBy { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // AutoMapper fills members by matching names, so renaming a property here without the
            // same change in AllocationAdminResponse stops that property being filled.
            config.CreateMap<AllocationAdminResponse, VendorEntityItemAllocation>();
        }
    }
}
