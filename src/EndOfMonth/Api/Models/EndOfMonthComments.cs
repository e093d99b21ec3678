/*
 * Holds the free-text comments for an end-of-month check, a status flag for them and the name of
 * the user who last edited them; EndOfMonthStatusCheck's mapping fills it from flat response
 * fields.
 */
using AutoMapper;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Services.Shared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace Brinofen.Web.UI.Areas.EndOfMonth.Api.Models
{
    public class EndOfMonthComments
    {        
        public string Comments { get; set; }
        public bool CommentsStatus { get; set; }
        public string CommentsLastEditedByUserName { get; set; }
    }
}
