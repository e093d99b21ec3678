/*
 * Represents one cashier deposit record with its register, shift, operator, variance and deposit
 * totals, plus the financial groups linked to it. A CashDepositResponse fills it and a
 * CashDepositRequest is built from it. The identifier is named differently on each leg, so both
 * maps bind it explicitly, while every other property relies on AutoMapper matching by name.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class CashDeposit : IConfigureAutoMapping
    {
        public long TransactionCashDepositId { get; set; }

        public long EntityId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public DateTime BusinessDay { get; set; }

        public string Cashier { get; set; }

        public decimal Variance { get; set; }

        public DateTime CloseDate { get; set; }

        public virtual int Authorized { get; set; }

        public virtual string Type { get; set; }

        public virtual long OperatorId { get; set; }

        public virtual string OperatorName { get; set; }

        public virtual string RegisterName { get; set; }

        public virtual bool StatusVerificationAuthorised { get; set; }

        public virtual long ShiftNumber { get; set; }

        public virtual long RegisterCountRefID { get; set; }

        public virtual decimal RegisterSales { get; set; }

        public virtual string ExplainVariance { get; set; }

        public virtual decimal CashDepositAmount { get; set; }

        public virtual decimal CheckDepositAmount { get; set; }

        public virtual decimal ExpectedDepositAmount { get; set; }

        public virtual decimal SkimsAmount { get; set; }

        public virtual decimal CashFloat2Amount { get; set; }

        public virtual int RegisterNumber { get; set; }

        /// <summary>
        /// Nullable single-precision, unlike the decimal money fields around it, so a missing value
        /// stays null and arithmetic can show binary rounding.
        /// </summary>
        public virtual float? NetSales { get; set; }

        public virtual decimal CashOver { get; set; }

        public virtual decimal DepositAmount { get; set; }

        public virtual decimal CouponCount { get; set; }

        #region Financial Group
        /// <summary>
        /// Each element is converted with the maps FinancialLinkedGroup registers, whenever the
        /// contract type on the other side holds a same-named collection.
        /// </summary>
        public virtual IEnumerable<FinancialLinkedGroup> FinancialGroupIdList { get; set; }
        #endregion

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // The response spells the key TransactionCashDepositID. This ForMember binds it to
            // TransactionCashDepositId explicitly instead of leaving the match to naming
            // conventions.
            config.CreateMap<CashDepositResponse, CashDeposit>().ForMember(x => x.TransactionCashDepositId, y => y.MapFrom(x => x.TransactionCashDepositID));
            // The request names its key Id, which this class lacks. This line is what supplies it;
            // without it, Id would be left unmapped.
            config.CreateMap<CashDeposit, CashDepositRequest>().ForMember(x => x.Id, y => y.MapFrom(x => x.TransactionCashDepositId));
        }
    }
}
