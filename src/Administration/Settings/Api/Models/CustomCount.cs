using AutoMapper;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models
{
    public class CustomCount: IConfigureAutoMapping
    {
        /// <summary>
        /// Gets or sets the custom count id.
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets the store id.
        /// </summary>
        public long EntityId { get; set; }

        /// <summary>
        /// Gets or sets the custom count name.
        /// </summary>
        public String CustomName { get; set; }

        /// <summary>
        /// Gets or sets whether or not the custom count is active.
        /// </summary>
        public Boolean IsActive { get; set; }

        /// <summary>
        /// Configures auto mapping
        /// </summary>
        /// <param name="config"></param>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Only the direction from CustomCountTypeResponse is registered here, so this model
            // can be produced from the service type but not mapped back to it.
            config.CreateMap<Brinofen.Inventory.Services.Contracts.Responses.CustomCountTypeResponse, CustomCount>();
        }
    }
}
