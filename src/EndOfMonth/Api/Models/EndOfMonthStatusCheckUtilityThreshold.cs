/*
 * Records how one utility over its threshold was handled: an external identifier, a reason,
 * whether accrual is allowed, an optional accrual amount and a reason for no payment. It maps both
 * ways with the response type by member name, so entries can be read and saved back.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthStatusCheckUtilityThreshold : IConfigureAutoMapping
    {        
        public long Id { get; set; }
        public long ExternalIdentifier { get; set; }
        public string Reason { get; set; }
        public bool AllowAccrual { get; set; }
        /// <summary>
        /// Nullable, so an entry can exist without an accrual amount.
        /// </summary>
        public decimal? AccrualAmount { get; set; }
        public string NoPaymentReason { get; set; }

        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            config.CreateMap<EndOfMonthStatusCheckUtilityThresholdResponse, EndOfMonthStatusCheckUtilityThreshold>();
            config.CreateMap<EndOfMonthStatusCheckUtilityThreshold, EndOfMonthStatusCheckUtilityThresholdResponse>();
        }
    }
}
