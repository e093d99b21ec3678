/*
 * Records one change to a customer's on-account balance: the amount applied, the balances before
 * and after, a timestamp, comments and an integer reason code. It maps both ways with the event
 * response and request contracts.
 */
using System;
using AutoMapper;
using Brinofen.Services.Shared;

using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class CustomerOnAccountBalanceEvent: IConfigureAutoMapping
    {
        public virtual Decimal AppliedAmount { get; set; }
        public virtual DateTime EventTimestamp { get; set; }
        public virtual String Comments { get; set; }
        public virtual Decimal PreviousCustomerBalance { get; set; }
        /// <summary>
        /// Stored as given; this class does not derive it from PreviousCustomerBalance and
        /// AppliedAmount.
        /// </summary>
        public virtual Decimal NewCustomerBalance { get; set; }
        public virtual long CustomerId { get; set; }
        public virtual int CreditAdjustmentReason { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<CustomerOnAccountBalanceEventResponse, CustomerOnAccountBalanceEvent>();
            config.CreateMap<CustomerOnAccountBalanceEvent, CustomerOnAccountBalanceEventResponse>();

            // Request <--> Model
            config.CreateMap<CustomerOnAccountBalanceEvent, CustomerOnAccountBalanceEventRequest>();
            config.CreateMap<CustomerOnAccountBalanceEventRequest, CustomerOnAccountBalanceEvent>();
        }
    }
}
