/*
 * Three TranslateTransferStatus overloads, taking transfer-header collections or one reporting
 * transfer; each returns void, so any translated status must be written onto the objects passed
 * in.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Interfaces
{
    using System.Collections.Generic;

    using Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models;

    public interface ITransferHelperService
    {
        void TranslateTransferStatus(IEnumerable<TransferHeaderWithEntities> transferHeaders);

        void TranslateTransferStatus(TransferReporting transfer);

        void TranslateTransferStatus(IEnumerable<TransferHeader> transfers);
    }
    
}
