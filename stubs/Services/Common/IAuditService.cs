// Stand-in for the service tier's shared auditing contract: records who did what.
using Brinofen.Services.Shared.Contracts;

namespace Brinofen.Services.Shared.Auditing.Interfaces
{
    public interface IAuditService
    {
        void AuditEvent(AuditUser user, Brinofen.Services.Shared.Auditing.Enums.AuditEvent auditEvent, string comment, string note);
    }
}
