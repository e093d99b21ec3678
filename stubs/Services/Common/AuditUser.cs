// Stand-in for the service tier's shared auditing contract: the user an audit entry is made for.
namespace Brinofen.Services.Shared.Contracts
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
