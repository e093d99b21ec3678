/*
 * Web API model of a user, converted by AutoMapper to and from both UserResponse and
 * BasicUserRequest, so one shape serves for reading users and for building basic user requests.
 */
using AutoMapper;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Administration.User.Api.Models
{
    public class User : IConfigureAutoMapping
    {
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Maps run both ways for each contract; a property added here is copied only where the
            // other type has a member with the same name.
            config.CreateMap<UserResponse, User>();

            config.CreateMap<User, UserResponse>();

            config.CreateMap<BasicUserRequest, User>();

            config.CreateMap<User, BasicUserRequest>();
        }

        public long Id { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string MiddleName { get; set; }
        public string EmployeeNumber { get; set; }
        public long EntityTypeId { get; set; }
        public string UserName { get; set; }
        public string Status { get; set; }
        public string ShortDateFormat { get; set; }
        public string LongDateFormat { get; set; }
        public long? CultureId { get; set; }
        public string Language { get; set; }
        /// <summary>
        /// Security groups are held as ids, not as SecurityGroup objects.
        /// </summary>
        public long[] SecurityGroups { get; set; }
        public Entity Entity { get; set; }
    }
}
