/*
 * Turns an EventProfileResponse into the API's event profile. Plain members are copied by
 * AutoMapper, while three members are skipped and built afterwards. The after-map step parses the
 * interval list and decides whether sales item adjustments are quantities or percentages, and that
 * decision also sets IsPercentageAdjustments.
 */
using AutoMapper;
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Web.UI.Areas.Forecasting.Api.Enums;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{ 
    public class EventProfile : IConfigureAutoMapping 
    {
        #region Properties

        public long Id { get; set; }
        public long EntityId { get; set; }
        public string Name { get; set; }
        public EventProfileSource Source { get; set; }
        public IEnumerable<EventProfileHistory> History { get; set; }
        public IEnumerable<EventProfileTag> Tags { get; set; }
        public IEnumerable<double> Adjustments { get; set; }
        public IEnumerable<long> SelectedIntervals { get; set; }
        public IEnumerable<SalesItemAdjustment> SalesItemAdjustments { get; set; }
        public bool IsPercentageAdjustments { get; set; }

        #endregion

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // These three members differ in shape from their source, so they are ignored here and
            // set only in AfterMap.
            config.CreateMap<EventProfileResponse, EventProfile>()
                .ForMember(x => x.SelectedIntervals, opt => { opt.Ignore(); })
                .ForMember(x => x.SalesItemAdjustments, opt => { opt.Ignore(); })
                .ForMember(x => x.IsPercentageAdjustments, opt => { opt.Ignore(); })
                .AfterMap((src, dst) =>
                {
                    // A comma-separated string such as "3,7" becomes [3, 7]; null or blank gives
                    // an empty list, and a non-numeric piece makes long.Parse throw.
                    List<long> intervals = new List<long>();
                    if (!string.IsNullOrWhiteSpace(src.SelectedIntervals))
                    {
                        intervals.AddRange(src.SelectedIntervals.Split(',').Select(s => long.Parse(s)).ToList());
                    }
                    dst.SelectedIntervals = intervals;
                    
                    // A single adjustment with a non-null QuantityAdjustment switches the whole
                    // profile to quantity mode.
                    bool quantityAdjustment = src.SalesItemAdjustments.Count(a => a.QuantityAdjustment != null) > 0;
                    if (quantityAdjustment)
                    {
                        // Positive quantities are summed per sales item and rounded to a whole
                        // number, with the first row's price kept; for example, 1.4 and 1.3 for
                        // item 5 give 3.
                        dst.SalesItemAdjustments = src.SalesItemAdjustments
                            .Where(x => x.QuantityAdjustment > 0 && x.QuantityAdjustment != null)  
                            .GroupBy(g => g.SalesItemId)
                            .Select(s =>
                                new SalesItemAdjustment()
                                {
                                    SalesItemId = s.First().SalesItemId,
                                    TransactionAdjustment = Math.Round(s.Sum(x => { if (!x.QuantityAdjustment.HasValue) { return 0d; } return x.QuantityAdjustment.Value; }), 0),
                                    Price = s.First().Price
                                }).ToList();
                    }
                    else
                    { 
                        // Rows repeating the same item and transaction adjustment collapse to one,
                        // and only positive adjustments are kept.
                        var distinctAdjustments = src.SalesItemAdjustments.GroupBy(
                            f => new { f.SalesItemId, f.TransactionAdjustment }).Select(s => s.First()).ToList();

                        dst.SalesItemAdjustments = distinctAdjustments.Where(x => x.TransactionAdjustment > 0).Select(s => new SalesItemAdjustment
                        {
                            SalesItemId = s.SalesItemId,
                            TransactionAdjustment = s.TransactionAdjustment,
                            Price = s.Price
                        }).ToList();
                    }

                    dst.IsPercentageAdjustments = !quantityAdjustment;
                });
        }
    }
} 
