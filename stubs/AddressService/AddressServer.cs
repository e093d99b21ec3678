// Stand-in for the outside address validation service (SmartyStreets' street address API): an HTTP
// server on 127.0.0.1 in the process, started on first use; GET /street-address answers, in that
// service's format, the stored "addresses" whose street is or starts with the words given, in the
// city, state and zip code where given.
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;

namespace Brinofen.Stubs
{
    public class StoredAddress
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string ZipCode { get; set; }
        public string County { get; set; }
    }

    public static class AddressServer
    {
        private static readonly object Gate = new object();
        private static HttpListener _listener;

        /// <summary>
        /// The address to call for a stored URL: the server listens on the URL's port, or, where
        /// another process holds that port, on a free one that the answered URL names instead.
        /// </summary>
        public static string Serve(string storedUrl, string authId, string authToken)
        {
            if (string.IsNullOrEmpty(storedUrl))
            {
                return storedUrl;
            }

            var url = new UriBuilder(storedUrl);
            lock (Gate)
            {
                if (_listener == null)
                {
                    _listener = Start(url.Port, authId, authToken) ?? Start(FreePort(), authId, authToken);
                }
            }

            url.Port = new Uri(_listener.Prefixes.First()).Port;
            return url.Uri.ToString();
        }

        private static HttpListener Start(int port, string authId, string authToken)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try
            {
                listener.Start();
            }
            catch (Exception e) when (e is HttpListenerException || e is SocketException)
            {
                listener.Close();
                return null;
            }

            new Thread(() =>
            {
                try
                {
                    while (listener.IsListening)
                    {
                        var context = listener.GetContext();
                        ThreadPool.QueueUserWorkItem(_ => Answer(context, authId, authToken));
                    }
                }
                catch (Exception e) when (e is HttpListenerException || e is ObjectDisposedException)
                {
                    // The listener was closed.
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static int FreePort()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        private static void Answer(HttpListenerContext context, string authId, string authToken)
        {
            var query = context.Request.QueryString;
            object body = null;
            if (query["auth-id"] != authId || query["auth-token"] != authToken)
            {
                context.Response.StatusCode = 401;
            }
            else if (context.Request.Url.AbsolutePath.TrimEnd('/') != "/street-address")
            {
                context.Response.StatusCode = 404;
            }
            else
            {
                int candidates;
                var street = Words(query["street"]);
                // Unlike the real street address API, which caps candidates at 10 and also takes a
                // batch of addresses by POST and numbers each input, this stub returns as many
                // candidates as asked and reads one address from the query string, so input_index
                // is always 0.
                body = Store.Table<StoredAddress>("addresses")
                    .Where(x => street.Length > 0 && (Words(x.Street) == street || Words(x.Street).StartsWith(street + " "))
                        && Same(x.City, query["city"]) && Same(x.State, query["state"]) && Same(x.ZipCode, query["zipcode"]))
                    .Take(int.TryParse(query["candidates"], out candidates) && candidates > 0 ? candidates : 1)
                    .Select((x, i) => new
                    {
                        input_index = 0,
                        candidate_index = i,
                        delivery_line_1 = x.Street,
                        last_line = x.City + " " + x.State + " " + x.ZipCode,
                        components = new { city_name = x.City, state_abbreviation = x.State, zipcode = x.ZipCode },
                        metadata = new { county_name = x.County }
                    }).ToList();
            }

            var bytes = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(body ?? new object[0]));
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = bytes.Length;
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static string Words(string text) => Regex.Replace((text ?? string.Empty).ToLowerInvariant(), @"[^a-z0-9]+", " ").Trim();

        private static bool Same(string stored, string given) => string.IsNullOrWhiteSpace(given) || Words(stored) == Words(given);
    }
}
