using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models
{
    /// <summary>
    /// Default English labels of the transfer statuses, as each end of a transfer reads them.
    /// </summary>
    [Translation("Transfer")]
    public class L10N
    {
        public virtual string ReadyToApprove => "Ready To Approve";
        public virtual string Requested => "Requested";
        public virtual string TransferSent => "Transfer Sent";
        public virtual string ReadyToReceive => "Ready To Receive";
        public virtual string Transferred => "Transferred";
        public virtual string Received => "Received";
        public virtual string Denied => "Denied";
        public virtual string Open => "Open";
        public virtual string Returned => "Returned";
        public virtual string Cancelled => "Cancelled";
    }
}
