/*
 * Groups a refill count, held as a short, with its status flag; EndOfMonthStatusCheck's mapping
 * builds it from two flat response fields.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthRefills
    {
        public short Refills { get; set; }
        public bool RefillsStatus { get; set; }
    }
}
