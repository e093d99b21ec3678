// Stand-in for the service tier's audit log: each audit entry is kept in the shared store's
// "auditEntries" table and written to the program's log.
using System;
using Brinofen.Services.Shared.Auditing.Enums;
using Brinofen.Services.Shared.Auditing.Interfaces;
using Brinofen.Services.Shared.Contracts;
using Brinofen.Stubs;

namespace Brinofen.Services.Shared.Auditing
{
    public class AuditEntry
    {
        public long Id { get; set; }
        public DateTime Date { get; set; }
        public AuditUser User { get; set; }
        public AuditEvent Event { get; set; }
        public string Area { get; set; }
        public string Description { get; set; }
    }

    public class AuditService : IAuditService
    {
        public void AuditEvent(AuditUser user, AuditEvent auditEvent, string area, string description)
        {
            lock (Store.Sync)
            {
                var entries = Store.Table<AuditEntry>("auditEntries");
                entries.Add(new AuditEntry
                {
                    Id = Store.NextId(entries, x => x.Id),
                    Date = DateTime.Now,
                    User = user,
                    Event = auditEvent,
                    Area = area,
                    Description = description
                });
                Console.WriteLine("Audit {0} by {1} at entity {2}: {3} - {4}", auditEvent, user?.UserName, user?.CurrentEntityId, area, description);
            }
        }
    }
}
