/*
 * Lists forecast operations by their op codes together with the version number the collection
 * applies to.
 */
using System;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.Forecasting.Api.Models
{
    public class ForecastOperation
    {
        public string OpCode { get; set; }
    }

    public class ForecastOperationCollection
    {
        public long Version { get; set; }
        public IEnumerable<ForecastOperation> Operations { get; set; }
    }
}
