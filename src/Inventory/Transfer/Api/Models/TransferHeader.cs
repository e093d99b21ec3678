/*
 * Holds one inventory transfer's header fields for the UI and registers AutoMapper maps that fill
 * it from two service response types.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Enums;
using System;

namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models
{
    public class TransferHeader : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public long TransferToEntityId { get; set; }
        public string ToEntityName { get; set; }
        public long TransferFromEntityId { get; set; }
        public string FromEntityName { get; set; }
        public DateTime CreateDate { get; set; }
        public string InitiatedBy { get; set; }
        public float TransferQty { get; set; }
        public string Status { get; set; }
        public TransferDirection Direction { get; set; }
        public long? PartialTransferId { get; set; }
        public bool IsDenied { get; set; }
        /// <summary>
        /// Adds both maps to the configuration passed in, so it must run before a mapper built from
        /// that configuration produces a TransferHeader.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<TransferHeaderResponse, TransferHeader>();
            // AutoMapper pairs members by name, so renaming a property on either side needs an
            // explicit member mapping here.
            config.CreateMap<TransferHeaderWithEntitiesResponse, TransferHeader>();
        }
    }
}
