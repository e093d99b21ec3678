/*
 * Web API shape of a security group, copied one way from SecurityGroupResponse through AutoMapper,
 * with flags for whether the group is the default and whether it is editable.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.User.Api.Models
{
    public class SecurityGroup : IConfigureAutoMapping
    {
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<SecurityGroupResponse, SecurityGroup>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool IsDefault { get; set; }
        public bool IsEditable { get; set; }
    }
}
