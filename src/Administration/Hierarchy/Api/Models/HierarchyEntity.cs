/*
 * View model for one node of a hierarchy: Children holds nodes of the same type, so a whole tree
 * can nest, and the registered map copies members from HierarchyEntityResponse by matching names.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Administration.Hierarchy.Api.Models
{
    public class HierarchyEntity : IConfigureAutoMapping
    {
        public long Id { get; set; }

        public string Name { get; set; }

        public string Number { get; set; }

        public string Status { get; set; }

        public int Type { get; set; }

        public List<HierarchyEntity> Children { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<HierarchyEntityResponse, HierarchyEntity>();
        }
    }
}
