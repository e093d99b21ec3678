/*
 * Represents an offsite sales location with contact, address, classification and comments, plus
 * its grouped sales. It maps both ways with the location request and response contracts by
 * matching property names.
 */
using System;
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;

using Brinofen.Services.Shared;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class OffsiteLocation : IConfigureAutoMapping
    {
        public virtual long? Id { get; set; }
        public virtual long EntityId { get; set; }
        public virtual bool Active { get; set; }
        public virtual String LocationName { get; set; }
        public virtual String ContactName { get; set; }
        public virtual String ContactPhone { get; set; }
        public virtual String ContactEmail { get; set; }
        public virtual String Address1 { get; set; }
        public virtual String Address2 { get; set; }
        public virtual String Address3{ get; set; }
        public virtual String County { get; set; }
        public virtual String City { get; set; }
        public virtual String State { get; set; }
        public virtual String ZipCode { get; set; }
        public virtual String Classification { get; set; }
        public virtual String Comments { get; set; }
        /// <summary>
        /// Non-nullable DateTime, so a new instance holds DateTime.MinValue until set.
        /// </summary>
        public virtual DateTime CreatedDate { get; set; }
        /// <summary>
        /// Items are response contract objects held as they are, not converted into a model type of
        /// this namespace.
        /// </summary>
        public virtual List<OffsiteSalesLocationSalesGroupedResponse> Sales { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Model <--> Integration
            config.CreateMap<OffsiteLocation, OffsiteLocationRequest>();
            config.CreateMap<OffsiteLocationRequest, OffsiteLocation>();

            // Response <--> Model
            config.CreateMap<OffsiteLocationResponse, OffsiteLocation>();
            config.CreateMap<OffsiteLocation, OffsiteLocationResponse>();
        }
    }
}
