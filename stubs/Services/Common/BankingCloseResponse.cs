// Stand-in for the Financial service tier's banking close response.
using System;

namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class BankingCloseResponse
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime BankingDate { get; set; }
        public DateTime? TransactionDate { get; set; }
        public int? PeriodNo { get; set; }
        public string FiscalYear { get; set; }
        public double? RegisterSales { get; set; }
        public double? Voids { get; set; }
        public double? PromoFree { get; set; }
        public double? Discounts { get; set; }
        public double? NetSalesWithTax { get; set; }
        public double? NetSales { get; set; }
        public double? Tax { get; set; }
        public decimal NetTax { get; set; }
        public double? Eftpos { get; set; }
        public double? DepositAM { get; set; }
        public double? DepositPM { get; set; }
        public double? Withhold { get; set; }
        public double? Rebank { get; set; }
        public double? CashVariance { get; set; }
        public int? TotalTransactions { get; set; }
        public bool Authorised { get; set; }
        public string AuthorisedByUsername { get; set; }
        public double? DepositPMActual { get; set; }
        public decimal? CashDrops { get; set; }
        public decimal? PettyCash { get; set; }
        public decimal? SpecialDeposits { get; set; }
        public string Comments { get; set; }
        public decimal? Vouchers { get; set; }
        public decimal? Cheques { get; set; }
        public decimal? Catering { get; set; }
        public decimal? CashOut { get; set; }
        public decimal? VoucherCheques { get; set; }
        public decimal? RegisterFloatMovement { get; set; }
        public decimal? SafeFloatMovement { get; set; }
        public decimal? ChangeReceive { get; set; }
        public decimal? OpeningRegisterFloatVariance { get; set; }
        public decimal? ClosingRegisterFloatVariance { get; set; }
        public decimal? SafeFloatVariance { get; set; }
        public decimal? BankingVariance { get; set; }
        public decimal? CashupDeposit { get; set; }
        public decimal? CashupPreviousDeposit { get; set; }
        public decimal? LoyaltyCard { get; set; }
        public decimal? NonSales { get; set; }
        public decimal? PaidIn { get; set; }
        public decimal? GiftCertificateSold { get; set; }
        public decimal? GiftCertificateRedeemed { get; set; }
        public decimal? CharityDonation { get; set; }
        public decimal? CouponOverShort { get; set; }
        public double? VoidTax { get; set; }
    }
}
