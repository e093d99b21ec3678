/*
 * Plain data model for a clerk, with an AutoMapper map that fills it from a ClerkResponse.
 */
using AutoMapper;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Services.Shared;

namespace Brinofen.Web.UI.Areas.Reporting.ReportPortal.Api.Models
{
    public class Clerk : IConfigureAutoMapping
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public long OperatorId { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // Only the source and target types are given, so members are matched by name.
            config.CreateMap<ClerkResponse, Clerk>();
        }
    }
}
