/*
 * Carries the end-of-month checklist state for one entity and applicable period: one pass flag per
 * check, the wage accrual amount with its period dates and day count, and nested comment and
 * refill groups. Scalar members copy from the response by matching names. The response holds
 * comments and refills as flat fields, and the mapping gathers them into two nested objects here.
 * Only the response-to-model direction is configured, so this type is read-only as far as mapping
 * goes.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Swashbuckle.Swagger.Annotations;
using System;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthStatusCheck : IConfigureAutoMapping
    {        
        public long Id { get; set; }
        public long EntityId { get; set; }
        public DateTime ApplicablePeriod { get; set; }
        public bool StockCountApplyStatus { get; set; }
        public bool DayFinalizeStatus { get; set; }
        public bool ExpenseTransferStatus { get; set; }
        public bool ExpenseUnpaidStatus { get; set; }
        public bool GiveawaysStatus { get; set; }
        public bool SupplierInvoiceStatus { get; set; }
        public bool UtilityThresholdStatus { get; set; }
        public bool WageAccrualStatus { get; set; }
        public decimal WageAccrualAmount { get; set; }
        public DateTime AccrualPeriodStartDate { get; set; }
        public DateTime AccrualPeriodEndDate { get; set; }
        public int AccrualPeriodDays { get; set; }
        public bool ReportsStatus { get; set; }
        public bool AccrualsAndReversalsStatus { get; set; }
        
        /// <summary>
        /// Set only through the ForMember rule below, never by name matching.
        /// </summary>
        public EndOfMonthComments Comments { get; set; }        
        
        /// <summary>
        /// Set only through the ForMember rule below; the count is a short, so it holds values up
        /// to 32767.
        /// </summary>
        public EndOfMonthRefills Refills { get; set; }

        public static void ConfigureAutoMapping(AutoMapper.IMapperConfigurationExpression config)
        {
            // Each ForMember call builds a new nested object from the response's Comments,
            // CommentsStatus and CommentsLastEditedByUserName, or its Refills and RefillsStatus.
            // Because the object is built on every map, Comments and Refills are non-null after
            // mapping even when the source fields hold null or default values.
            config.CreateMap<EndOfMonthStatusCheckResponse, EndOfMonthStatusCheck>()
            .ForMember(x => x.Comments, 
                opt => opt.MapFrom(src =>                    
                    new EndOfMonthComments
                    {
                        Comments = src.Comments,
                        CommentsStatus = src.CommentsStatus,
                        CommentsLastEditedByUserName = src.CommentsLastEditedByUserName
                    }
                )
            )            
            .ForMember(x => x.Refills,
                opt => opt.MapFrom(src =>
                    new EndOfMonthRefills
                    {
                        Refills = src.Refills,
                        RefillsStatus = src.RefillsStatus
                    }
                )
            );
        }
    }
}
