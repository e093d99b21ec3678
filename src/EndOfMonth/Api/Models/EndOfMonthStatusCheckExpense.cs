/*
 * Represents one expense line on an end-of-month status check, linked to it by
 * EndOfMonthStatusCheckId, with a general ledger account code, amount, comments and an optional
 * target store. It maps both ways with the response type by member name, so it can be read and
 * saved back.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthStatusCheckExpense : IConfigureAutoMapping
    {        
        public long Id { get; set; }
        public long EndOfMonthStatusCheckId { get; set; }        
        public string ExpenseCategoryGLAccountCode { get; set; }
        public string Comments { get; set; }
        public decimal Amount { get; set; }
        /// <summary>
        /// Nullable, so an expense can carry no target store.
        /// </summary>
        public long? TransferToStoreEntityId { get; set; }        

        /// <summary>
        /// These display texts and ApiAttributes are copied only when the response type has members
        /// with the same names.
        /// </summary>
        public string CategoryDisplay { get; set; }
        public string TransferToStoreDisplay { get; set; }

        public EndOfMonthApiAttributes ApiAttributes { get; set; }

        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            config.CreateMap<EndOfMonthStatusCheckExpenseResponse, EndOfMonthStatusCheckExpense>();
            config.CreateMap<EndOfMonthStatusCheckExpense, EndOfMonthStatusCheckExpenseResponse>();
        }
    }
}
