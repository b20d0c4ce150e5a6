// Stand-in for the Deezer API server (it can't be reached here): a loopback HTTP server that
// answers GET /track/{id} with the track's JSON, whose preview address points back at itself, and
// GET or HEAD /preview/{id}.mp3 with a short clip. Start it, then point the app's client at it
// with DEEZER_API_URL; its port is the DEEZER_SERVER_PORT setting (5055 when unset).
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace DeezerServer
{
    public sealed class MusicApiServer : IDisposable
    {
        /// <summary>
        /// Environment variable holding the port to listen on.
        /// </summary>
        public const string PortSetting = "DEEZER_SERVER_PORT";

        readonly HttpListener _listener = new HttpListener();

        /// <summary>
        /// Listens on 127.0.0.1 at the port given, or at a free one when it is 0.
        /// </summary>
        public MusicApiServer(int port)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            BaseUrl = $"http://127.0.0.1:{port}";
            _listener.Prefixes.Add(BaseUrl + "/");
            _listener.Prefixes.Add($"http://localhost:{port}/");
            _listener.Start();
            Task.Run(Serve);
        }

        public string BaseUrl { get; }

        async Task Serve()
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

        void Answer(HttpListenerContext context)
        {
            var parts = context.Request.Url.AbsolutePath.Trim('/').Split('/');
            var response = context.Response;
            byte[] body;
            if (parts.Length == 2 && parts[0] == "track" && context.Request.HttpMethod == "GET")
            {
                // As the real API does, an id that is not a number gets an error object.
                var json = long.TryParse(parts[1], out var id)
                    ? $"{{\"id\":{id},\"readable\":true,\"preview\":\"{BaseUrl}/preview/{id}.mp3\"}}"
                    : "{\"error\":{\"type\":\"DataException\",\"message\":\"no data\",\"code\":800}}";
                response.ContentType = "application/json";
                body = Encoding.UTF8.GetBytes(json);
            }
            else if (parts.Length == 2 && parts[0] == "preview" && parts[1].EndsWith(".mp3"))
            {
                response.ContentType = "audio/mpeg";
                body = Encoding.ASCII.GetBytes("ID3 preview of track " + parts[1]);
            }
            else
            {
                response.StatusCode = 404;
                body = Array.Empty<byte>();
            }
            response.ContentLength64 = body.Length;
            if (context.Request.HttpMethod != "HEAD")
            {
                response.OutputStream.Write(body, 0, body.Length);
            }
            response.Close();
        }

        public void Dispose()
        {
            _listener.Close();
        }
    }

    static class Program
    {
        static void Main()
        {
            int.TryParse(Environment.GetEnvironmentVariable(MusicApiServer.PortSetting), out var port);
            using (var server = new MusicApiServer(port == 0 ? 5055 : port))
            {
                Console.WriteLine($"music API on {server.BaseUrl}: set DEEZER_API_URL={server.BaseUrl} before starting the app; Ctrl+C stops it");
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}
