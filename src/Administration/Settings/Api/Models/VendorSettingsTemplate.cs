/*
 * Exposes a vendor ordering-settings template to the settings API, filled from the inventory
 * service's response. It is mapped one way only, so edits made to this model have no mapping back
 * to a service request.
 */
using Brinofen.Inventory.Services.Contracts.Responses;

namespace Brinofen.Web.UI.Areas.Administration.Settings.Api.Models {
    public class VendorSettingsTemplate : Brinofen.Services.Shared.IConfigureAutoMapping {
        public int Id { get; set; }

        public string TemplateName { get; set; }

        public bool AutoClearBackOrder { get; set; }

        /// <summary>
        /// LeadTime and AutoReceiveDelayMinutes are short, so values must fit in −32768 to 32767.
        /// </summary>
        public short LeadTime { get; set; }

        public bool EmailOrder { get; set; }

        public bool ElectronicOrder { get; set; }

        public short AutoReceiveDelayMinutes { get; set; }

        public string OrderItemCode { get; set; }

        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config) {
            config.CreateMap<VendorSettingsTemplateResponse, VendorSettingsTemplate>();
        }
    }
}
