/*
 * Holds one unpaid supplier invoice from the external check: its number, an optional check id,
 * business period, description, invoice date, check amount and vendor. Only the one-way map from
 * the response type is configured.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Swashbuckle.Swagger.Annotations;
using System;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class UnpaidInvoiceResponse : IConfigureAutoMapping
    {
        public string invoiceNumber { get; set; }
        /// <summary>
        /// Nullable, so an invoice can have no check id.
        /// </summary>
        public long? checkId { get; set; }
        public DateTime businessPeriod { get; set; }
        public string description { get; set; }
        public DateTime invoiceDate { get; set; }
        public decimal checkAmount { get; set; }
        public string vendor { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<EndOfMonthCFAUnpaidInvoiceResponse, UnpaidInvoiceResponse>();
        }        
    }
}
