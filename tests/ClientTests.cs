using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using ControlServerStandIn;
using MelraZo.Common.Abstractions;
using MelraZo.DataAcquisition.Exceptions;
using Xunit;

namespace MelraZo.DataAcquisition.Tests
{
    /// <summary>
    /// DataAcquisitionClient as a caller uses it: the address and API version from the settings.
    /// </summary>
    public class ClientTests
    {
        /// <summary>
        /// Reappears as "version=3.2.1" in the request query the switch test asserts.
        /// </summary>
        private readonly CortexEnvironment _env = new CortexEnvironment { Version = new Version(3, 2, 1) };
        /// <summary>
        /// These four values are the header fields asserted in the logged request and in the
        /// request error message.
        /// </summary>
        private readonly CortexAuthentication _auth = new CortexAuthentication { User = new CortexUser { Id = "u1", Account = "acc", Token = "tok", IsGuest = true } };

        /// <summary>
        /// Binding to port 0 lets the system choose an unused port; the probe is stopped at once so
        /// the test's own server can bind that port.
        /// </summary>
        private static string FreePrefix()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return $"http://127.0.0.1:{port}/";
        }

        private Task<bool> AskAsync(string prefix)
        {
            // Only the address is set, so the API version keeps its default; the switch test
            // expects that default to appear as api_8_0 in the route.
            var config = new DataAcquisitionConfig { ControlServer = prefix + "index.php" };
            return new DataAcquisitionClient(config.ControlServer, config.ControlServerVersion, _auth, _env).GetIsUploadFPSAsync();
        }

        /// <summary>
        /// Switch 1 reads as true and 0 as false.
        /// </summary>
        [Theory]
        [InlineData(1, true)]
        [InlineData(0, false)]
        public async Task GetIsUploadFPS_ReadsTheSwitchFromTheControlServer(int switchValue, bool expected)
        {
            var prefix = FreePrefix();
            var log = new StringWriter();
            using (var server = new ControlServer(prefix, switchValue, log))
            {
                server.Start();

                Assert.Equal(expected, await AskAsync(prefix));
            }
            var line = log.ToString();
            // The timezone offset depends on the machine, so only the text before it is checked;
            // %2F is the URL-encoded slash in the route.
            Assert.StartsWith("GET /index.php?r=api_8_0%2FgetSwitchStatus&timezoneOffset=", line);
            Assert.Contains("&version=3.2.1 UserID=u1 Account=acc IsGuest=true AccessToken=tok", line);
        }

        /// <summary>
        /// Answers every request with one fixed reply, for replies the stand-in doesn't give.
        /// </summary>
        private static async Task<Exception> ErrorFromReplyAsync(Func<string, Task<bool>> ask, int status, string body)
        {
            var prefix = FreePrefix();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(prefix);
                listener.Start();
                // Serves exactly one request: it writes the chosen status and body and closes the
                // response.
                var served = listener.GetContextAsync().ContinueWith(t =>
                {
                    var response = t.Result.Response;
                    response.StatusCode = status;
                    var bytes = Encoding.UTF8.GetBytes(body);
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                    response.Close();
                });
                // Record.ExceptionAsync returns the exception thrown, or null if the call
                // succeeds, in which case the type assertions in the callers fail.
                var error = await Record.ExceptionAsync(() => ask(prefix));
                // Awaited so the reply handler has finished before the listener is disposed.
                await served;
                return error;
            }
        }

        [Fact]
        public async Task GetIsUploadFPS_ServerCodes_RaiseServerErrors()
        {
            var other = Assert.IsType<DataTrackingServerException>(await ErrorFromReplyAsync(AskAsync, 200, "{\"Code\":10005,\"switch\":1}"));
            Assert.Equal(10005, other.Code);
            Assert.StartsWith("Server return error: Code=10005, URL:http://127.0.0.1:", other.Message);

            // A lower-case "code" is not taken as the code, so the error carries Code 0 and the
            // "Code not found" text.
            var none = Assert.IsType<DataTrackingServerException>(await ErrorFromReplyAsync(AskAsync, 200, "{\"code\":1,\"switch\":1}"));
            Assert.Equal(0, none.Code);
            Assert.StartsWith("Server return error: Code=0,Code not found. URL:", none.Message);
        }

        [Fact]
        public async Task GetIsUploadFPS_HttpStatus_RaisesStatusErrorWithDescriptionOrBody()
        {
            // With a JSON body, the message takes the description field.
            var json = Assert.IsType<DataTrackingClientStatusException>(await ErrorFromReplyAsync(AskAsync, 404, "{\"description\":\"no such route\"}"));
            Assert.Equal(HttpStatusCode.NotFound, json.StatusCode);
            Assert.StartsWith("Http status code:404,no such route URL:", json.Message);

            // With a body that is not JSON, the message takes the raw body text.
            var raw = Assert.IsType<DataTrackingClientStatusException>(await ErrorFromReplyAsync(AskAsync, 500, "server down"));
            Assert.StartsWith("Http status code:500,server down URL:", raw.Message);
        }

        [Fact]
        public async Task GetIsUploadFPS_BadJsonOrNoSwitch_RaisesFormatError()
        {
            var notJson = Assert.IsType<DataTrackingClientFormatException>(await ErrorFromReplyAsync(AskAsync, 200, "<html>"));
            Assert.StartsWith("Format error:<html> URL:", notJson.Message);

            // Valid JSON without a switch value: reading the missing token throws
            // ArgumentNullException in JTokenExtensions, and that exception becomes the format
            // error's inner exception.
            var noSwitch = Assert.IsType<DataTrackingClientFormatException>(await ErrorFromReplyAsync(AskAsync, 200, "{\"Code\":1}"));
            Assert.StartsWith("Format error:{\"Code\":1} URL:", noSwitch.Message);
            Assert.IsType<ArgumentNullException>(noSwitch.InnerException);
        }

        [Fact]
        public async Task GetIsUploadFPS_NoServer_RaisesRequestError()
        {
            // The probed port is closed again, so nothing listens and the connection fails; the
            // resulting error message lists the URL and the headers that were sent.
            var error = Assert.IsType<DataTrackingClientRequestException>(await Record.ExceptionAsync(() => AskAsync(FreePrefix())));
            Assert.StartsWith("URL:http://127.0.0.1:", error.Message);
            Assert.Contains("HEADER: UserID=u1 Account=acc IsGuest=true Token=tok AccessToken=tok", error.Message);
            Assert.NotNull(error.InnerException);
        }
    }
}
