namespace Brinofen.Web.UI.Areas.Core.Api.Models
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using AutoMapper;

    using Brinofen.Administration.Services.Contracts.Requests;
    using Brinofen.Foundation.Services.Contracts.Responses;
    using Brinofen.Services.Shared;

    /// <summary>
    /// The signed-in user, with the tasks he is granted and the settings of his entity.
    /// </summary>
    public class BusinessUser : IConfigureAutoMapping
    {
        public long Id { get; set; }

        public string UserName { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Culture { get; set; }

        public long EntityIdBase { get; set; }

        public UserPermission Permission { get; set; }

        public MobileSettings MobileSettings { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<UserAuthenticationResponse, BusinessUser>()
                .ForMember(x => x.EntityIdBase, o => o.MapFrom(x => x.EntityId))
                .ForMember(x => x.Permission, o => o.MapFrom(x => new UserPermission(x.AllowedTasks)))
                .ForMember(x => x.MobileSettings, o => o.MapFrom(x => new MobileSettings
                {
                    EntityId = x.EntityId,
                    EntityName = x.EntityName,
                    EntityTimeZoneOffset = x.EntityTimeZoneOffset,
                    Configurations = x.Configurations
                }));
            config.CreateMap<BusinessUser, BasicUserRequest>();
        }
    }

    /// <summary>
    /// The tasks granted to a user; names that are no Task are left out.
    /// </summary>
    public class UserPermission
    {
        public UserPermission(IEnumerable<string> taskNames)
        {
            AllowedTasks = (taskNames ?? Enumerable.Empty<string>())
                .Where(name => Enum.IsDefined(typeof(Task), name))
                .Select(name => (Task)Enum.Parse(typeof(Task), name))
                .ToList();
        }

        public IEnumerable<Task> AllowedTasks { get; }

        public bool HasPermission(Task task)
        {
            return AllowedTasks.Contains(task);
        }
    }

    /// <summary>
    /// The user's entity and the configuration values stored for it.
    /// </summary>
    public class MobileSettings
    {
        public long EntityId { get; set; }

        public string EntityName { get; set; }

        public double? EntityTimeZoneOffset { get; set; }

        public IDictionary<string, string> Configurations { get; set; }

        /// <summary>
        /// The stored value, or an empty string where none is stored.
        /// </summary>
        public string GetConfiguration(ConfigurationType type)
        {
            string value;
            return Configurations != null && Configurations.TryGetValue(type.ToString(), out value) ? value : string.Empty;
        }

        /// <summary>
        /// The stored value converted to T, or T's default where none is stored.
        /// </summary>
        public T GetConfiguration<T>(ConfigurationType type)
        {
            var value = GetConfiguration(type);
            return string.IsNullOrEmpty(value) ? default(T) : (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
