/*
 * Serves one report as a file download. GET takes the report parameters from the query string,
 * POST reads them from the posted form, and both hand off to StreamReport. StreamReport resolves
 * the output format through OutputFormat's fixed lookup table and rejects unknown formats or blank
 * parameters with 400. It then fetches the report bytes from the reporting service and writes them
 * straight into the current HTTP response. The attachment name is built from the title (or name)
 * and the signed-in user's name. OutputFormat's table is filled once in its static constructor and
 * only read afterwards.
 */
using System;
using System.Net;
using System.Web;
using System.Web.Http;
using FileStreamResult = System.Web.Mvc.FileStreamResult;
using Brinofen.Legacy.Services.Contracts.QueryServices;
using Brinofen.Legacy.Services.Contracts.Requests;
using Brinofen.Web.UI.Areas.Core.Api.Interfaces;
using Brinofen.Web.UI.Config.WebApi;
using System.IO;

namespace Brinofen.Web.UI.Areas.Reporting.Api
{
    /// <summary>
    /// Anonymous access is allowed at the Web API level while QueryStringAuthenticationFilter is
    /// applied; StreamReport still reads _authenticationService.User to build the file name.
    /// </summary>
    [AllowAnonymous]
    [QueryStringAuthenticationFilter]
    [Route("Reporting/Api/DownloadReport")]
    public class DownloadReportController : ApiController
    {
        private readonly IAuthenticationService _authenticationService;
        private readonly IReportingService _reportingService;
        
        public DownloadReportController(
            IAuthenticationService authenticationService, 
            IReportingService reportingService)
        {
            _authenticationService = authenticationService;
            _reportingService = reportingService; 
        }

        // GET: Reporting/Api/DownloadReport
        public FileStreamResult Get(
            [FromUri] string name, 
            [FromUri] string parameters,
            [FromUri] string outputAs,
            [FromUri] string title)
        {
            return StreamReport(name, parameters, outputAs, title);
        }

        // POST: Reporting/Api/DownloadReport
        public FileStreamResult Post(
            [FromUri] string name,
            [FromUri] string outputAs,
            [FromUri] string title)
        {
            // POST reads parameters from the form field "parameters" rather than the URI; an
            // absent field yields null, which StreamReport rejects as missing.
            string parameters = HttpContext.Current.Request.Form.Get("parameters");
            return StreamReport(name, parameters, outputAs, title);
        }

        private FileStreamResult StreamReport(string name, 
            string parameters, string outputAs, string title)
        {
            // Lookup is case-insensitive through ToLower, so "PDF" finds the pdf entry; null or
            // any unlisted value yields null here.
            OutputFormat format = OutputFormat.GetOutputFormat(outputAs);
            if (format == null)
            {
                throw new CustomErrorMessageException(HttpStatusCode.BadRequest, new ErrorMessage("Invalid report output format: " + outputAs));
            }
            // Format is checked before parameters, so a request failing both reports only the
            // format error; whitespace-only parameters count as missing.
            if (string.IsNullOrWhiteSpace(parameters))
            {
                throw new CustomErrorMessageException(HttpStatusCode.BadRequest, new ErrorMessage("Parameters missing."));
            }

            ReportRequest request = new ReportRequest
            {
                Name = name,
                ParametersAsJson = parameters,
                OutputFormat = outputAs,
                Title = title
            };

            // The bytes are fetched before the response is touched, so a failure in the service
            // leaves the response unmodified.
            byte[] bytes = _reportingService.GetReport(request);

            // Title wins when non-empty, else name is used, so name must be non-null in that case;
            // e.g. title " Weekly Sales " for user jdoe gives "WeeklySales-jdoe".
            string fileName = $"{(string.IsNullOrEmpty(title) ? Strip(name) : Strip(title))}-{_authenticationService.User.UserName}";

            // Clear discards anything already buffered so only the report bytes are sent.
            HttpContext.Current.Response.Clear();
            HttpContext.Current.Response.Buffer = true;
            MemoryStream stream = new MemoryStream(bytes);
            HttpContext.Current.Response.ContentType = format.ContentType;
            // For pdf this produces e.g. attachment;filename=WeeklySales-jdoe.pdf.
            HttpContext.Current.Response.AddHeader(
                "content-disposition", string.Format("attachment;filename={0}.{1}", fileName, format.FileExtension));
            stream.WriteTo(HttpContext.Current.Response.OutputStream);
            HttpContext.Current.Response.Flush();
            // Ending the response after flushing stops anything further being written to it.
            HttpContext.Current.Response.End();

            return new FileStreamResult(stream, format.ContentType);
        }

        /// <summary>
        /// Trim removes outer whitespace of any kind, but Replace removes only inner space
        /// characters, so tabs inside the text remain.
        /// </summary>
        private string Strip(string input)
        {
            return input.Trim().Replace(" ", string.Empty);
        }
    }

    /// <summary>
    /// Its constructor is private, so only the three entries built in the static constructor ever
    /// exist.
    /// </summary>
    internal class OutputFormat
    {
        public readonly string Format;
        public readonly string ContentType;
        public readonly string FileExtension;

        /// <summary>
        /// Keys are lower case, which GetOutputFormat relies on after lowering its input.
        /// </summary>
        private static System.Collections.Generic.IDictionary<string, OutputFormat> OutputFormats;

        private OutputFormat(string format, string contentType, string fileExtension)
        {
            Format = format;
            ContentType = contentType;
            FileExtension = fileExtension;
        }

        static OutputFormat()
        {
            OutputFormats = new System.Collections.Generic.Dictionary<string, OutputFormat>();
            OutputFormats["excel"] = new OutputFormat("excel", "application/vnd.ms-excel", "xls");
            OutputFormats["pdf"] = new OutputFormat("pdf", "application/pdf", "pdf");
            OutputFormats["csv"] = new OutputFormat("csv", "text/csv", "csv");
        }

        /// <summary>
        /// Returns null rather than throwing for an unknown format; callers must check.
        /// </summary>
        internal static OutputFormat GetOutputFormat(string format)
        {
            OutputFormat outputFormat;
            OutputFormats.TryGetValue((format ?? string.Empty).ToLower(), out outputFormat);
            return outputFormat;
        }
    }
}
