/*
 * Holds one day segment, with its type and start and end times, as returned by the forecasting API
 * and filled from a DaySegmentResponse through AutoMapper.
 */
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using System;
using Newtonsoft.Json;
using Brinofen.Web.UI.Areas.Forecasting.Api.Converters;
using AutoMapper;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class DaySegment : IConfigureAutoMapping 
    {
        #region Properties

        public long Id { get; set; }
        public DaySegmentType DaySegmentType { get; set; }
        public DateTime StartTime { get; set; }
        public DateTime EndTime { get; set; }

        #endregion

        /// <summary>
        /// Registers the response-to-model map in the shared configuration; AutoMapper fills each
        /// property from the source member with the same name.
        /// </summary>
        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<DaySegmentResponse, DaySegment>();
        }
    } 
}
