/*
 * Holds the identifying data that end-of-month write calls post: status check, entity, store,
 * period, user and comments. It also registers its AutoMapper map to the financial request type.
 */
using AutoMapper;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    using Financial = Brinofen.Financial;

    public class EndOfMonthApiAttributes : IConfigureAutoMapping
    {
        public long EndOfMonthStatusCheckId { get; set; }
        public long EntityId { get; set; }
        public string StoreNumber { get; set; }
        public DateTime ApplicablePeriod { get; set; }
        public string Question { get; set; }
        public long UserId { get; set; }
        public string UserGuid { get; set; }
        public string Comments { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // The map has no member rules, so values copy only between properties with matching
            // names.
            config.CreateMap<EndOfMonthApiAttributes, Financial.Services.Contracts.Requests.EndOfMonthApiAttributesRequest>();
        }
    }
}
