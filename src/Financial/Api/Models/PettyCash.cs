/*
 * Represents one petty cash transaction with its type, amount, GL account, clerk, shift and
 * supplier. It is filled from TransactionPettyCashResponse and sent on as a
 * PettyCashWithReimburseRequest, both by name matching. The type appears twice, as the number
 * PettyCashTypeId and as the text PettyCashType, and each travels separately with nothing here
 * linking them.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class PettyCash : IConfigureAutoMapping
    {
        public long Id { get; set; }

        public DateTime BusinessDay { get; set; }

        public int PettyCashTypeId { get; set; }

        public string PettyCashType { get; set; }

        /// <summary>
        /// Shares its name and type with CashDeposit's key, so both carry the same kind of
        /// identifier through mapping.
        /// </summary>
        public long TransactionCashDepositId { get; set; }

        public DateTime TransactionDate { get; set; }

        public decimal TotalAmount { get; set; }

        public string Comments { get; set; }

        public string GlAccountNumber { get; set; }

        public string GlAccountName { get; set; }

        public int ClerkId { get; set; }

        public string ClerkIdName { get; set; }

        public long ShiftNumber { get; set; }

        public string Supplier { get; set; }

        public bool IsDeliveryTip { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<TransactionPettyCashResponse, PettyCash>();
            config.CreateMap<PettyCash, PettyCashWithReimburseRequest>();
        }
    }
}
