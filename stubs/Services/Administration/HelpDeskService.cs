// Stand-in for the Administration service tier's help desk scripts: the scripts come from the
// shared store; they run against a small SQLite database of their own (in memory for the life of
// the process, made by the store's "helpDeskDatabase" statements), with the request's parameter
// values bound as SQL parameters.
using System;
using System.Collections.Generic;
using System.Linq;
using Brinofen.Administration.Services.Contracts.CommandServices;
using Brinofen.Administration.Services.Contracts.QueryServices;
using Brinofen.Administration.Services.Contracts.Requests;
using Brinofen.Administration.Services.Contracts.Responses;
using Brinofen.Stubs;
using Mono.Data.Sqlite;

namespace Brinofen.Administration.Services
{
    public class StoredHelpDeskScript : HelpDeskScriptResponse
    {
        public bool IsActive { get; set; }
    }

    /// <summary>One run of an update script: who ran it, for which ticket and what it changed.</summary>
    public class HelpDeskScriptRun
    {
        public int ScriptId { get; set; }
        public long UserId { get; set; }
        public string TicketNumber { get; set; }
        public string ReasonText { get; set; }
        public int RecordCount { get; set; }
        public DateTime RunAt { get; set; }
    }

    public class HelpDeskService : IHelpDeskQueryService, IHelpDeskCommandService
    {
        private static readonly Lazy<SqliteConnection> Database = new Lazy<SqliteConnection>(() =>
        {
            var connection = new SqliteConnection("Data Source=:memory:");
            connection.Open();
            foreach (var statement in Store.Table<string>("helpDeskDatabase"))
            {
                using (var command = new SqliteCommand(statement, connection))
                {
                    command.ExecuteNonQuery();
                }
            }

            return connection;
        });

        public IEnumerable<HelpDeskScriptResponse> GetScripts(bool includeInactive)
        {
            return Store.Table<StoredHelpDeskScript>("helpDeskScripts").Where(x => includeInactive || x.IsActive).ToList();
        }

        public HelpDeskScriptExecuteResponse ExecuteReviewScript(HelpDeskScriptExecuteRequest request)
        {
            var response = new HelpDeskScriptExecuteResponse();
            lock (Store.Sync)
            {
                using (var command = Command(request.ReviewScript, request))
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        response.Results.Add(Enumerable.Range(0, reader.FieldCount)
                            .ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetValue(i)));
                    }
                }
            }

            response.RecordCount = response.Results.Count;
            return response;
        }

        public HelpDeskScriptExecuteResponse ExecuteUpdateScript(HelpDeskScriptExecuteRequest request)
        {
            lock (Store.Sync)
            {
                var response = new HelpDeskScriptExecuteResponse();
                using (var command = Command(request.ExecuteScript, request))
                {
                    response.RecordCount = command.ExecuteNonQuery();
                }

                Store.Table<HelpDeskScriptRun>("helpDeskScriptRuns").Add(new HelpDeskScriptRun
                {
                    ScriptId = request.Id,
                    UserId = request.UserId,
                    TicketNumber = request.TicketNumber,
                    ReasonText = request.ReasonText,
                    RecordCount = response.RecordCount,
                    RunAt = DateTime.Now
                });
                return response;
            }
        }

        private static SqliteCommand Command(string script, HelpDeskScriptExecuteRequest request)
        {
            var command = new SqliteCommand(script, Database.Value);
            foreach (var parameter in request.Parameters ?? new List<HelpDeskScriptExecuteRequestParameter>())
            {
                command.Parameters.AddWithValue("@" + parameter.Name, parameter.Value);
            }

            return command;
        }
    }
}
