/*
 * Answers the web API's questions about business entities for the signed-in user: it finds the
 * corporate entity, lists the entities that user may see as flat jsTree nodes, and rejects an
 * entity id the user may not use. The user's id comes from the authentication service, and each
 * access decision is one CanAccessEntity call for that user and one entity.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Services
{
    using System.Collections.Generic;
    using System.Globalization;
    using System.Linq;
    using System.Net;

    using Brinofen.Administration.Services.Contracts.QueryServices;
    using Brinofen.Foundation.Services.Contracts.QueryServices;
    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
    using Brinofen.Web.UI.Areas.Core.Api.Models;
    using Brinofen.Web.UI.Config.WebApi;

    public class EntityService : IEntityService
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IEntityQueryService _entityQueryService;
        private readonly IUserAuthenticationQueryService _userAuthenticationQueryService;

        public EntityService(
            IAuthenticationService authenticationService,
            IEntityQueryService entityQueryService,
            IUserAuthenticationQueryService userAuthenticationQueryService)
        {
            _authenticationService = authenticationService;
            _entityQueryService = entityQueryService;
            _userAuthenticationQueryService = userAuthenticationQueryService;
        }

        public long CorporateEntityId()
        {
            // First throws where no entity has the corporate type; where several do, the first in
            // GetAll's order is taken.
            return _entityQueryService.GetAll().First(x => x.EntityTypeId == (long)EntityType.Corporate).Id;
        }

        public IEnumerable<JsTreeNode> GetUserEntitiesForJsTree()
        {
            var userId = _authenticationService.UserId;
            // Filtered once into a list, so access is checked once per entity and the parent
            // lookup below searches only visible entities: with 5 (parent 1) and 7 (parent 5)
            // visible and 1 hidden, 5 is a root and 7 hangs under 5.
            var entities = _entityQueryService.GetAll()
                .Where(x => _userAuthenticationQueryService.CanAccessEntity(userId, x.Id))
                .ToList();

            // An entity whose parent the user may not see is a root of the user's tree.
            return entities.Select(x => new JsTreeNode
            {
                id = x.Id.ToString(CultureInfo.InvariantCulture),
                parent = entities.Any(p => p.Id == x.ParentId) ? x.ParentId.Value.ToString(CultureInfo.InvariantCulture) : "#",
                text = x.Name
            }).ToList();
        }

        public void CheckIfEntityIdIsValid(long entityId)
        {
            if (!_userAuthenticationQueryService.CanAccessEntity(_authenticationService.UserId, entityId))
            {
                // A user without access gets a 403 Forbidden error naming the id; otherwise the
                // method returns without effect.
                throw new CustomErrorMessageException(
                    HttpStatusCode.Forbidden, new ErrorMessage(string.Format("Entity {0} is not valid for this user.", entityId)));
            }
        }
    }
}
