/*
 * Replaces raw transfer status codes on transfer lists and reports with translated labels, some of
 * which depend on whether the current user's entity is the sending side. The constructor reads the
 * user once, keeping their entity id and the translation set for their culture. Each
 * TranslateTransferStatus overload then rewrites the status in place by calling
 * GetTranslatedStatus.
 */
using System.Collections.Generic;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Models;
using Brinofen.Web.UI.Config.Translations;

namespace Brinofen.Web.UI.Areas.Inventory.Transfer.Api.Services
{
    public class TransferHelperService : ITransferHelperService
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly ITranslationService _translationService;
        private readonly L10N _translations;
        private readonly long _entityId;

        public TransferHelperService(IAuthenticationService authenticationService, ITranslationService translationService)
        {
            _authenticationService = authenticationService;
            _translationService = translationService;
            // The user is read only here, so a service instance keeps the entity and culture of
            // the user at construction time.
            var user = _authenticationService.User;
            _entityId = user.MobileSettings.EntityId;
            _translations = _translationService.Translate<L10N>(user.Culture);
        }

        public void TranslateTransferStatus(IEnumerable<TransferHeaderWithEntities> transfers)
        {
            foreach (var transfer in transfers)
            {
                var isFromEntityId = transfer.TransferFromEntityId == _entityId;
                transfer.TransferStatus = GetTranslatedStatus(transfer.TransferStatus, isFromEntityId);
            }
        }

        public void TranslateTransferStatus(TransferReporting transfer)
        {
            // Reports identify the sender by SendingEntityId rather than TransferFromEntityId.
            transfer.Status = GetTranslatedStatus(transfer.Status, transfer.SendingEntityId == _entityId);
        }

        public void TranslateTransferStatus(IEnumerable<TransferHeader> transfers)
        {
            foreach (var transfer in transfers)
            {
                transfer.Status = GetTranslatedStatus(transfer.Status, transfer.TransferFromEntityId == _entityId);
            }
        }

        /// <summary>
        /// Requested, Pending and Approved get different labels for sender and receiver; for
        /// example, Pending reads as TransferSent for the sending entity and as ReadyToReceive for
        /// any other entity. Denied, Open, Returned and Cancelled get one shared label.
        /// </summary>
        private string GetTranslatedStatus(string transferStatus, bool isFromEntityId)
        {
            var translatedStatus = string.Empty;

            if (transferStatus == "Requested")
            {
                translatedStatus = isFromEntityId ? _translations.ReadyToApprove : _translations.Requested;
            }
            else if (transferStatus == "Pending")
            {
                translatedStatus = isFromEntityId ? _translations.TransferSent : _translations.ReadyToReceive;
            }
            else if (transferStatus == "Approved")
            {
                translatedStatus = isFromEntityId ? _translations.Transferred : _translations.Received;
            }
            else if (transferStatus == "Denied")
            {
                translatedStatus = _translations.Denied;
            }
            else if (transferStatus == "Open")
            {
                translatedStatus = _translations.Open;
            }
            else if (transferStatus == "Returned")
            {
                translatedStatus = _translations.Returned;
            }
            else if (transferStatus == "Cancelled")
            {
                translatedStatus = _translations.Cancelled;
            }

            // Any other status, including null, yields an empty string, so an unrecognised status
            // is blanked rather than passed through.
            return translatedStatus;
        }
    }
}
