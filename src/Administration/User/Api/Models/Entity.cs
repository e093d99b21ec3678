/*
 * Carries an entity's id, name and number, filled from EntityResponse by AutoMapper.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.User.Api.Models
{
    public class Entity : IConfigureAutoMapping
    {
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // One-way map matched by property name, so a renamed property here is no longer
            // copied.
            config.CreateMap<EntityResponse, Entity>();
        }

        public long Id { get; set; }
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
