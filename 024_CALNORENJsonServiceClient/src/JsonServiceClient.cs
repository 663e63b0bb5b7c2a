/*
 * Sends request objects synchronously and turns each answer into a typed result or an exception.
 * Send reads the request type's RouteAttribute and fills the route's placeholders from the
 * request's properties. It adds properties marked as query strings to the URL and as headers to
 * the message, and serializes the request into the body for POST and PUT. For cached GET routes,
 * Send serves or refreshes the static Cache. Answer, or the pair form used by the extensions, then
 * checks the status and deserializes the body. The message handler and the cache are static, so
 * all client instances share them.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using CALNOREN.JsonService.Client.Interfaces;
using CALNOREN.JsonService.Client.Models;
using Newtonsoft.Json;

namespace CALNOREN.JsonService.Client
{
    /// <summary>
    /// Synchronous JSON client for requests described by <see cref="RouteAttribute"/>,
    /// <see cref="QueryStringAttribute"/> and <see cref="HttpHeaderAttribute"/>.
    /// Requests declaring <see cref="IReturn{TResponse}"/> get their answer back; requests declaring only
    /// <see cref="IReturn{TResponse,TError}"/> get a (response, error) pair (see <see cref="JsonServiceClientExtensions"/>).
    /// </summary>
    public class JsonServiceClient
    {
        /// <summary>
        /// Shared by every instance. Each HttpClient is created with disposeHandler false, so
        /// disposing a client never disposes this handler.
        /// </summary>
        private static readonly HttpMessageHandler Handler = new SocketsHttpHandler();

        /// <summary>
        /// Matches {Name} where Name is word characters. For example, "orders/{Id}" with Id = 42
        /// becomes "orders/42".
        /// </summary>
        private static readonly Regex Placeholder = new Regex(@"\{(\w+)\}", RegexOptions.Compiled);

        private readonly string _baseUrl;

        private readonly HttpClient _httpClient;

        /// <param name="baseUrl">Service root the request routes are relative to.</param>
        /// <param name="timeout">Timeout of each call, in seconds.</param>
        public JsonServiceClient(string baseUrl, int timeout)
        {
            _baseUrl = baseUrl;
            // HttpClient rejects a Timeout of zero or less, so a timeout of 0 or below throws
            // here.
            _httpClient = new HttpClient(Handler, false) { Timeout = TimeSpan.FromSeconds(timeout) };
        }

        /// <summary>
        /// Answers of GET requests whose route is marked for caching; null turns caching off.
        /// </summary>
        public static ICache Cache { get; set; }

        /// <summary>
        /// Headers sent with every call of this client.
        /// </summary>
        public Dictionary<string, string> Headers { get; } = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        public TResponse Get<TResponse>(IReturn<TResponse> request, CancellationToken cancellationToken = default)
            => Answer<TResponse>(Send(HttpMethod.Get, request, cancellationToken));

        public TResponse Post<TResponse>(IReturn<TResponse> request, CancellationToken cancellationToken = default)
            => Answer<TResponse>(Send(HttpMethod.Post, request, cancellationToken));

        public TResponse Put<TResponse>(IReturn<TResponse> request, CancellationToken cancellationToken = default)
            => Answer<TResponse>(Send(HttpMethod.Put, request, cancellationToken));

        public TResponse Delete<TResponse>(IReturn<TResponse> request, CancellationToken cancellationToken = default)
            => Answer<TResponse>(Send(HttpMethod.Delete, request, cancellationToken));

        /// <summary>
        /// A 401 never reaches this method, because Send throws NotAuthenticatedException first.
        /// </summary>
        internal static TResponse Answer<TResponse>((HttpStatusCode Status, string Body) answer)
        {
            if (!IsSuccess(answer.Status))
            {
                throw new JsonServiceException(ErrorMessage(answer));
            }

            return Read<TResponse>(answer);
        }

        /// <summary>
        /// On success the error slot is default. On failure the body is read as TError, and an
        /// empty body or JSON null throws instead. A body that is not valid JSON for TError, such
        /// as an HTML error page, throws JsonServiceException from Read.
        /// </summary>
        internal static (TResponse, TError) Answer<TResponse, TError>((HttpStatusCode Status, string Body) answer)
        {
            if (IsSuccess(answer.Status))
            {
                return (Read<TResponse>(answer), default);
            }

            var error = Read<TError>(answer);

            if (error == null)
            {
                throw new JsonServiceException(ErrorMessage(answer));
            }

            return (default, error);
        }

        /// <summary>
        /// Sends the request and returns the status and body; a 401 throws <see cref="NotAuthenticatedException"/>,
        /// a network failure or timeout <see cref="CommunicationFailureException"/>.
        /// </summary>
        internal (HttpStatusCode Status, string Body) Send(HttpMethod method, object request, CancellationToken cancellationToken)
        {
            var type = request.GetType();
            var route = type.GetCustomAttribute<RouteAttribute>();
            // Without a route the path is empty, and the request goes to the base URL followed by
            // "/".
            var url = BuildUrl(route?.Path ?? string.Empty, request);
            // Caching needs a GET, a route with Cache = true and a static Cache that is set. The
            // key is the full URL including the query, so "items?page=1" and "items?page=2" are
            // separate entries.
            var cache = method == HttpMethod.Get && route?.Cache == true ? Cache : null;

            if (cache != null)
            {
                // An invalidation drops the entry and falls through to a real call, whose
                // successful answer is stored again further down.
                if (request is IInvalidatable invalidatable && invalidatable.Invalidate)
                {
                    cache.Remove(url);
                }
                else if (cache.TryGet(url, out var cached))
                {
                    // A hit returns only the body with status OK. Answer deserializes it anew for
                    // each caller.
                    return (HttpStatusCode.OK, cached.Body);
                }
            }

            using (var message = new HttpRequestMessage(method, url))
            {
                message.Headers.Accept.ParseAdd("application/json");

                // Client headers come first, then the request's header properties. Remove before
                // add lets the later value win, so a request header replaces a client header of
                // the same name. A null value is skipped and leaves any earlier value in place.
                // Content headers such as Content-Type are not accepted by request headers, so
                // TryAddWithoutValidation drops them.
                foreach (var header in Headers.Concat(RequestHeaders(request)))
                {
                    if (header.Value != null)
                    {
                        message.Headers.Remove(header.Key);
                        message.Headers.TryAddWithoutValidation(header.Key, header.Value);
                    }
                }

                if (method == HttpMethod.Post || method == HttpMethod.Put)
                {
                    // The whole request object is serialized, including properties already used in
                    // the route, query or headers. Only properties marked JsonIgnore, such as
                    // Invalidate, are left out.
                    message.Content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
                }

                (HttpStatusCode Status, string Body) answer;

                try
                {
                    using (var response = _httpClient.Send(message, cancellationToken))
                    using (var reader = new StreamReader(response.Content.ReadAsStream(cancellationToken)))
                    {
                        // The body is read as text for every status, so error bodies reach
                        // ErrorMessage and Answer.
                        answer = (response.StatusCode, reader.ReadToEnd());
                    }
                }
                catch (OperationCanceledException ex) when (!cancellationToken.IsCancellationRequested)
                {
                    throw new CommunicationFailureException($"{method} {url} timed out.", new TimeoutException(ex.Message, ex));
                }
                catch (Exception ex) when (ex is HttpRequestException || ex is IOException)
                {
                    throw new CommunicationFailureException($"{method} {url} failed: {ex.Message}", ex);
                }

                if (answer.Status == HttpStatusCode.Unauthorized)
                {
                    throw new NotAuthenticatedException(ErrorMessage(answer));
                }

                // Only 2xx answers are stored, so an error is fetched again next time.
                if (cache != null && IsSuccess(answer.Status))
                {
                    cache.Set(url, new CachedResponse(answer.Body));
                }

                return answer;
            }
        }

        private string BuildUrl(string path, object request)
        {
            var properties = request.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance);

            path = Placeholder.Replace(path, match =>
            {
                // Placeholders match public instance properties case-insensitively. A missing
                // property, or one holding null, yields an empty segment: "stores/{Id}/items"
                // gives "stores//items".
                var property = properties.FirstOrDefault(p => string.Equals(p.Name, match.Groups[1].Value, StringComparison.OrdinalIgnoreCase));

                return Uri.EscapeDataString(Format(property?.GetValue(request)) ?? string.Empty);
            });

            // Only properties that carry QueryStringAttribute and hold a non-null value are sent,
            // so a null value leaves the parameter out entirely. Names and values are
            // percent-escaped: "A B" becomes "A%20B".
            var query = properties
                .Select(p => (Attribute: p.GetCustomAttribute<QueryStringAttribute>(), Value: p.GetValue(request)))
                .Where(q => q.Attribute != null && q.Value != null)
                .Select(q => Uri.EscapeDataString(q.Attribute.Name) + "=" + Uri.EscapeDataString(Format(q.Value)))
                .ToList();

            var url = _baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');

            return query.Count == 0 ? url : url + "?" + string.Join("&", query);
        }

        private static IEnumerable<KeyValuePair<string, string>> RequestHeaders(object request)
        {
            // This is evaluated lazily while Send loops over the headers. Null values survive here
            // and are skipped there.
            return request.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Select(p => (Attribute: p.GetCustomAttribute<HttpHeaderAttribute>(), Property: p))
                .Where(h => h.Attribute != null)
                .Select(h => new KeyValuePair<string, string>(h.Attribute.Name, Format(h.Property.GetValue(request))));
        }

        /// <summary>
        /// The invariant culture keeps 1.5 as "1.5" on any machine. Booleans are spelled in lower
        /// case because bool.ToString gives "True".
        /// </summary>
        private static string Format(object value)
        {
            switch (value)
            {
                case null:
                    return null;
                case bool flag:
                    return flag ? "true" : "false";
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        private static bool IsSuccess(HttpStatusCode status) => (int)status >= 200 && (int)status <= 299;

        private static T Read<T>((HttpStatusCode Status, string Body) answer)
        {
            // JsonEmpty is returned without looking at the body, so even an unreadable body is
            // accepted.
            if (typeof(T) == typeof(JsonEmpty))
            {
                return (T)(object)new JsonEmpty();
            }

            // An empty or whitespace body gives default: null for classes, 0 for int.
            if (string.IsNullOrWhiteSpace(answer.Body))
            {
                return default;
            }

            try
            {
                return JsonConvert.DeserializeObject<T>(answer.Body);
            }
            catch (JsonException ex)
            {
                // For example, "500 InternalServerError: unreadable answer (…)".
                throw new JsonServiceException($"{(int)answer.Status} {answer.Status}: unreadable answer ({ex.Message})");
            }
        }

        private static string ErrorMessage((HttpStatusCode Status, string Body) answer)
        {
            string message = null;

            try
            {
                // Any JsonException, including a body that is valid JSON but not an object, is
                // swallowed so that the status text below is used instead.
                message = string.IsNullOrWhiteSpace(answer.Body) ? null : JsonConvert.DeserializeObject<ResponseMessage>(answer.Body)?.Message;
            }
            catch (JsonException)
            {
            }

            // The fallback is the number and the name, for example "404 NotFound".
            return string.IsNullOrEmpty(message) ? $"{(int)answer.Status} {answer.Status}" : message;
        }
    }
}
