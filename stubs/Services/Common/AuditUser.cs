// Stand-in for the service tier's shared audit user: who made an audited change, and where.
namespace Brinofen.Services.Shared.Auditing.Interfaces
{
    public class AuditUser
    {
        public long Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string UserName { get; set; }
        public long EntityId { get; set; }
        public long CurrentEntityId { get; set; }
        public string CurrentEntityName { get; set; }
    }
}
