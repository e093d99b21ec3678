/*
 * Binds the daily checksum actions' query string; DailyChecksumController always overwrites
 * UserId, and SelectedDate stays a raw string.
 */
namespace Brinofen.Web.UI.Areas.Administration.DailyChecksum.Api.Models
{
    public class TransactionRequest
    {
        public string StoreNumber { get; set; }
        public string SelectedDate { get; set; }
        public long EntityId { get; set; }
        public long UserId { get; set; }
        public long PosTransactionId { get; set; }
    }
}
