/*
 * API model for a vendor, holding its id and name, filled by AutoMapper from VendorResponse
 * through the map that ConfigureAutoMapping registers.
 */
using System.Web;
using System.Web.Http.Description;
using Brinofen.Inventory.Services.Contracts.Responses;
using Swashbuckle.Swagger.Annotations;
using AutoMapper;
using Brinofen.Services.Shared;


namespace Brinofen.Web.UI.Areas.Inventory.Order.Api.Models
{
    /// <summary>
    /// Vendor
    /// </summary>
    public class Vendor : IConfigureAutoMapping
    {
        /// <summary>
        ///Vendor Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Vendor Name
        /// </summary>
        
        public string Name { get; set; }

        /// <summary>
        /// The map is set up by property name, so Id and Name are filled only from members of
        /// VendorResponse with the same names.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<VendorResponse, Vendor>();
        }
    }
}
