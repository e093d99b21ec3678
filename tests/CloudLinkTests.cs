/*
 * Checks the cloud-link status and daily checksum endpoints against stored data. Each test signs
 * in, sends GET requests with the returned token, and asserts on the JSON answer or the status
 * code. The transaction and resend checks ask for the day before today, so they pass only while
 * the stored transactions fall on that day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using Brinofen.Administration.Services;
using Brinofen.Stubs;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class CloudLinkTests
    {
        /// <summary>
        /// The checksum API routes share this prefix, and each action name is appended to it.
        /// </summary>
        private const string Checksum = "Administration/DailyChecksum/Api/";

        /// <summary>
        /// This is computed once when the class is first used, in the yyyy-MM-dd form that
        /// SelectedDate is sent in.
        /// </summary>
        private static readonly string Yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd");

        [Fact]
        public void InstancesAndSettingsComeFromTheStoredData()
        {
            var token = Api.SignIn();
            var instances = Api.Read<List<JObject>>(Api.Get("Administration/CloudLinkStatus/Api/CloudLinkStatus/GetInstances", token));

            // Each instance is flattened to "name status", so one comparison checks the order and
            // both fields.
            Assert.Equal(new[] { "CL-EAST-01 Running", "CL-WEST-01 Degraded" }, instances.Select(x => x["InstanceName"] + " " + x["InstanceStatus"]));
            Assert.Equal("Stopped", (string)instances[1]["Services"][0]["ServiceStatus"]);
            Assert.Equal(30, (int)Api.Read<JObject>(Api.Get("Administration/CloudLinkStatus/Api/CloudLinkStatus/GetSettings", token))["RefreshIntervalInSeconds"]);
        }

        [Fact]
        public void ADaysTransactionsAreListedAndResentWhereCloudLinkLacksThem()
        {
            var token = Api.SignIn();
            var transactions = Api.Read<List<JObject>>(Api.Get(Checksum + $"GetTransactions?StoreNumber=101&SelectedDate={Yesterday}&EntityId=3", token));
            // A transaction with no value in that field reads as null through the long? cast, so
            // the missing id is asserted by its position.
            Assert.Equal(new long?[] { 5001, null, 5003 }, transactions.Select(x => (long?)x["TransactionIdQUAREBEX"]));

            // Store 101 has transactions to resend for the day and answers true, while store 102
            // answers false for the same day.
            Assert.True(Api.Read<bool>(Api.Get(Checksum + $"GetResendTransactionsByDate?StoreNumber=101&SelectedDate={Yesterday}&EntityId=3", token)));
            Assert.False(Api.Read<bool>(Api.Get(Checksum + $"GetResendTransactionsByDate?StoreNumber=102&SelectedDate={Yesterday}&EntityId=4", token)));
            Assert.True(Api.Read<bool>(Api.Get(Checksum + "GetResendTransactionByTransactionId?StoreNumber=102&PosTransactionId=6002&EntityId=4&UserId=40", token)));
            // The last stored resend must carry user 1 even though the query passes UserId=40, so
            // the recorded user does not come from that query value.
            Assert.Equal(1, Store.Table<TransactionResend>("transactionResends").Last().UserId);
            // An unknown transaction id answers false rather than an error status.
            Assert.False(Api.Read<bool>(Api.Get(Checksum + "GetResendTransactionByTransactionId?StoreNumber=102&PosTransactionId=9999&EntityId=4", token)));
        }

        [Fact]
        public void AStoreOutsideTheUsersEntityIsForbidden()
        {
            var token = Api.SignIn("support", "support123");

            // The support user may read store 101 of entity 3 but is refused store 201 of entity 5
            // with 403.
            Assert.Equal(HttpStatusCode.OK, Api.Get(Checksum + $"GetTransactions?StoreNumber=101&SelectedDate={Yesterday}&EntityId=3", token).StatusCode);
            Assert.Equal(HttpStatusCode.Forbidden, Api.Get(Checksum + $"GetResendTransactionsByDate?StoreNumber=201&SelectedDate={Yesterday}&EntityId=5", token).StatusCode);
        }
    }
}
