/*
 * Represents a sales item by id, item code and description. It maps in both directions: from
 * service responses into this model, and from this model into outgoing requests.
 */
using Brinofen.Forecasting.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Brinofen.Web.UI.Areas.Forecasting.Api.Converters;
using AutoMapper;
using Brinofen.Forecasting.Services.Contracts.Requests;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class SalesItem : IConfigureAutoMapping 
    {
        #region Properties

        public long Id { get; set; }
        public string ItemCode { get; set; }
        public string Description { get; set; }

        #endregion

        public static void ConfigureAutoMapping(IMapperConfigurationExpression config)
        {
            // The outgoing map lets a model received from the client be converted into a
            // SalesItemRequest for the forecasting services.
            config.CreateMap<SalesItem, SalesItemRequest>();
            config.CreateMap<SalesItemResponse, SalesItem>();
        }
    } 
}
