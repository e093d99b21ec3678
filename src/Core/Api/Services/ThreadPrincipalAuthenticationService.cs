/*
 * Reads the signed-in user from the thread principal's BaseIdentity and loads the full
 * BusinessUser through the user query service, mapping the response with AutoMapper. Loaded users
 * are kept in MemoryCache under a key that includes the request timestamp, so repeated reads
 * within one request share one lookup. UserId and HasUser read only the identity and never query.
 */
namespace Brinofen.Web.UI.Areas.Core.Api.Services
{
    using System;
    using System.Runtime.Caching;
    using System.Threading;
    using System.Web;

    using AutoMapper;

    using Brinofen.Foundation.Services.Contracts.QueryServices;

    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
    using Brinofen.Web.UI.Areas.Core.Api.Models;
    using Brinofen.Web.UI.Config.WebApi;

    public class ThreadPrincipalAuthenticationService : IAuthenticationService
    {
        private readonly IMapper _mapper;
        private readonly IUserAuthenticationQueryService _userAuthenticationQueryService;

        public ThreadPrincipalAuthenticationService(IMapper mapper, IUserAuthenticationQueryService userAuthenticationQueryService)
        {
            this._mapper = mapper;
            this._userAuthenticationQueryService = userAuthenticationQueryService;
        }

        public bool HasUser
        {
            get
            {
                return this.UserId > 0;
            }
        }

        public BusinessUser User
        {
            get
            {
                var identity = Thread.CurrentPrincipal.Identity as BaseIdentity;
                if (identity == null)
                {
                    return null;
                }

                // The request timestamp, in round-trip format, ties the entry to one request, so a
                // later request builds a new key and queries again.
                var key = string.Format("CurrentBusinessUser_{0}_{1:o}", identity.UserId, HttpContext.Current.Timestamp);
                var user = MemoryCache.Default.Get(key) as BusinessUser;
                if (user == null)
                {
                    var userResponse = _userAuthenticationQueryService.GetByUserId(identity.UserId);
                    user = this._mapper.Map<BusinessUser>(userResponse);
                    // Entries expire after a minute, so keys from past requests do not pile up.
                    MemoryCache.Default.Add(key, user, DateTimeOffset.Now.AddMinutes(1));
                }

                return user;
            }
        }

        public long UserId
        {
            get
            {
                var identity = Thread.CurrentPrincipal.Identity as BaseIdentity;
                return identity == null ? 0 : identity.UserId;
            }
        }
    }
}
