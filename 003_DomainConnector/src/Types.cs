/*
 * Holds the connector's settings and wire types, and the two HTTP calls to the cloud API.
 * getAdConnectorCloudApiClient builds one HttpClient with an optional proxy, a base address ending
 * in exactly one slash, and a bearer token. pollForNextMessage and postHandledMessageRequest send
 * relative requests through send. send blocks on each async call and turns non-success statuses
 * and transport failures into HttpError results. Message and HandledMessageRequest map to
 * snake_case JSON names through JsonPropertyName, so their C# property names never appear on the
 * wire.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Threading.Tasks;
using Microsoft.FSharp.Collections;
using Microsoft.FSharp.Core;

namespace DomainConnector
{
    public static class Types
    {
        [Serializable]
        public sealed class ProxyCredentials
        {
            public string user { get; }
            public string password { get; }

            public ProxyCredentials(string user, string password)
            {
                this.user = user;
                this.password = password;
            }
        }

        [Serializable]
        public sealed class ProxySettings
        {
            public string url { get; }
            public int port { get; }
            /// <summary>
            /// None is null at run time, which is what the null checks in
            /// getAdConnectorCloudApiClient test; with None the proxy gets no credentials.
            /// </summary>
            public FSharpOption<ProxyCredentials> credentials { get; }

            public ProxySettings(string url, int port, FSharpOption<ProxyCredentials> credentials)
            {
                this.url = url;
                this.port = port;
                this.credentials = credentials;
            }
        }

        [Serializable]
        public sealed class Settings
        {
            public string logLocation { get; }
            public string baseUri { get; }
            public string token { get; }
            public string domain { get; }
            public string tenantId { get; }
            /// <summary>
            /// When None, the handler keeps its default proxy behaviour.
            /// </summary>
            public FSharpOption<ProxySettings> proxy { get; }
            public bool multiDc { get; }

            public Settings(string logLocation, string baseUri, string token, string domain, string tenantId, FSharpOption<ProxySettings> proxy, bool multiDc)
            {
                this.logLocation = logLocation;
                this.baseUri = baseUri;
                this.token = token;
                this.domain = domain;
                this.tenantId = tenantId;
                this.proxy = proxy;
                this.multiDc = multiDc;
            }
        }

        /// <summary>
        /// One message of the poll's JSON array.
        /// </summary>
        [Serializable]
        public sealed class Message
        {
            /// <summary>
            /// System.Text.Json matches the JsonConstructor parameters to these properties by name,
            /// case-insensitively. Renaming a parameter without its property, or the reverse,
            /// leaves that value unset when reading JSON.
            /// </summary>
            [JsonPropertyName("message_id")] public string bv { get; }
            [JsonPropertyName("sync_type")] public string bw { get; }
            [JsonPropertyName("upn")] public string bx { get; }
            [JsonPropertyName("domain")] public string bz { get; }
            [JsonPropertyName("public_key")] public string ca { get; }

            [JsonConstructor]
            public Message(string bv, string bw, string bx, string bz, string ca)
            {
                this.bv = bv;
                this.bw = bw;
                this.bx = bx;
                this.bz = bz;
                this.ca = ca;
            }
        }

        [Serializable]
        public sealed class HandledMessageRequest
        {
            [JsonPropertyName("message_id")] public string messageId { get; }
            [JsonPropertyName("tenant_id")] public string tenantId { get; }
            /// <summary>
            /// System.Text.Json writes Some as the bare string and None as JSON null; the post test
            /// checks both.
            /// </summary>
            [JsonPropertyName("error")] public FSharpOption<string> error { get; }
            [JsonPropertyName("error_message")] public FSharpOption<string> errorMessage { get; }

            public HandledMessageRequest(string messageId, string tenantId, FSharpOption<string> error, FSharpOption<string> errorMessage)
            {
                this.messageId = messageId;
                this.tenantId = tenantId;
                this.error = error;
                this.errorMessage = errorMessage;
            }
        }

        /// <summary>
        /// A failed call: the status code when the server answered, and the response or exception
        /// text.
        /// </summary>
        [Serializable]
        public sealed class HttpError
        {
            /// <summary>
            /// None when the request failed before any response arrived.
            /// </summary>
            public FSharpOption<HttpStatusCode> statusCode { get; }
            public string message { get; }

            public HttpError(FSharpOption<HttpStatusCode> statusCode, string message)
            {
                this.statusCode = statusCode;
                this.message = message;
            }

            /// <summary>
            /// Example: a 401 reply gives "HTTP error 401 (Unauthorized): " followed by the
            /// response body.
            /// </summary>
            public override string ToString() =>
                statusCode == null
                    ? "HTTP request failed: " + message
                    : "HTTP error " + (int)statusCode.Value + " (" + statusCode.Value + "): " + message;
        }

        public static HttpClient getAdConnectorCloudApiClient(Settings settings)
        {
            var handler = new HttpClientHandler();
            if (settings.proxy != null)
            {
                ProxySettings proxy = settings.proxy.Value;
                var webProxy = new WebProxy(new UriBuilder(proxy.url) { Port = proxy.port }.Uri);
                if (proxy.credentials != null)
                {
                    webProxy.Credentials = new NetworkCredential(proxy.credentials.Value.user, proxy.credentials.Value.password);
                }
                handler.Proxy = webProxy;
            }
            var client = new HttpClient(handler) { BaseAddress = new Uri(settings.baseUri.TrimEnd('/') + "/") };
            // The token goes on every request made through this client.
            client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", settings.token);
            return client;
        }

        /// <summary>
        /// Sends the request and reads the body. A non-success status, or a request that never got
        /// an answer, becomes an `HttpError` instead of an exception.
        /// </summary>
        internal static FSharpResult<Tuple<HttpStatusCode, string>, HttpError> send(HttpClient client, HttpRequestMessage request)
        {
            try
            {
                using HttpResponseMessage response = client.SendAsync(request).GetAwaiter().GetResult();
                // The body is read before the status test so that an error result carries the
                // server's own text.
                string body = response.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                if (!response.IsSuccessStatusCode)
                    return FSharpResult<Tuple<HttpStatusCode, string>, HttpError>.NewError(new HttpError(FSharpOption<HttpStatusCode>.Some(response.StatusCode), body));
                return FSharpResult<Tuple<HttpStatusCode, string>, HttpError>.NewOk(Tuple.Create(response.StatusCode, body));
            }
            catch (Exception e) when (e is HttpRequestException || e is TaskCanceledException)
            {
                return FSharpResult<Tuple<HttpStatusCode, string>, HttpError>.NewError(new HttpError(null, e.Message));
            }
        }

        public static FSharpResult<FSharpOption<FSharpList<Message>>, HttpError> pollForNextMessage(string domain, string tenantId, HttpClient client)
        {
            // Escaping keeps '&', '=' or spaces in the tenant or domain from breaking the query
            // string.
            string uri = "ad-connector/messages?tenant_id=" + Uri.EscapeDataString(tenantId) + "&domain=" + Uri.EscapeDataString(domain);
            FSharpResult<Tuple<HttpStatusCode, string>, HttpError> result = send(client, new HttpRequestMessage(HttpMethod.Get, uri));
            if (result.IsError)
                return FSharpResult<FSharpOption<FSharpList<Message>>, HttpError>.NewError(result.ErrorValue);
            // 204 No Content: nothing queued for this domain and tenant.
            if (result.ResultValue.Item1 == HttpStatusCode.NoContent)
                return FSharpResult<FSharpOption<FSharpList<Message>>, HttpError>.NewOk(null);
            // Any other success status is parsed as a JSON array, and "[]" gives an empty list
            // inside Some. Malformed JSON throws JsonException instead of returning an HttpError.
            FSharpList<Message> messages = JsonSerializer.Deserialize<FSharpList<Message>>(result.ResultValue.Item2);
            return FSharpResult<FSharpOption<FSharpList<Message>>, HttpError>.NewOk(FSharpOption<FSharpList<Message>>.Some(messages));
        }

        public static FSharpResult<string, HttpError> postHandledMessageRequest(string messageId, HandledMessageRequest request, HttpClient client)
        {
            // The id is escaped, so a '/' inside it stays within one path segment.
            var post = new HttpRequestMessage(HttpMethod.Post, "ad-connector/messages/" + Uri.EscapeDataString(messageId) + "/handled")
            {
                Content = new StringContent(JsonSerializer.Serialize(request), Encoding.UTF8, "application/json")
            };
            FSharpResult<Tuple<HttpStatusCode, string>, HttpError> result = send(client, post);
            if (result.IsError)
                return FSharpResult<string, HttpError>.NewError(result.ErrorValue);
            // Ok carries the response body text unparsed.
            return FSharpResult<string, HttpError>.NewOk(result.ResultValue.Item2);
        }
    }
}
