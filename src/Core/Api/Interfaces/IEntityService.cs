/*
 * Provides the corporate entity ID, the user's entities as JsTree nodes, and an older entity-ID
 * check.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Interfaces
{
    using Brinofen.Web.UI.Areas.Core.Api.Models;
    using System.Collections.Generic;

    public interface IEntityService
    {
        long CorporateEntityId();
    
        IEnumerable<JsTreeNode> GetUserEntitiesForJsTree();
        
        /// <summary>
        /// Obsolete without the error flag, so callers get a compiler warning, not an error.
        /// </summary>
        [System.Obsolete("When validating API parameter inputs, please use ThrowErrorIfEntityIdIsInvalid() on base RESTController class.")]
        void CheckIfEntityIdIsValid(long entityId);
    }
}
