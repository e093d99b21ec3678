/*
 * Tests the data export API. GET lists the export tasks, and POST starts one, answering Status 1
 * when it starts and 0 while another export is still running. The test starts one export, then
 * keeps trying a second task until it is accepted, and finally reads the CSV file the first export
 * wrote under App_Data/Exports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Brinofen.Web.UI.Tests
{
    public class DataExportTests
    {
        private const string Export = "Administration/DataExport/Api/DataExport";

        /// <summary>
        /// Posts the export, requires a 200 answer, and returns the Status field of the JSON
        /// answer.
        /// </summary>
        private static int Start(string token, object export)
        {
            var response = Api.Send(HttpMethod.Post, Export, token, export);
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return (int)Api.Read<JObject>(response)["Status"];
        }

        [Fact]
        public void AnExportRunsInTheBackgroundForTheStoresOfItsTaskAndASecondStartMeanwhileIsBusy()
        {
            var token = Api.SignIn();
            Assert.Equal(new[] { "15 Minute Sales", "Brightway Product Mix", "Vendor Item Rules Export" },
                Api.Read<List<JObject>>(Api.Get(Export, token)).Select(x => (string)x["Name"]));

            var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data", "Exports");
            // Files left by earlier runs of task 136 are deleted so that Single below finds only
            // this run's file. The folder may not exist yet on the first run.
            Array.ForEach(Directory.Exists(folder) ? Directory.GetFiles(folder, "136_*") : new string[0], File.Delete);
            var export = new { TaskNameId = 136, TaskName = "Brightway Product Mix", ExportStartDate = "2024-03-01", ExportEndDate = "2024-03-02", DisableStoreSelector = true };
            // The first start answers 1. An immediate second start of the same export answers 0,
            // because the first is still running.
            Assert.Equal(1, Start(token, export));
            Assert.Equal(0, Start(token, export));

            var other = new { TaskNameId = 566, TaskName = "Vendor Item Rules Export", ExportStartDate = "2024-03-01", ExportEndDate = "2024-03-01", EntityIds = new[] { 5 } };
            var status = 0;
            // Tries the other task every 100 ms, up to 100 times (about 10 s), until it is
            // accepted, which shows the first export is no longer running.
            for (var i = 0; i < 100 && status == 0; i++)
            {
                Thread.Sleep(100);
                status = Start(token, other);
            }

            Assert.Equal(1, status);
            var lines = File.ReadAllLines(Directory.GetFiles(folder, "136_*").Single());
            // The file holds five lines, and one of them is the row of store 102 for the second
            // day of the range.
            Assert.Equal(5, lines.Length);
            Assert.Contains("Brightway Product Mix,102,Store 102,2024-03-02", lines);
        }
    }
}
