/*
 * Holds one deposit record: the amount, envelope and bag numbers, manager, date and a separate ACH
 * amount. Only a response-to-model map is registered, so it is filled from responses and not
 * mapped back.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;

using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class DepositInfo : IConfigureAutoMapping
    {
        public decimal AmountDeposit { get; set; }
        public string BEDEnvelopeNumber { get; set; }
        public string Manager { get; set; }
        public DateTime TransactionDate { get; set; }
        public string BagNo { get; set; }
        public decimal AchAmount { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<DepositInfoResponse, DepositInfo>();
        }
    }
}
