// Stand-in for the service tier's shared auditing contract: writes an audit entry.
using Brinofen.Services.Shared.Auditing.Enums;
using Brinofen.Services.Shared.Contracts;

namespace Brinofen.Services.Shared.Auditing.Interfaces
{
    public interface IAuditService
    {
        void AuditEvent(AuditUser user, AuditEvent auditEvent, string comment, string note);
    }
}
