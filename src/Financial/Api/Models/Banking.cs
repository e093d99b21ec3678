/*
 * Holds one banking record as the web API returns it. It is filled from a BankingResponse through
 * the AutoMapper map it registers, with properties matched by name.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class Banking : IConfigureAutoMapping
    {
        public long Id { get; set; }

        public long EntityId { get; set; }

        public DateTime CreateDate { get; set; }

        public bool Completed { get; set; }

        /// <summary>
        /// Nullable, so null here means no total was carried, which is distinct from a total of 0.
        /// </summary>
        public decimal? ActualDepositTotal { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<BankingResponse, Banking>();
        }
    }
}
