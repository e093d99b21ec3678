// Stand-in for the service tier's audit log: each audit entry is kept in the store's "audits" table
// and written to the program's log.
using System;
using Brinofen.Services.Shared.Auditing.Enums;
using Brinofen.Services.Shared.Auditing.Interfaces;
using Brinofen.Services.Shared.Contracts;
using Brinofen.Stubs;
using Newtonsoft.Json;

namespace Brinofen.Services.Shared.Auditing
{
    public class AuditEntry
    {
        public long Id { get; set; }
        public DateTime Date { get; set; }
        public AuditUser User { get; set; }
        public AuditEvent Event { get; set; }
        public string Comment { get; set; }
        public string Note { get; set; }
    }

    public class AuditService : IAuditService
    {
        public void AuditEvent(AuditUser user, AuditEvent auditEvent, string comment, string note)
        {
            lock (Store.Sync)
            {
                var audits = Store.Table<AuditEntry>("audits");
                var entry = new AuditEntry { Id = Store.NextId(audits, x => x.Id), Date = DateTime.Now, User = user, Event = auditEvent, Comment = comment, Note = note };
                audits.Add(entry);
                Console.WriteLine("Audit <- {0}", JsonConvert.SerializeObject(entry));
            }
        }
    }
}
