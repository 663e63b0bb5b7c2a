/*
 * Base for services that post directly to a core HTTP service instead of going through the
 * endpoint client. A derived class supplies the base URL. Each call builds a fresh JSON client and
 * lets the caller add headers and send the request. Any failure is traced as an error and turned
 * into a default result.
 */
using AutoMapper;
using CALNOREN.JsonService.Client;
using System;
using System.Text;

namespace SELROZO.Anywhere.Service.Services
{
    public abstract class CoreServiceBase
    {
        #region Abstract Properties

        public abstract string ServiceUrl { get; }

        #endregion

        #region Properties

        protected IMapper Mapper { get; }

        #endregion

        #region Constructors

        protected CoreServiceBase(IMapper mapper)
        {
            Mapper = mapper;
        }

        #endregion

        #region Executers

        /// <summary>
        /// Any exception, including one from func, is logged and swallowed. A null result (or zero
        /// for value types) therefore means the call failed, and callers must check for it.
        /// </summary>
        public T ExecuteCoreCall<T>(Func<JsonServiceClient, T> func)
        {
            var result = default(T);

            try
            {
                var client = new JsonServiceClient(ServiceUrl, 300);
                result = func(client);
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Core service call to {0} failed: {1}", ServiceUrl, ex);
            }

            return result;
        }

        #endregion

        #region Client Builders

        /// <summary>
        /// Empty values are skipped, and an existing header is never replaced, so the first value
        /// set for a name wins.
        /// </summary>
        public void AddHeader(JsonServiceClient client, string headerName, string headerValue)
        {
            if (!string.IsNullOrEmpty(headerValue) && !client.Headers.ContainsKey(headerName))
            {
                client.Headers.Add(headerName, headerValue);
            }
        }

        public void AddAuthorizationHeader(JsonServiceClient client, string headerValue)
        {
            // The value is ASCII-encoded before Base64, so non-ASCII characters become '?'. The
            // header is added even for an empty value, because the "Basic " prefix makes it
            // non-empty.
            AddHeader(client, "Authorization", "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(headerValue)));
        }

        #endregion
    }
}
