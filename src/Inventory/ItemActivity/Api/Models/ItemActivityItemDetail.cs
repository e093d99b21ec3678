/*
 * API model for one transaction row of an item's activity, mapped by property name from
 * ItemActivityItemDetailsResponse. By the time the controller maps it, LineType and PopupMessage
 * already hold translated, placeholder-filled text, while Details still holds the raw
 * pipe-separated Key=Value pairs.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;
using System.Web;
using Swashbuckle.Swagger.Annotations;

namespace Brinofen.Web.UI.Areas.Inventory.ItemActivity.Api.Models
{
    public class ItemActivityItemDetail : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public long ItemId { get; set; }
        public long LineTypeId { get; set; }
        public string LineType { get; set; }
        public string Details { get; set; }
        public decimal Amount { get; set; }
        public decimal AmountIn { get; set; }
        public decimal AmountOut { get; set; }
        public bool ShowAmount { get; set; }
        public DateTime TransactionDate { get; set; }
        public decimal OnHand { get; set; }
        public string PopupMessage { get; set; }
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<ItemActivityItemDetailsResponse, ItemActivityItemDetail>();
        }
    }
}
