/*
 * Names a forecast by its entity, id and version for an update request.
 */
using Brinofen.Forecasting.Services.Contracts.Requests;
using System;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class ForecastUpdateHeader
    {
        public long EntityId { get; set; }

        public long Id { get; set; }

        public long Version { get; set; }
    }

}
