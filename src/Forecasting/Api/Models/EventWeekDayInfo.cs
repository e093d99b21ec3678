/*
 * Reports for one date whether the business is closed and which event profile tags apply to it. No
 * mapping is registered for this class.
 */
using Brinofen.Web.UI.Config.Converters;
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;
using Newtonsoft.Json;
using System.Collections.Generic;
using AutoMapper;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class EventWeekDayInfo
    {
        /// <summary>
        /// Date is serialized through DateNoTimezoneConverter instead of Json.NET's default date
        /// handling.
        /// </summary>
        [JsonConverter(typeof(DateNoTimezoneConverter))]
        public DateTime Date { get; set; } 
        public bool IsClosed { get; set; } 
        
        public IEnumerable<EventProfileTag> EventProfileTags { get; set; }

        public EventWeekDayInfo()
        {
        }
    }  
}
