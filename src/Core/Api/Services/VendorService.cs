/*
 * Guards operations on a vendor within an entity by asking the vendor query service for that
 * vendor-entity assignment. A missing assignment becomes an exception carrying HTTP 404 and a
 * message.
 */
using System.Net;
using AutoMapper;
using Brinofen.Inventory.Services.Contracts.QueryServices;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Areas.Core.Api.Models;
using Brinofen.Web.UI.Config.WebApi;
using Brinofen.Web.UI.Extensions;

namespace Brinofen.Web.UI.Areas.Core.Api.Services
{
    public class VendorService : IVendorService
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IVendorQueryService _vendorQueryService;
        private readonly IMapper _mapper;
        public VendorService(IVendorQueryService vendorQueryService,
            IAuthenticationService authenticationService,
            IMapper mapper)
        {
            _vendorQueryService = vendorQueryService;
            _authenticationService = authenticationService;
            _mapper = mapper;
        }

        public void CheckVendorEntityAssignment(long vendorId, long entityId)
        {
            var vendorEntities = _vendorQueryService.GetByEntityAndVendor(entityId, vendorId);
            // Only a null result counts as missing. The method returns nothing on success, so
            // callers use it purely for the throw. Note that the query takes the entity id first,
            // reversing this method's parameter order.
            if (vendorEntities == null)
            {
                throw new CustomErrorMessageException(HttpStatusCode.NotFound,
                    new ErrorMessage("Vendor and Entity assignment is not found."));
            }
        }
    }
}
