/*
 * Groups the utility threshold entries recorded against one status check, together with API
 * attributes. Unlike the threshold items it holds, it has no AutoMapper configuration of its own.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthStatusCheckUtility
    {        
        public long EndOfMonthStatusCheckId { get; set; }
        public List<EndOfMonthStatusCheckUtilityThreshold> Thresholds { get; set; }
        public EndOfMonthApiAttributes ApiAttributes { get; set; }        
    }
}
