/*
 * Holds one utility account whose amount is above its threshold: the account number, GL account
 * token id, name, amount, a message for the UI and whether accrual is allowed. It maps one way
 * from the response type and serves as the element type of
 * EndOfMonthStatusCheckUtilityApiResponse's array.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Swashbuckle.Swagger.Annotations;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class UtilityThresholdWarningApiResponse : IConfigureAutoMapping
    {
        public long accountNumber { get; set; }
        public long glAccountTokenId { get; set; }
        public string name { get; set; }
        public decimal amount { get; set; }
        public string uiMessage { get; set; }
        public bool allowAccrual { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<EndOfMonthCFAUtilityThresholdWarningResponse, UtilityThresholdWarningApiResponse>();
        }
    }
}
