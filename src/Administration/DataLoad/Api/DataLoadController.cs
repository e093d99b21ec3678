/*
 * Accepts a multipart form upload and lets MultipartFormDataStreamProvider write its file parts to
 * disk under App_Data. Requests that are not multipart get 415, and a faulted read returns 500
 * carrying the exception. In every other case the response is empty.
 */
using System.Net;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;

namespace Brinofen.Web.UI.Areas.Administration.DataLoad.Api
{
    [Route("Administration/DataLoad/Api/DataLoad")]

    public class DataLoadController : ApiController
    {
        public Task<HttpResponseMessage> PostFormData()
        {
            // Check if the request contains multipart/form-data.
            if (!Request.Content.IsMimeMultipartContent())
            {
                throw new HttpResponseException(HttpStatusCode.UnsupportedMediaType);
            }

            // Resolved on the request thread before any asynchronous reading begins.
            string root = System.Web.HttpContext.Current.Server.MapPath("~/App_Data");
            var provider = new MultipartFormDataStreamProvider(root);

            // Read the form data and store temp file.
            return Request.Content.ReadAsMultipartAsync(provider).
                ContinueWith<HttpResponseMessage>(o =>
                {
                    if (o.IsFaulted)
                    {
                        return Request.CreateErrorResponse(HttpStatusCode.InternalServerError, o.Exception);
                    }

                    // A new HttpResponseMessage defaults to 200 OK with no content.
                    return new HttpResponseMessage();
                });

        }
    }
}
