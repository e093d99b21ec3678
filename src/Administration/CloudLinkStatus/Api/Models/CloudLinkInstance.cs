/*
 * Describes one CloudLink instance with its status and its services, as shown on the CloudLink
 * status page. It is filled from CloudLinkInstanceResponse, with two members renamed by the map.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Administration.CloudLinkStatus.Api.Models
{
    public class CloudLinkInstance : IConfigureAutoMapping
    {
        public int InstanceId { get; set; }
        public string InstanceName { get; set; }
        public string InstanceStatus { get; set; }
        public List<CloudLinkService> Services { get; set; }

        /// <summary>
        /// Services starts as an empty list, so an instance built without services still has a
        /// non-null collection.
        /// </summary>
        public CloudLinkInstance()
        {
            Services = new List<CloudLinkService>();
        }

        /// <summary>
        /// Members whose names differ are mapped by hand; every other member, Services included, is
        /// mapped by matching name.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config) =>
          config.CreateMap<CloudLinkInstanceResponse, CloudLinkInstance>()
            .ForMember(x => x.InstanceName, y => y.MapFrom(z => z.InstanceCode))
            .ForMember(x => x.InstanceStatus, y => y.MapFrom(z => z.Status));
    }
}
