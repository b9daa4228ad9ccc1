// Stand-in for the maker's control server, which can't be had here. It listens on a loopback
// prefix and answers the getSwitchStatus route (query "r=api_{version}/getSwitchStatus") with
// Code 1 and the switch value it was started with; any other route gets HTTP 404 with a JSON
// description. Each request is written as one line (method, URL and user headers) to its log.
// Start it with: mono ControlServer.exe PORT SWITCH
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace ControlServerStandIn
{
    /// <summary>
    /// Start launches a background loop that waits for one request at a time and answers it before
    /// taking the next. Dispose closes the listener, so the pending wait throws while the listener
    /// no longer listens, and the loop ends quietly.
    /// </summary>
    public sealed class ControlServer : IDisposable
    {
        private readonly HttpListener _listener = new HttpListener();
        private readonly int _switchValue;
        private readonly TextWriter _log;

        public ControlServer(string prefix, int switchValue, TextWriter log)
        {
            _listener.Prefixes.Add(prefix);
            _switchValue = switchValue;
            _log = log;
        }

        public void Start()
        {
            _listener.Start();
            Task.Run(ServeAsync);
        }

        public void Dispose() => _listener.Close();

        private async Task ServeAsync()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception) when (!_listener.IsListening)
                {
                    return;
                }
                Answer(context);
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var request = context.Request;
            var headers = request.Headers;
            lock (_log)
            {
                _log.WriteLine($"{request.HttpMethod} {request.Url.PathAndQuery} UserID={headers["UserID"]} Account={headers["Account"]} IsGuest={headers["IsGuest"]} AccessToken={headers["AccessToken"]}");
                _log.Flush();
            }

            var route = request.QueryString["r"] ?? string.Empty;
            JObject reply;
            if (request.HttpMethod == "GET" && route.StartsWith("api_") && route.EndsWith("/getSwitchStatus"))
            {
                reply = new JObject { ["Code"] = 1, ["switch"] = _switchValue };
            }
            else
            {
                context.Response.StatusCode = 404;
                reply = new JObject { ["description"] = $"Unknown route: {route}" };
            }

            var body = Encoding.UTF8.GetBytes(reply.ToString());
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }

        public static int Main(string[] args)
        {
            if (args.Length != 2 || !int.TryParse(args[0], out var port) || !int.TryParse(args[1], out var switchValue))
            {
                Console.Error.WriteLine("Usage: mono ControlServer.exe PORT SWITCH");
                return 2;
            }

            var prefix = $"http://127.0.0.1:{port}/";
            using (var server = new ControlServer(prefix, switchValue, Console.Out))
            {
                server.Start();
                Console.WriteLine($"Control server stand-in on {prefix} with switch {switchValue}. Ctrl+C stops it.");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
