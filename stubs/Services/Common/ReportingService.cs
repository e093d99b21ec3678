// Stand-in for the legacy reporting service and the report server behind it (a renderer that is
// not rebuilt): a report is rendered from its name, title and parameters into a plain document of
// the requested format (csv, excel as SpreadsheetML, pdf); reports generated for later download
// are written to the folder the reportOutputFolder setting names and kept as cached reports of
// the user; the daily sales notice of an authorised banking close is kept in the store (table
// dailySalesNotifications) with the close's figures.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using Brinofen.Financial.Services.Contracts.Responses;
using Brinofen.Foundation.Services;
using Brinofen.Foundation.Services.Contracts.Responses;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Legacy.Services.Contracts.Requests;
using Brinofen.Services.Shared.Exceptions;
using Brinofen.Stubs;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brinofen.Legacy.Services
{
    public class DailySalesNotification
    {
        public long BankingCloseId { get; set; }
        public long EntityId { get; set; }
        public DateTime BusinessDay { get; set; }
        public double? NetSales { get; set; }
        public long UserId { get; set; }
        public string UserName { get; set; }
    }

    public class ReportingService : IReportingService
    {
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        public byte[] GetReport(ReportRequest request)
        {
            return Render(request.OutputFormat, Rows(request));
        }

        public void GetReports(IEnumerable<ReportRequest> requests, long userId)
        {
            foreach (var request in requests)
            {
                Cache(request.Name, request.Title ?? request.Name, request.OutputFormat, request.EntityId, Rows(request), userId);
            }
        }

        public void GetCombinedReports(IEnumerable<ReportRequest> requests, long userId)
        {
            // One document of the first request's format: each report's rows, a blank row between.
            var list = requests.ToList();
            Cache(string.Join(", ", list.Select(x => x.Name)), string.Join(" + ", list.Select(x => x.Title ?? x.Name)),
                list.First().OutputFormat, list.First().EntityId,
                list.SelectMany((x, i) => (i == 0 ? new List<string[]>() : new List<string[]> { new string[0] }).Concat(Rows(x))).ToList(), userId);
        }

        /// <summary>The daily sales notice of an authorised banking close, kept with the close's figures.</summary>
        public void GenerateDailySalesAutoNotification(long bankingCloseId, long userId, string userName)
        {
            lock (Store.Sync)
            {
                var close = Store.Table<BankingCloseResponse>("bankingCloses").FirstOrDefault(x => x.Id == bankingCloseId)
                    ?? throw new MissingResourceException("Banking close " + bankingCloseId + " not found.");
                Store.Table<DailySalesNotification>("dailySalesNotifications").Add(new DailySalesNotification
                {
                    BankingCloseId = close.Id,
                    EntityId = close.EntityId,
                    BusinessDay = close.BankingDate,
                    NetSales = close.NetSales,
                    UserId = userId,
                    UserName = userName
                });
            }
        }

        private static void Cache(string name, string title, string format, long? entityId, List<string[]> rows, long userId)
        {
            var bytes = Render(format, rows);
            var user = Store.Table<StoredUser>("users").First(x => x.Id == userId);
            lock (Store.Sync)
            {
                var reports = ReportingQueryService.CachedReports;
                var id = (int)Store.NextId(reports, x => x.Id);
                var folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Store.Setting<string>("reportOutputFolder") ?? "reports");
                var fileName = string.Format("{0}-{1}.{2}", id, Regex.Replace(title, @"[^\w-]", string.Empty), Extension(format));
                Directory.CreateDirectory(folder);
                File.WriteAllBytes(Path.Combine(folder, fileName), bytes);
                reports.Add(new CachedReportResponse
                {
                    Id = id,
                    Report = name,
                    Title = title,
                    DateGenerated = DateTime.SpecifyKind(DateTime.UtcNow, DateTimeKind.Unspecified),
                    UserId = userId,
                    EntityId = entityId ?? user.EntityId,
                    StatusId = (long)CachedReportStatus.Ready,
                    TypeId = (long)CachedReportType.Report,
                    OutputPath = Path.GetFullPath(Path.Combine(folder, fileName)),
                    FileName = fileName,
                    UserName = user.UserName
                });
            }
        }

        /// <summary>The report's name and title, then each parameter's name and value.</summary>
        private static List<string[]> Rows(ReportRequest request)
        {
            var rows = new List<string[]> { new[] { "Report", request.Name }, new[] { "Title", request.Title } };
            JObject parameters = null;
            try
            {
                parameters = JObject.Parse(request.ParametersAsJson ?? "{}");
            }
            catch (JsonReaderException)
            {
            }

            rows.AddRange(parameters?.Properties().Select(p => new[] { p.Name, p.Value.Type == JTokenType.String ? (string)p.Value : p.Value.ToString(Formatting.None) })
                ?? new[] { new[] { "Parameters", request.ParametersAsJson } });
            return rows;
        }

        private static string Extension(string format)
        {
            switch ((format ?? string.Empty).ToLower())
            {
                case "csv": return "csv";
                case "excel": return "xls";
                case "pdf": return "pdf";
                default: throw new NotSupportedException("Unknown report output format: " + format);
            }
        }

        private static byte[] Render(string format, List<string[]> rows)
        {
            switch (Extension(format))
            {
                case "csv":
                    return Encoding.UTF8.GetBytes(string.Concat(rows.Select(r => string.Join(",", r.Select(Csv)) + "\r\n")));
                case "xls":
                    return Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?>\r\n<Workbook xmlns=\"urn:schemas-microsoft-com:office:spreadsheet\" "
                        + "xmlns:ss=\"urn:schemas-microsoft-com:office:spreadsheet\"><Worksheet ss:Name=\"Report\"><Table>"
                        + string.Concat(rows.Select(r => "<Row>" + string.Concat(r.Select(c => "<Cell><Data ss:Type=\"String\">" + SecurityElement.Escape(c ?? string.Empty) + "</Data></Cell>")) + "</Row>"))
                        + "</Table></Worksheet></Workbook>");
                default:
                    return Pdf(rows);
            }
        }

        private static string Csv(string value)
        {
            value = value ?? string.Empty;
            return value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) < 0 ? value : "\"" + value.Replace("\"", "\"\"") + "\"";
        }

        /// <summary>A one-page PDF with a line of text a row.</summary>
        private static byte[] Pdf(List<string[]> rows)
        {
            var content = "BT /F1 11 Tf 14 TL 50 750 Td "
                + string.Concat(rows.Select(r => "(" + string.Join("  ", r).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)") + ") Tj T* "))
                + "ET";
            var objects = new[]
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
                "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
                "<< /Length " + content.Length + " >>\nstream\n" + content + "\nendstream"
            };
            var pdf = new StringBuilder("%PDF-1.4\n");
            var offsets = new List<int>();
            for (var i = 0; i < objects.Length; i++)
            {
                offsets.Add(pdf.Length);
                pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
            }

            var xref = pdf.Length;
            pdf.Append("xref\n0 ").Append(objects.Length + 1).Append("\n0000000000 65535 f \n");
            offsets.ForEach(x => pdf.Append(x.ToString("D10")).Append(" 00000 n \n"));
            pdf.Append("trailer\n<< /Size ").Append(objects.Length + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");

            // One byte a character, so lengths and offsets count bytes.
            return Latin1.GetBytes(pdf.ToString());
        }
    }
}
