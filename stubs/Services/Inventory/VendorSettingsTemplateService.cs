// Stand-in for the Inventory service tier's vendor settings templates, kept in the shared store
// ("vendorSettingsTemplates"); the one marked IsDefault is the default template.
using System.Collections.Generic;
using System.Linq;
using Brinofen.Inventory.Services.Contracts.CommandServices;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Inventory.Services.Contracts.Requests;
using Brinofen.Inventory.Services.Contracts.Responses;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;

namespace Brinofen.Inventory.Services
{
    public class StoredVendorSettingsTemplate : VendorSettingsTemplateResponse
    {
        public bool IsDefault { get; set; }
    }

    public class VendorSettingsTemplateService : IVendorSettingsTemplateQueryService, IVendorSettingsTemplateCommandService
    {
        private static List<StoredVendorSettingsTemplate> Templates => Store.Table<StoredVendorSettingsTemplate>("vendorSettingsTemplates");

        public VendorSettingsTemplateResponse GetDefaultVendorSettingTemplate()
        {
            lock (Store.Sync)
            {
                var template = Templates.FirstOrDefault(x => x.IsDefault) ?? throw new MissingResourceException("No default vendor settings template.");
                return new VendorSettingsTemplateResponse
                {
                    Id = template.Id,
                    TemplateName = template.TemplateName,
                    AutoClearBackOrder = template.AutoClearBackOrder,
                    LeadTime = template.LeadTime,
                    EmailOrder = template.EmailOrder,
                    ElectronicOrder = template.ElectronicOrder,
                    AutoReceiveDelayMinutes = template.AutoReceiveDelayMinutes,
                    OrderItemCode = template.OrderItemCode
                };
            }
        }

        public void UpdateVendorSettingTemplate(VendorSettingsTemplateRequest request)
        {
            lock (Store.Sync)
            {
                var template = Templates.FirstOrDefault(x => x.Id == request.Id) ?? throw new MissingResourceException("Vendor settings template not found.");
                template.TemplateName = request.TemplateName;
                template.AutoClearBackOrder = request.AutoClearBackOrder;
                template.LeadTime = request.LeadTime;
                template.EmailOrder = request.EmailOrder;
                template.ElectronicOrder = request.ElectronicOrder;
                template.AutoReceiveDelayMinutes = request.AutoReceiveDelayMinutes;
                template.OrderItemCode = request.OrderItemCode;
            }
        }
    }
}
