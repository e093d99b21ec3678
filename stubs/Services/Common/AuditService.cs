// Stand-in for the service tier's audit service: each entry is kept in the store's "auditEntries"
// table.
using System;
using Brinofen.Services.Shared.Auditing.Interfaces;
using Brinofen.Services.Shared.Contracts;
using Brinofen.Stubs;
using AuditEventType = Brinofen.Services.Shared.Auditing.Enums.AuditEvent;

namespace Brinofen.Services.Shared.Auditing
{
    public class AuditEntry
    {
        public long Id { get; set; }
        public DateTime Timestamp { get; set; }
        public AuditUser User { get; set; }
        public AuditEventType Event { get; set; }
        public string Comment { get; set; }
        public string Note { get; set; }
    }

    public class AuditService : IAuditService
    {
        public void AuditEvent(AuditUser user, AuditEventType auditEvent, string comment, string note)
        {
            lock (Store.Sync)
            {
                var entries = Store.Table<AuditEntry>("auditEntries");
                entries.Add(new AuditEntry
                {
                    Id = Store.NextId(entries, x => x.Id),
                    Timestamp = DateTime.Now,
                    User = user,
                    Event = auditEvent,
                    Comment = comment,
                    Note = note
                });
            }
        }
    }
}
