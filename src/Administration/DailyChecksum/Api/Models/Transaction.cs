/*
 * Describes one row of the daily checksum comparison, with transaction id and total amount given
 * separately for the Inform side and the QUAREBEX side. It is mapped by matching name from
 * ReplayTransactionResponse.
 */
using System;
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.DailyChecksum.Api.Models
{
    public class Transaction : IConfigureAutoMapping
    {
        public string StoreNumber { get; set; }
        public DateTime Date { get; set; }
        /// <summary>
        /// The ids and amounts are nullable, so either side of a row can be missing.
        /// </summary>
        public long? TransactionIdInform { get; set; }
        public long? TransactionIdQUAREBEX { get; set; }
        public decimal? TotalAmountInform { get; set; }
        public decimal? TotalAmountQUAREBEX { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config) =>
            config.CreateMap<ReplayTransactionResponse, Transaction>();
    }
}
