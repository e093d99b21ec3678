// Stand-in for the service tier's audit user: who made an audited change, and at which entity.
namespace Brinofen.Services.Shared.Contracts
{
    public class AuditUser
    {
        public long Id { get; set; }
        public long EntityId { get; set; }
        public string UserName { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public long CurrentEntityId { get; set; }
        public string CurrentEntityName { get; set; }
    }
}
