/*
 * Holds a customer's mailing address, organisation name and notes, carried as Customer.Detail. It
 * maps both ways with the detail response and with the detail request, so it can travel inside
 * customer requests and responses.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;

using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class CustomerDetail : IConfigureAutoMapping
    {
        /// <summary>
        /// These are separate from Customer's Street1-3, City, State and ZipCode, which hold the
        /// street address.
        /// </summary>
        public virtual string MailingAddress1 { get; set; }
        public virtual string MailingAddress2 { get; set; }

        public virtual string MailingAddress3 { get; set; }

        public virtual string MailingCity { get; set; }

        public virtual string MailingState { get; set; }
        public virtual string MailingZipCode { get; set; }
        public virtual string MailingCountry { get; set; }
        public virtual string OrganizationName { get; set; }
        public virtual string Notes { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<CustomerDetailResponse, CustomerDetail>();
            config.CreateMap<CustomerDetail, CustomerDetailResponse>();
            config.CreateMap<CustomerDetailRequest, CustomerDetail>();

            // Request <--> Model
            config.CreateMap<CustomerDetail, CustomerDetailRequest>();
        }
    }
}
