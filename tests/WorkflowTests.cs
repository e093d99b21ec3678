/*
 * Drives the financial workflow API of one entity through a business day. It reads the current
 * workflow and its tasks, then starts, completes, overrides and rolls back tasks, checking the
 * status ids that come back. After that it completes, force-completes, rolls back and completes
 * the workflow by date. A second test checks which business day GetCurrentWorkflow returns for
 * entities whose stored workflows are in progress, complete or missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class WorkflowTests
    {
        /// <summary>
        /// Every workflow action is scoped to an entity id in the route.
        /// </summary>
        private static string Url(long entityId, string action) => $"Api/Entity/{entityId}/Financial/Workflow/{action}";

        [Fact]
        public void TheDaysWorkflowTasksAreWorkedThroughCompletedAndRolledBack()
        {
            var token = Api.SignIn();
            // The store day is the UTC date shifted back five hours, so near midnight UTC it is
            // still the previous date.
            var storeDay = DateTime.UtcNow.AddHours(-5).Date;
            var workflow = Api.Read<JObject>(Api.Get(Url(2, "GetCurrentWorkflow"), token));
            Assert.Equal(storeDay, (DateTime)workflow["BusinessDay"]);
            var instance = (long)workflow["InstanceID"];
            Assert.True(Api.Read<bool>(Api.Get(Url(2, "GetWorkflowActive"), token)));
            var day = storeDay.ToString("yyyy-MM-dd");
            // The task ids in reply order; the calls below address tasks by index 0 to 2.
            var tasks = Api.Read<List<JObject>>(Api.Get(Url(2, "GetTasksByDay?businessDay=" + day), token)).Select(x => (long)x["WorkflowStatusID"]).ToList();
            // Posts or gets with no body on entity 2.
            Func<HttpMethod, string, HttpResponseMessage> send = (method, action) => Api.Send(method, Url(2, action), token);

            // Task 3 is expected to depend on tasks 1 and 2.
            Assert.Equal(new long[] { 1, 2 }, Api.Read<long[]>(send(HttpMethod.Get, $"CheckDependencies?instanceId={instance}&taskId=3")));
            // The second task can't be completed yet, so the reply is false.
            Assert.False(Api.Read<bool>(send(HttpMethod.Post, "CompleteTask?workflowTaskId=" + tasks[1])));
            send(HttpMethod.Post, "StartTask?workflowTaskId=" + tasks[0]);
            Assert.True(Api.Read<bool>(send(HttpMethod.Post, "CompleteTask?workflowTaskId=" + tasks[0])));
            // The override is later shown as Override true on the second task.
            send(HttpMethod.Post, $"OverrideTask?workflowTaskId={tasks[1]}&overrideReason=none");
            Assert.True(Api.Read<bool>(send(HttpMethod.Post, "RunTaskConfirmation?instanceId=" + instance)));
            // After this call the statuses read 4, 4, 1, 1: the third task goes back to 1 and the
            // fourth was never touched.
            send(HttpMethod.Post, "RollbackTask?workflowTaskId=" + tasks[2]);
            var states = Api.Read<List<JObject>>(Api.Get(Url(2, "GetTasksByDay?businessDay=" + day), token));
            Assert.Equal(new[] { 4, 4, 1, 1 }, states.Select(x => (int)x["StatusID"]));
            Assert.True((bool)states[1]["Override"]);

            // Open tasks keep the workflow from completing; forcing completes it.
            Api.Send(HttpMethod.Post, Url(2, "CompleteWorkflow"), token, new { InstanceID = instance });
            Assert.Equal(2, (int)Api.Read<JObject>(Api.Get(Url(2, "GetWorkflowByDay?businessDay=" + day), token))["StatusID"]);
            send(HttpMethod.Post, "ForceCompleteWorkflow?instanceId=" + instance);
            Assert.Equal(4, (int)Api.Read<JObject>(Api.Get(Url(2, "GetCurrentWorkflow"), token))["StatusID"]);

            // This action takes the instance nested in the body together with a reason.
            Api.Send(HttpMethod.Post, Url(2, "RollbackWorkflow"), token, new { Instance = new { InstanceID = instance }, RollbackReason = "Recount" });
            Assert.Equal(3, (int)Api.Read<JObject>(Api.Get(Url(2, "GetCurrentWorkflow"), token))["StatusID"]);
            // After the rollback the workflow can be completed again by its date string.
            send(HttpMethod.Post, "CompleteWorkflowByDate?workflowDate=" + day);
            Assert.Equal(4, (int)Api.Read<JObject>(Api.Get(Url(2, "GetCurrentWorkflow"), token))["StatusID"]);
        }

        [Fact]
        public void TheCurrentWorkflowOpensTheNextTradingDayOnlyWhenNeeded()
        {
            var token = Api.SignIn();

            // In progress: kept.
            Assert.Equal(DateTime.Today.AddDays(-2), (DateTime)Api.Read<JObject>(Api.Get(Url(3, "GetCurrentWorkflow"), token))["BusinessDay"]);

            // Complete: the next trading day's workflow.
            var next = Api.Read<JObject>(Api.Get(Url(4, "GetCurrentWorkflow"), token));
            Assert.Equal(DateTime.Today.AddDays(-1), (DateTime)next["BusinessDay"]);
            Assert.Equal(1, (int)next["StatusID"]);

            // No trading day stored.
            Assert.Equal(HttpStatusCode.NotFound, Api.Get(Url(1, "GetCurrentWorkflow"), token).StatusCode);
            // Entity 4 has no workflow for this date, so the reply is 404.
            Assert.Equal(HttpStatusCode.NotFound, Api.Send(HttpMethod.Post, Url(4, "CompleteWorkflowByDate?workflowDate=2020-01-01"), token).StatusCode);
        }
    }
}
