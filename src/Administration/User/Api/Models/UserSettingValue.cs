/*
 * Holds one user's value for one setting, keyed by user id and setting id, with the value kept as
 * a string.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.User.Api.Models
{
    public class UserSettingValue : IConfigureAutoMapping
    {
        public long UserId { get; set; }
        public long UserSettingId { get; set; }
        public string Value { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Only the response-to-model direction is registered here.
            config.CreateMap<UserSettingValueResponse, UserSettingValue>()
                ;
        }
    }
}
