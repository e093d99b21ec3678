/*
 * API model for ACH detail rows. It maps from the service response and back to the request, with
 * AutoMapper matching properties by name. A property renamed here without the same change on the
 * contract types can therefore drop out of the map.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class AchDetail : IConfigureAutoMapping
    {
        public decimal Amount { get; set; }
        public string VendorDescription { get; set; }
        public bool EditMode { get; set; }
        public long Id { get; set; }
        public long BankingId { get; set; }
        public decimal? originalAmount { get; set; }
        public string OriginalDescription { get; set; }
        public long? OriginalId { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<AchDetailResponse, AchDetail>();

            config.CreateMap<AchDetail, AchDetailRequest>();
        }
    }
}
