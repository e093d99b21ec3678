/*
 * Holds an account customer with contact details and street address, plus a nested CustomerDetail
 * for the mailing address and notes. It maps both ways with the response and request contracts.
 * The nested detail request also maps into CustomerDetail, so Detail can be filled from a request.
 */
using System;
using AutoMapper;
using Brinofen.Services.Shared;

using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class Customer : IConfigureAutoMapping
    {
        public Customer()
        {
            // Detail starts as an empty object, so callers can set its fields on a new customer
            // without a null check.
            Detail = new CustomerDetail();
        }

        public virtual long? Id { get; set; }
        public virtual long EntityId { get; set; }
        public virtual bool Active { get; set; }
        public virtual String FirstName { get; set; }
        public virtual String LastName { get; set; }
        public virtual String Email { get; set; }
        public virtual String Phone { get; set; }
        public virtual String AccountName { get; set; }
        public virtual String FaxNumber { get; set; }
        public virtual CustomerDetail Detail { get; set; }
        public virtual String Street1 { get; set; }
        public virtual String Street2 { get; set; }
        public virtual String Street3 { get; set; }
        public virtual String City { get; set; }
        public virtual String State { get; set; }
        public virtual String ZipCode { get; set; }
        public virtual String Country { get; set; }
        public virtual Double AccountBalance { get; set; }

        public virtual string AccountNameWithBalance
        {
            get
            {
                // Only a negative balance is appended, formatted as currency in the current
                // culture. For example, "Acme" with -25.5 shows the name plus the formatted
                // amount, while a balance of 0 or more shows the name alone.
                return AccountBalance < 0 ? AccountName + " " + string.Format("{0:c}", AccountBalance) : AccountName;
            }
        }


        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Response <--> Model
            config.CreateMap<CustomerResponse, Customer>();
            config.CreateMap<Customer, CustomerResponse>();

            // Integration <--> Model
            config.CreateMap<Customer, CustomerRequest>();
            config.CreateMap<CustomerRequest, Customer>();
            config.CreateMap<CustomerDetailRequest, CustomerDetail>();
        }
    }
}
