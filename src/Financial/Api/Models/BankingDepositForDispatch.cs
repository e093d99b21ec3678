/*
 * Models a deposit waiting to be dispatched, plus a small holder for a banking date.
 * BankingDepositForDispatch is mapped in both directions: a BankingDepositForDispatchResponse
 * fills it, and the edited object is mapped into a BankingDepositForDispatchRequest. Because both
 * legs match by name, renaming a property here stops that value flowing in either direction unless
 * both contract types change with it.
 */
using AutoMapper;

using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class BankingDepositForDispatch : IConfigureAutoMapping
    {
        public virtual long Id { get; set; }

        public virtual long EntityId { get; set; }

        public virtual DateTime CreateDate { get; set; }

        public virtual string BagNumber { get; set; }

        public virtual decimal DepositAmount { get; set; }

        public virtual decimal AutoBillAmount { get; set; }

        public virtual decimal ManualCashAmount { get; set; }

        /// <summary>
        /// Each manual amount carries two flags, a ...Dispatched one and an Is...Checked one. Both
        /// travel through both maps on their own, and nothing in this class keeps them consistent.
        /// </summary>
        public virtual bool ManualCashAmountDispatched { get; set; }

        public virtual decimal ManualCheckAmount { get; set; }

        public virtual bool ManualCheckAmountDispatched { get; set; }

        /// <summary>
        /// A stored value, not a sum, so this class does not hold it equal to cash plus check.
        /// </summary>
        public virtual decimal TotalManualAmount { get; set; }

        public virtual bool IsManualCashAmountDispatchedChecked { get; set; }

        public virtual bool IsManualCheckAmountDispatchedChecked { get; set; }

        public virtual DateTime BusinessDay { get; set; }

        public virtual DateTime TransactionTime { get; set; }

        public virtual string UserName { get; set; }

        public virtual string Comment { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<BankingDepositForDispatchResponse, BankingDepositForDispatch>();
            config.CreateMap<BankingDepositForDispatch, BankingDepositForDispatchRequest>();
        }
    }

    /// <summary>
    /// Carries the banking date as text rather than a DateTime. Unlike the other types here, it
    /// registers no AutoMapper map.
    /// </summary>
    public class BankingDateResponse
    {
        public string BankingDate { get; set; }
    }
}
