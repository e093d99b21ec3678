/*
 * Describes a deposit that has already been dispatched, with bag number, manual cash and check
 * amounts, the users involved and the dispatch key. AutoMapper fills it one way from
 * BankingDepositDispatchedResponse by matching names. No reverse map is registered here, so in
 * mapping terms it is only read into.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class BankingDepositDispatched : IConfigureAutoMapping
    {
        public virtual long Id { get; set; }

        public virtual long EntityId { get; set; }

        public virtual DateTime CreateDate { get; set; }

        public virtual string BagNumber { get; set; }

        public virtual decimal ManualCashAmount { get; set; }

        public virtual decimal ManualCheckAmount { get; set; }

        /// <summary>
        /// Stored as given by the response. Nothing here recomputes it from ManualCashAmount plus
        /// ManualCheckAmount, so the three values agree only if the source keeps them in step.
        /// </summary>
        public virtual decimal TotalManualAmount { get; set; }

        public virtual string Comment { get; set; }

        public virtual string WitnessUserName { get; set; }

        public virtual string UserName { get; set; }

        public virtual DateTime TransactionTime { get; set; }

        public virtual DateTime BusinessDay { get; set; }

        public virtual long DispatchId { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<BankingDepositDispatchedResponse, BankingDepositDispatched>();
        }
    }
}
