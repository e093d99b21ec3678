/*
 * Holds the result of the external supplier invoice check: a status string, a web service error
 * flag and the unpaid invoices found. It maps from the response type, and each array element goes
 * through UnpaidInvoiceResponse's own map.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Swashbuckle.Swagger.Annotations;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthSupplierInvoiceApiResponse : IConfigureAutoMapping
    {
        public string status { get; set; }
        public bool webserviceError { get; set; }
        public UnpaidInvoiceResponse[] unpaidInvoices { get; set; }
        
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<EndOfMonthCFASupplierInvoiceResponse, EndOfMonthSupplierInvoiceApiResponse>();
        }
    }
}
