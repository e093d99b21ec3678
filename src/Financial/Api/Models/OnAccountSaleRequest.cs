/*
 * Small request body: an on-account sale id, an amount and an uncollectible flag.
 */
namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class OnAccountSaleRequest
    {
        public virtual long Id { get; set; }
        public virtual bool Uncollectible { get; set; }
        public virtual decimal Amount { get; set; }
    }
}
