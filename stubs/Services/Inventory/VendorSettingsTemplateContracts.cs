// Stand-in for the Inventory service tier's vendor settings template contracts.
namespace Brinofen.Inventory.Services.Contracts.QueryServices
{
    using Brinofen.Inventory.Services.Contracts.Responses;

    public interface IVendorSettingsTemplateQueryService
    {
        VendorSettingsTemplateResponse GetDefaultVendorSettingTemplate();
    }
}

namespace Brinofen.Inventory.Services.Contracts.CommandServices
{
    using Brinofen.Inventory.Services.Contracts.Requests;

    public interface IVendorSettingsTemplateCommandService
    {
        void UpdateVendorSettingTemplate(VendorSettingsTemplateRequest request);
    }
}

namespace Brinofen.Inventory.Services.Contracts.Responses
{
    public class VendorSettingsTemplateResponse
    {
        public int Id { get; set; }
        public string TemplateName { get; set; }
        public bool AutoClearBackOrder { get; set; }
        public double LeadTime { get; set; }
        public bool EmailOrder { get; set; }
        public bool ElectronicOrder { get; set; }
        public short AutoReceiveDelayMinutes { get; set; }
        public string OrderItemCode { get; set; }
    }
}

namespace Brinofen.Inventory.Services.Contracts.Requests
{
    public class VendorSettingsTemplateRequest
    {
        public int Id { get; set; }
        public string TemplateName { get; set; }
        public bool AutoClearBackOrder { get; set; }
        public double LeadTime { get; set; }
        public bool EmailOrder { get; set; }
        public bool ElectronicOrder { get; set; }
        public short AutoReceiveDelayMinutes { get; set; }
        public string OrderItemCode { get; set; }
    }
}
