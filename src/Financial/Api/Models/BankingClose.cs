/*
 * Holds one banking close record for an entity and banking date: sales totals, tax, deposits,
 * floats, variances and authorisation state. AutoMapper moves data between it and the service
 * contracts. A response maps into the model and back, while the model maps only one way into a
 * request. Maps match properties by name, so renaming a property on one side only leaves that
 * member unmapped.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;

using Brinofen.Services.Shared;
using System;
using Brinofen.Financial.Services.Contracts.Requests;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class BankingClose : IConfigureAutoMapping
    {
        public virtual long Id { get; set; }
        public virtual long EntityId { get; set; }
        public virtual DateTime BankingDate { get; set; }
        public virtual DateTime? TransactionDate { get; set; }
        public virtual int? PeriodNo { get; set; }
        public virtual string FiscalYear { get; set; }
        /// <summary>
        /// The sales amounts near the top are double? while the later cash amounts are decimal?. C#
        /// has no implicit conversion between double and decimal, so any arithmetic across the two
        /// groups needs an explicit cast.
        /// </summary>
        public virtual double? RegisterSales { get; set; }
        public virtual double? Voids { get; set; }
        public virtual double? PromoFree { get; set; }
        public virtual double? Discounts { get; set; }
        public virtual double? NetSalesWithTax { get; set; }
        public virtual double? NetSales { get; set; }
        public virtual double? Tax { get; set; }
        /// <summary>
        /// Non-nullable unlike its neighbours, so a new instance holds 0 here rather than null;
        /// ThirdPartyTax behaves the same.
        /// </summary>
        public virtual decimal NetTax { get; set; }
        public virtual double? Eftpos { get; set; }
        public virtual double? DepositAM { get; set; }
        public virtual double? DepositPM { get; set; }
        public virtual double? Withhold { get; set; }
        public virtual double? Rebank { get; set; }
        public virtual double? CashVariance { get; set; }
        public virtual int? TotalTransactions { get; set; }  
        /// <summary>
        /// Plain bool, so false on a new instance; the authoriser's username is held in a separate
        /// string.
        /// </summary>
        public virtual bool Authorised { get; set; }
        public virtual string AuthorisedByUsername { get; set; }       
        public virtual double? DepositPMActual { get; set; }
        public virtual decimal? CashDrops { get; set; }
        public virtual decimal? PettyCash { get; set; }
        public virtual decimal? SpecialDeposits { get; set; }
        public virtual string Comments { get; set; }
        public virtual decimal? Vouchers { get; set; }
        public virtual decimal? Cheques { get; set; }
        public virtual decimal? Catering { get; set; }
        public virtual decimal? CashOut { get; set; }
        public virtual decimal? VoucherCheques { get; set; }
        public virtual decimal? RegisterFloatMovement { get; set; }
        public virtual decimal? SafeFloatMovement { get; set; }
        public virtual decimal? ChangeReceive { get; set; }
        public virtual decimal? OpeningRegisterFloatVariance { get; set; }
        public virtual decimal? ClosingRegisterFloatVariance { get; set; }
        public virtual decimal? SafeFloatVariance { get; set; }
        public virtual decimal? BankingVariance { get; set; }
        public virtual decimal? CashupDeposit { get; set; }
        public virtual decimal? CashupPreviousDeposit { get; set; }
        public virtual decimal? LoyaltyCard { get; set; }
        public virtual decimal? NonSales { get; set; }
        public virtual decimal? PaidIn { get; set; }
        public virtual decimal? GiftCertificateSold { get; set; }
        public virtual decimal? GiftCertificateRedeemed { get; set; }
        public virtual decimal? CharityDonation { get; set; }
        public virtual decimal? CouponOverShort { get; set; }
        public virtual double? VoidTax { get; set; }
        /// <summary>
        /// Carried as data only; no member of this class reads it.
        /// </summary>
        public virtual bool CalculateNetSalesPlusTax { get; set; }
        public virtual decimal ThirdPartyTax { get; set; }
        /// <summary>
        /// Provides a way to configure the auto mapping between this model and other data transfer objects
        /// </summary>
        /// <param name="config">the configuration to use</param>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<BankingCloseResponse, BankingClose>();
            // This reverse map lets a model be turned back into a response shape; requests get
            // only the model-to-request direction below.
            config.CreateMap<BankingClose, BankingCloseResponse>();

            // RequestDTO <--> Model
            config.CreateMap<BankingClose, BankingCloseRequest>();
        }
    }
}
