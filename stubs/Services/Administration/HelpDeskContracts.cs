// Stand-in for the Administration service tier's help desk script contracts: the members the web
// application calls or maps.
using System.Collections.Generic;

namespace Brinofen.Administration.Services.Contracts.QueryServices
{
    using Brinofen.Administration.Services.Contracts.Responses;

    public interface IHelpDeskQueryService
    {
        IEnumerable<HelpDeskScriptResponse> GetScripts(bool includeInactive);
    }
}

namespace Brinofen.Administration.Services.Contracts.CommandServices
{
    using Brinofen.Administration.Services.Contracts.Requests;
    using Brinofen.Administration.Services.Contracts.Responses;

    public interface IHelpDeskCommandService
    {
        HelpDeskScriptExecuteResponse ExecuteReviewScript(HelpDeskScriptExecuteRequest request);

        HelpDeskScriptExecuteResponse ExecuteUpdateScript(HelpDeskScriptExecuteRequest request);
    }
}

namespace Brinofen.Administration.Services.Contracts.Responses
{
    public class HelpDeskScriptResponse
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ReviewScript { get; set; }
        public string ExecuteScript { get; set; }
        public string LocaleKey { get; set; }
        public List<HelpDeskScriptResponseParameter> Parameters { get; set; } = new List<HelpDeskScriptResponseParameter>();
    }

    public class HelpDeskScriptResponseParameter
    {
        public string Name { get; set; }
        public string Type { get; set; }
        public string Label { get; set; }
    }

    /// <summary>The rows a review script returned, or the number of rows an update script changed.</summary>
    public class HelpDeskScriptExecuteResponse
    {
        public List<Dictionary<string, object>> Results { get; set; } = new List<Dictionary<string, object>>();
        public int RecordCount { get; set; }
    }
}

namespace Brinofen.Administration.Services.Contracts.Requests
{
    public class HelpDeskScriptExecuteRequest
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string ReviewScript { get; set; }
        public string ExecuteScript { get; set; }
        public string TicketNumber { get; set; }
        public string ReasonText { get; set; }
        public List<HelpDeskScriptExecuteRequestParameter> Parameters { get; set; }
        public long UserId { get; set; }
    }

    public class HelpDeskScriptExecuteRequestParameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
