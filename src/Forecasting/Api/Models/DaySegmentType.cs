/*
 * Describes a kind of day segment by its description and sort order, filled from a
 * DaySegmentTypeResponse by an AutoMapper map this class registers.
 */
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Brinofen.Web.UI.Areas.Forecasting.Api.Converters;
using AutoMapper;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class DaySegmentType : IConfigureAutoMapping 
    {
        #region Properties

        public long Id { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// SortOrder is carried as given; nothing here sorts by it.
        /// </summary>
        public short SortOrder { get; set; }

        #endregion

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            config.CreateMap<DaySegmentTypeResponse, DaySegmentType>();
        }
    } 
}
