using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.Exceptions;

namespace MelraZo.DataAcquisition
{
    /// <summary>
    /// Client that encapsulate the server API.
    /// </summary>
    public class DataAcquisitionClient
    {
        /// <summary>
        /// Constant for Server Code value.<br/>
        /// Success certificated and process done.
        /// </summary>
        public const int ServerCode_Success = 1;

        /// <summary>
        /// Constant for Server Code value.<br/>
        /// Authentication failed.<br/>
        /// skey invalid or timeout.
        /// </summary>
        public const int ServerCode_AuthenticationInvalid = 10005;

        private readonly string _server;
        private readonly string _apiVersion;

        // Called services or helpers.
        private readonly ICortexAuthentication _auth;
        private readonly ICortexEnvironment _env;
        private readonly HttpClient _httpClient;

        /// <summary>
        /// Initialize a new instance of the <see cref="DataAcquisitionClient"/> using the specified server and API version.
        /// </summary>
        /// <param name="server">Server root address.</param>
        /// <param name="apiVersion">API version code.</param>
        /// <param name="auth">Instance of cortex authentication to fill in the required user information.</param>
        /// <param name="env">Instance of cortex environment to get some system information.</param>
        public DataAcquisitionClient(string server, string apiVersion, ICortexAuthentication auth, ICortexEnvironment env)
        {
            _server = server;
            _apiVersion = apiVersion;

            _auth = auth;
            _env = env;

            var httpClientHandler = new HttpClientHandler()
            {
                AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate,
            };

            _httpClient = new HttpClient(httpClientHandler);
        }

