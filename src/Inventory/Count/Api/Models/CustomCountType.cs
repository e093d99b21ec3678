/*
 * Carries one custom count type between the API and the inventory services. Incoming items map to
 * CustomCountTypeRequest for saving, and CustomCountTypeResponse results map back for reading.
 */
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Inventory.Count.Api.Models
{
    /// <summary>
    /// CustomCountType DTO. 
    /// </summary>
    public class CustomCountType : IConfigureAutoMapping
    {
        public int Id { get; set; }
        public long EntityId { get; set; }
        public CountType CountTypeEnum { get; set; }
        public string CustomName { get; set; }
        public bool IsActive { get; set; }

        #region Implementation of IConfigureAutoMapping
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Each direction uses its own contract type, so adding a property here means matching
            // it by name on both the request and the response type.
            config.CreateMap<CustomCountType, CustomCountTypeRequest>();
            config.CreateMap<CustomCountTypeResponse, CustomCountType>();
        }
        #endregion
    }
}
