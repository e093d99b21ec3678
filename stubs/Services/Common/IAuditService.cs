// Stand-in for the service tier's shared audit service contract.
namespace Brinofen.Services.Shared.Auditing.Interfaces
{
    using Brinofen.Services.Shared.Auditing.Enums;

    public interface IAuditService
    {
        void AuditEvent(AuditUser user, AuditEvent auditEvent, string comment, string note);
    }
}
