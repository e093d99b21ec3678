namespace Brinofen.Web.UI.Config.WebApi
{
    using System;
    using System.Collections;
    using System.Globalization;
    using System.Net;
    using System.Web.Http;

    using Brinofen.Foundation.Services.Contracts.QueryServices;
    using Brinofen.Web.UI.Areas.Core.Api.Interfaces;

    /// <summary>
    /// The base of the API controllers: checks of the entity and of the parameters a request brings.
    /// </summary>
    public abstract class RESTController : ApiController
    {
        private readonly IUserAuthenticationQueryService _userAuthenticationQueryService;

        protected RESTController(
            IUserAuthenticationQueryService userAuthenticationQueryService,
            string translationPageName = null,
            IAuthenticationService authenticationService = null,
            ILocalisationQueryService localisationQueryService = null)
        {
            _userAuthenticationQueryService = userAuthenticationQueryService;
        }

        /// <summary>
        /// Answers 403 unless the signed-in user may work with the entity.
        /// </summary>
        protected void ThrowErrorIfEntityIdIsInvalid(long entityId)
        {
            var identity = User?.Identity as BaseIdentity;
            if (identity == null || !_userAuthenticationQueryService.CanAccessEntity(identity.UserId, entityId))
            {
                throw new CustomErrorMessageException(
                    HttpStatusCode.Forbidden, new ErrorMessage(string.Format("Entity {0} is not valid for this user.", entityId)));
            }
        }

        /// <summary>
        /// Answers 400 naming the parameter when it is null, zero, an empty or blank string, or an
        /// empty list.
        /// </summary>
        protected void ThrowExceptionIfParameterIsNullOrZeroOrEmpty<T>(T parameter, string parameterName)
        {
            var text = parameter as string;
            var list = parameter as IEnumerable;
            var isEmpty = parameter == null
                || (text != null ? string.IsNullOrWhiteSpace(text) : list != null && !list.GetEnumerator().MoveNext())
                || (typeof(T).IsValueType && parameter.Equals(default(T)));
            if (isEmpty)
            {
                throw new CustomErrorMessageException(
                    HttpStatusCode.BadRequest, new ErrorMessage(string.Format("{0} cannot be null, zero or empty.", parameterName)));
            }
        }

        /// <summary>
        /// Answers 400 naming the parameter when it is not a date and time.
        /// </summary>
        protected void ThrowErrorIfStringIsInvalidDateTime(string parameter, string parameterName)
        {
            DateTime value;
            if (!DateTime.TryParse(parameter, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
            {
                throw new CustomErrorMessageException(
                    HttpStatusCode.BadRequest, new ErrorMessage(string.Format("{0} is not a valid date.", parameterName)));
            }
        }
    }
}
