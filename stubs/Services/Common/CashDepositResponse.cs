// Stand-in for the Financial service tier's cash deposit response.
using System;
using System.Collections.Generic;

namespace Brinofen.Financial.Services.Contracts.Responses
{
    public class CashDepositResponse
    {
        public long TransactionCashDepositID { get; set; }
        public long EntityId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public DateTime BusinessDay { get; set; }
        public string Cashier { get; set; }
        public decimal Variance { get; set; }
        public DateTime CloseDate { get; set; }
        public int Authorized { get; set; }
        public string Type { get; set; }
        public long OperatorId { get; set; }
        public string OperatorName { get; set; }
        public string RegisterName { get; set; }
        public bool StatusVerificationAuthorised { get; set; }
        public long ShiftNumber { get; set; }
        public long RegisterCountRefID { get; set; }
        public decimal RegisterSales { get; set; }
        public string ExplainVariance { get; set; }
        public decimal CashDepositAmount { get; set; }
        public decimal CheckDepositAmount { get; set; }
        public decimal ExpectedDepositAmount { get; set; }
        public decimal SkimsAmount { get; set; }
        public decimal CashFloat2Amount { get; set; }
        public int RegisterNumber { get; set; }
        public float? NetSales { get; set; }
        public decimal CashOver { get; set; }
        public decimal DepositAmount { get; set; }
        public decimal CouponCount { get; set; }
        public IEnumerable<FinancialLinkedGroupResponse> FinancialGroupIdList { get; set; }
    }
}