        /// <summary>
        /// Get whether needs uploading of FPS data.<br/>
        /// Interface:   2.16 Upload FPS data<br/>
        /// Description: Switch as one flag to check whether needs upload FPS data. Check once per day or per session.<br/>
        ///              Switch as zero, should not upload any fps data file. Switch as 1, should upload fps data file every run time.
        /// </summary>
        /// <returns>Result.</returns>
        public async Task<bool> GetIsUploadFPSAsync()
        {
            var request = CreateRequest("getSwitchStatus", HttpMethod.Get, null, null);

            string content;
            HttpStatusCode statusCode;
            try
            {
                using (var response = await _httpClient.SendAsync(request))
                {
                    statusCode = response.StatusCode;
                    content = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                // Transport failures and cancellations surface as a request error; the status
                // check below only runs when a response arrived.
                throw DataTrackingExceptionFactory.CreateRequestError(ex, request);
            }

            if (statusCode != HttpStatusCode.OK)
            {
                // A non-200 reply is reported with its raw body, before any attempt to parse it as
                // JSON.
                throw DataTrackingExceptionFactory.CreateHttpStatusError(statusCode, content, request);
            }

            bool result;
            try
            {
                var data = JObject.Parse(content);

                CheckServerCode(data, request);

                // A missing "switch" token, or any value other than 1, ends in the JSON format
                // error handler or false; only exactly 1 means upload.
                result = data["switch"].ToInt() == 1;
            }
            catch (DataTrackingServerException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw DataTrackingExceptionFactory.CreateJsonFormatError(ex, content, request);
            }

            return result;
        }

        private void CheckServerCode(JObject jObj, HttpRequestMessage request)
        {
            // The key is case-sensitive: a reply carrying "code" instead of "Code" is treated as
            // having no code and reported with code 0.
            var codeToken = jObj["Code"];
            if (codeToken == null)
            {
                throw DataTrackingExceptionFactory.CreateServerError(0, "Code not found.", request);
            }

            var code = codeToken.ToInt();
            // Every non-success code, including ServerCode_AuthenticationInvalid, is thrown with
            // an empty message; callers distinguish them by the code alone.
            if (code != ServerCode_Success)
            {
                throw DataTrackingExceptionFactory.CreateServerError(
                    code,
                    string.Empty,
                    request
                    );
            }
        }

        private HttpRequestMessage CreateRequest(
            string path, HttpMethod method,
            Dictionary<string, object>? urlParams,
            Dictionary<string, object>? bodyParams
            )
        {
            // Note: Encapsulate the common params we want to add to each request.
            var requestR = new KeyValuePair<string, object>("r", string.Format("api_{0}/{1}", _apiVersion, path));
            // BaseUtcOffset ignores daylight saving, so a zone at UTC+1 sends 1 even during summer
            // time; half-hour zones send fractional values such as 5.5.
            var timezoneOffset = new KeyValuePair<string, object>("timezoneOffset", TimeZoneInfo.Local.BaseUtcOffset.TotalHours);
            var version = new KeyValuePair<string, object>("version", _env.Version);
            {
                // Add all the common fields.
                // Post/Put go to Body.
                // Get/Delete go to Url.
                // Both Post&Put and Get&Delete also append the common fields to Url.
                if (urlParams != null)
                {
                    // The common fields are added to the caller's dictionary, so passing the same
                    // dictionary twice throws on the duplicate "r" key.
                    urlParams.Add(requestR.Key, requestR.Value);
                    urlParams.Add(timezoneOffset.Key, timezoneOffset.Value);
                    urlParams.Add(version.Key, version.Value);
                }
                else if (bodyParams != null)
                {
                    bodyParams.Add(requestR.Key, requestR.Value);
                    bodyParams.Add(timezoneOffset.Key, timezoneOffset.Value);
                    bodyParams.Add(version.Key, version.Value);
                }
                else
                {
                    // With no parameters at all, the common fields still go to the URL so every
                    // request carries the route in "r".
                    urlParams = new Dictionary<string, object>()
                    {
                        { requestR.Key, requestR.Value },
                        { timezoneOffset.Key, timezoneOffset.Value },
                        { version.Key, version.Value },
                    };
                }
            }

            // Create the final request url.
            var urlBuilder = new StringBuilder();
            {
                // Append server root address.
                urlBuilder.Append(_server);

                // Create param string and append it to the url.
                if (urlParams != null)
                {
                    // Because the branches above always leave the common fields in urlParams or
                    // bodyParams, a body-only request reaches here with urlParams null and gets no
                    // query string, so its route travels in the body.
                    urlBuilder.Append('?');
                    urlBuilder.Append(CreateHttpParameters(urlParams, true));
                }
            }

            // Create a request body.
            HttpContent? content = null;
            if (bodyParams != null)
            {
                content = new StringContent(
                    // Care the generated param order.
                    CreateHttpParameters(bodyParams, true),
                    Encoding.UTF8,
                    "application/x-www-form-urlencoded"
                    );
            }

            // Create the request.
            var request = new HttpRequestMessage(method, urlBuilder.ToString());
            {
                var uid = string.Empty;
                var account = string.Empty;
                var session = string.Empty;
                var token = string.Empty;
                var isGuest = false;

                var user = _auth.User;
                if (user != null)
                {
                    uid = user.Id ?? string.Empty;
                    account = user.Account ?? string.Empty;
                    // Both token headers carry the same user token; session and token are kept
                    // separate only for their header names.
                    session = user.Token ?? string.Empty;
                    token = user.Token ?? string.Empty;
                    isGuest = user.IsGuest;
                }

                // Add request user information.
                request.Headers.Add("UserID", uid);
                request.Headers.Add("Account", account);
                // bool.ToString gives "True"/"False"; lowering gives "true"/"false".
                request.Headers.Add("IsGuest", isGuest.ToString().ToLower());
                request.Headers.Add("Token", session); // Called in old implementation.
                request.Headers.Add("AccessToken", token); // New name as Token.
                request.Headers.Add("Authorization", "None"); // Not in use. The empty key here is an Authorization key which is old version interface.

                // Add request media type
                request.Headers.Accept.ParseAdd("text/json, application/json");

                // Add requset user agent.
                request.Headers.UserAgent.ParseAdd("MelraZo");

                // Add request body.
                if (content != null)
                {
                    request.Content = content;
                }
            }

            return request;
        }

        /// <summary>
        /// Pairs are joined as key=value&amp;key=value in enumeration order; keys are never
        /// encoded, only values when isEnableUrlEncode is set.
        /// </summary>
        private string CreateHttpParameters(
            IEnumerable<KeyValuePair<string, object>> parameters,
            bool isEnableUrlEncode
            )
        {
            var builder = new StringBuilder();

            foreach (var param in parameters)
            {
                // Host param string as a KeyValue pair, divide them by equal-sign.
                builder.Append(param.Key);
                builder.Append('=');

                // Convert param value to string.
                // Note: Do not use the '?.' here, it is not compatible for .NET Framework.
                string valueString = param.Value != null
                    ? param.Value is string ? param.Value as string : param.Value.ToString()
                    : string.Empty;

                // Do url encode as required.
                if (isEnableUrlEncode)
                {
                    valueString = UrlEncode(valueString);
                }

                // Append it to the host string.
                builder.Append(valueString);

                // Append divided-AND-symbol for calling next param.
                builder.Append('&');
            }

            // Remove the last AND symbol.
            builder.Remove(builder.Length - 1, 1);

            return builder.ToString();
        }

        private static string UrlEncode(string s)
        {
            if (s == null)
            {
                throw new ArgumentNullException(nameof(s));
            }

            // Longer strings are escaped in chunks of at most this many characters, e.g. 70000
            // characters become chunks of 32766, 32766 and 4468.
            const int maxEncodeLength = 32766;
            if (s.Length <= maxEncodeLength)
            {
                return Uri.EscapeDataString(s);
            }

            // Segment string into chunks so that each chunk is valid to encode.

            var result = new StringBuilder(s.Length * 2);

            int index = 0;
            while (index < s.Length)
            {
                // A chunk boundary can split a surrogate pair, which escaping then handles per
                // half rather than as one character.
                var length = Math.Min(s.Length - index, maxEncodeLength);
                var segment = s.Substring(index, length);
                result.Append(Uri.EscapeDataString(segment));

                index += segment.Length;
            }

            return result.ToString();
        }
    }
}
