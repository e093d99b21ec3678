// Stand-in for the service tier's audit service contract.
namespace Brinofen.Services.Shared.Auditing.Interfaces
{
    using Brinofen.Services.Shared.Auditing.Enums;
    using Brinofen.Services.Shared.Contracts;

    public interface IAuditService
    {
        void AuditEvent(AuditUser user, AuditEvent auditEvent, string area, string description);
    }
}
