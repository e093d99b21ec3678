/*
 * Holds a change fund count for an entity and business day: counted registers and other funds, the
 * previous closing balance, received and deposited money, the expected balance, the variance and
 * custom buckets. It is read from TransactionCashCountResponse and written to
 * TransactionCashCountRequest, and it is also nested inside ChangeFundCount. Every figure is
 * stored as given; nothing here derives TotalCount, ExpectedBalance or Variance, so their
 * agreement depends on whatever fills them.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class TransactionCashCount : IConfigureAutoMapping
    {
        public virtual long EntityId { get; set; }

        public virtual DateTime BusinessDay { get; set; }

        public virtual decimal Registers { get; set; }

        public virtual decimal OtherChangeFund { get; set; }

        public virtual decimal TotalCount { get; set; }

        public virtual decimal PreviousDayClosingBalance { get; set; }

        public virtual decimal Received { get; set; }

        public virtual decimal Deposited { get; set; }

        public virtual decimal ExpectedBalance { get; set; }

        public virtual decimal Variance { get; set; }

        /// <summary>
        /// The custom buckets run from Custom2 to Custom8. There is no Custom1 property, so a
        /// source member of that name would find no target here.
        /// </summary>
        public virtual decimal Custom2 { get; set; }

        public virtual decimal Custom3 { get; set; }

        public virtual decimal Custom4 { get; set; }

        public virtual decimal Custom5 { get; set; }

        public virtual decimal Custom6 { get; set; }

        public virtual decimal Custom7 { get; set; }

        public virtual decimal Custom8 { get; set; }

        public virtual decimal ExcludeTotalCustom { get; set; }

        public virtual long UserId { get; set; }

        public virtual string ClerkName { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<TransactionCashCountResponse, TransactionCashCount>();
            config.CreateMap<TransactionCashCount, TransactionCashCountRequest>();
        }
    }
}
