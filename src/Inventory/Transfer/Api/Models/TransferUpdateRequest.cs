/*
 * Wraps a transfer with an approval flag, a partial-decline flag and a reason; AutoMapper fills it
 * from a TransferResponse by matching property names, through the map registered in
 * ConfigureAutoMapping.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models
{
    public class TransferUpdateRequest : IConfigureAutoMapping
    {
        public Transfer Transfer { get; set; }
        public bool IsApproved { get; set; }
        public bool IsTransferPartiallyDeclined { get; set; }
        public string Reason { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<TransferResponse, TransferUpdateRequest>();
        }
    }
}
