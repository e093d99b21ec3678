/*
 * Walks petty cash for store 3 through three stages. It reads yesterday's transactions and the
 * lookup lists, saves a transaction with a reimbursement, and deletes it. The saved comment
 * carries a Guid, so its absence after the delete can be checked among persisted rows.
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
    public class PettyCashTests
    {
        [Fact]
        public void PettyCashIsListedSavedWithReimbursementAndDeleted()
        {
            var token = Api.SignIn();
            // Yesterday, formatted yyyy-MM-dd, used for both the businessDay query and the body.
            var day = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");
            var transactions = "Api/Entity/3/Financial/PettyCashTransactions?businessDay=" + day;
            Assert.Contains(Api.Read<List<JObject>>(Api.Get(transactions, token)), x => (string)x["Comments"] == "Window cleaner" && (string)x["PettyCashType"] == "Paid Out");
            Assert.Equal(1, (long)Api.Read<JObject>(Api.Get("Api/Financial/PettyCashReimburseDetails?transactionPettyCashId=1", token))["DeptId"]);
            Assert.Equal(3, Api.Read<List<JObject>>(Api.Get("Api/Financial/PettyCashTypes", token)).Count);
            Assert.Equal(2, Api.Read<List<JObject>>(Api.Get("Api/Financial/PettyCashReimburseDepartments", token)).Count);
            Assert.Equal(2, Api.Read<List<JObject>>(Api.Get("Api/Financial/PettyCashReimburseSubjects", token)).Count);
            Assert.Equal("6400-100", Api.Read<string>(Api.Get("Api/Entity/3/Financial/ReimbursementGLAccountNumber", token)));

            var pettyCash = new { BusinessDay = day, PettyCashTypeId = 1, TotalAmount = 22.75m, Comments = "Light bulbs " + Guid.NewGuid() };
            // reimburseId is empty, so the saved transaction's ReimburseId is read from the
            // response and compared with the details below.
            var saved = Api.Read<JObject>(Api.Send(HttpMethod.Post, "Api/Entity/3/Financial/PettyCashWithReimburse?userId=99&reimburseId=&deptId=2&subjectId=1", token, pettyCash));
            var details = Api.Read<JObject>(Api.Get("Api/Financial/PettyCashReimburseDetails?transactionPettyCashId=" + saved["Id"], token));
            // Nullable longs make a missing field show as null instead of failing the cast.
            Assert.Equal(new long?[] { (long)saved["ReimburseId"], 2, 1 }, new[] { "ReimburseId", "DeptId", "SubjectId" }.Select(x => (long?)details[x]));

            // The delete's status is not checked; its effect is, through the listing and a
            // NotFound for the details.
            Api.Send(HttpMethod.Delete, $"Api/Entity/3/Financial/DeletePettyCash?pettyCashId={saved["Id"]}&userId=99", token);
            Assert.DoesNotContain(Api.Read<List<JObject>>(Api.Get(transactions, token)), x => (string)x["Comments"] == pettyCash.Comments);
            Assert.Equal(HttpStatusCode.NotFound, Api.Get("Api/Financial/PettyCashReimburseDetails?transactionPettyCashId=" + saved["Id"], token).StatusCode);
        }
    }
}
