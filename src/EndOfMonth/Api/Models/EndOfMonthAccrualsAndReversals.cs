/*
 * Defines a view model for end-of-month accrual and reversal entries and registers AutoMapper maps
 * both ways between it and the service response. Going out, the localized action, measure name and
 * text amount become the response's codes and decimal. Coming back, codes become localized labels,
 * measure names, translation keys and a GLAccount built from the category fields.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Brinofen.Web.UI.Areas.Financial.Api.Models;


namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthAccrualsAndReversals : IConfigureAutoMapping
    {
        /// <summary>
        /// Lowercase values are the response's codes; the *MEASURE constants are the model's
        /// measure names.
        /// </summary>
        private const string ACCRUAL = "accrual";
        private const string REVERSAL = "reversal";
        private const string DOLLARS = "dollars";
        private const string PERCENTAGE = "percentageOfSales";
        private const string PERCENTAGE_NET = "percentageOfNetProfit";
        private const string DOLLARSMEASURE = "Dollars";
        private const string PERCENTAGEMEASURE = "PercentOfSales";
        private const string PERCENTAGE_NETMEASURE = "PercentOfNetProfit";
        /// <summary>
        /// Translation keys for the percentage measures; the dollars case uses the localized
        /// dollars label instead.
        /// </summary>
        private const string PERCENTAGEMEASURE_TRANSLATIONKEY = "OfSales";
        private const string PERCENTAGE_NETMEASURE_TRANSLATIONKEY = "OfNetProfit";

        public long Id { get; set; }
        public long EndOfMonthStatusCheckId { get; set; }
        public string Action { get; set; }
        public string TranslatedAction { get; set; }
        public string Measure { get; set; }
        public string TranslatedMeasure { get; set; }
        /// <summary>
        /// Text so a percentage amount can carry a "%" sign, which is stripped before parsing.
        /// </summary>
        public string Amount { get; set; }
        public GLAccount Account { get; set; }
        public bool ShowNextMonth { get; set; }
        public string TranslationKey { get; set; }
        public EndOfMonthApiAttributes ApiAttributes { get; set; }
		
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // One L10N instance is captured by every lambda below, so the action comparisons use
            // its localized strings.
            var l10n = new L10N();
            config.CreateMap<EndOfMonthAccrualsAndReversals, EndOfMonthStatusCheckAccrualsAndReversalsResponse>()
            .ForMember(x => x.Amount, y => y.MapFrom(z => decimal.Parse(z.Amount.Replace("%", string.Empty))))
            .ForMember(x => x.Action, y => y.MapFrom(z => z.Action == l10n.EOM_Accrue ? ACCRUAL : REVERSAL))
            .ForMember(x => x.Measure, y => y.MapFrom(z => z.Measure == DOLLARSMEASURE ? DOLLARS : z.Measure == PERCENTAGEMEASURE ? PERCENTAGE : PERCENTAGE_NET))
            .ForMember(x => x.AccrualCategoryGLAccountCode, y => y.MapFrom(z => z.Account.Number))
            .ForMember(x => x.CategoryDisplay, y => y.MapFrom(z => z.Account.Name));

            config.CreateMap<EndOfMonthStatusCheckAccrualsAndReversalsResponse, EndOfMonthAccrualsAndReversals>()
            .ForMember(x => x.Amount, y => y.MapFrom(z => z.Amount.ToString()))
            .ForMember(x => x.Action, y => y.MapFrom(z => z.Action == ACCRUAL ? l10n.EOM_Accrue : l10n.EOM_Reverse))
            .ForMember(x => x.Measure, y => y.MapFrom(z => z.Measure == DOLLARS ? DOLLARSMEASURE : z.Measure == PERCENTAGE ? PERCENTAGEMEASURE : PERCENTAGE_NETMEASURE))
            .ForMember(x => x.TranslatedMeasure, y => y.MapFrom(z => z.Measure == DOLLARS ? l10n.EOM_Dollars : z.Measure == PERCENTAGE ? l10n.EOM_PercentOfSales : l10n.EOM_PercentOfNetProfit))
            .ForMember(x => x.TranslationKey, y => y.MapFrom(z => z.Measure == DOLLARS ? l10n.EOM_Dollars : z.Measure == PERCENTAGE ? PERCENTAGEMEASURE_TRANSLATIONKEY : PERCENTAGE_NETMEASURE_TRANSLATIONKEY))
            .ForMember(x => x.Account, y => y.MapFrom(z => new GLAccount { Name = z.CategoryDisplay, Number = z.AccrualCategoryGLAccountCode, SortOrder = 0 }));

        }
    }
}
