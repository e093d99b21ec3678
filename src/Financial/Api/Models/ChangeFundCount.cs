/*
 * Represents a change fund count with its authorisation and lock state, dates, user and a nested
 * TransactionCashCount. It is read from BankingFloatCountResponse and written to
 * ChangeFundRequest. The nested count goes through the maps TransactionCashCount registers when
 * the contract type has a same-named member.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Enums;
using Brinofen.Financial.Services.Contracts.Requests;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;

namespace Brinofen.Web.UI.Areas.Financial.Api.Models
{
    public class ChangeFundCount : IConfigureAutoMapping
    {
        public virtual bool Authorised { get; set; }

        public virtual string AuthorisedBy1 { get; set; }

        public virtual ChangeFundType ChangeFundType { get; set; }

        public virtual string Comments { get; set; }

        public virtual long EntityId { get; set; }

        public virtual long FloatCountId { get; set; }

        public virtual DateTime FloatDate { get; set; }

        public virtual bool Locked { get; set; }

        public virtual bool PreviousTradingDayClosingAuthorized { get; set; }

        public virtual TransactionCashCount TransactionCashCount { get; set; }

        public virtual long UserId { get; set; }

        public virtual long TransactionCashDepositId { get; set; }

        public virtual long FloatCountRefId { get; set; }

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // The response holds the type as BankingTypeId, so the value is turned into text and
            // parsed into ChangeFundType. Numeric text yields that number even when no enum member
            // is defined for it. A name must match a member exactly, and case matters. Any other
            // text makes Enum.Parse throw, which fails the whole mapping.
            config.CreateMap<BankingFloatCountResponse, ChangeFundCount>().ForMember(x => x.ChangeFundType, x => x.MapFrom(y => (ChangeFundType)Enum.Parse(typeof(ChangeFundType), y.BankingTypeId.ToString())));
            config.CreateMap<ChangeFundCount, ChangeFundRequest>().ForMember(x => x.FloatCountId, x => x.MapFrom(y => y.FloatCountId));
        }
    }
}
