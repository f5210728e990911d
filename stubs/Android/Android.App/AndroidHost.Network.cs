// Stand-in of the phone's network link (no Mono.Android counterpart): while the Device has the network down, the
// app's new connections (WebClient, HttpClient, ClientWebSocket) fail as on a phone without a network. Web sockets
// run through a tunnel of the phone's, which the network going down cuts, as Android resets the lost network's
// connections; plain requests are short and go direct.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static readonly List<TcpClient> Tunnels = new List<TcpClient>();

        private static void StartNetwork()
        {
            HttpClient.DefaultProxy = WebRequest.DefaultWebProxy = new PhoneNetwork();
        }

        /// <summary>The network went down: the web sockets' tunnels are cut.</summary>
        private static void CutConnections()
        {
            lock (Tunnels)
            {
                Tunnels.ForEach(tunnel => tunnel.Close());
                Tunnels.Clear();
            }
        }

        /// <summary>Answers a web socket's CONNECT: joins the app's connection to the server while the network is up.</summary>
        private static async Task Tunnel(TcpClient app)
        {
            using (app)
            using (var server = new TcpClient())
            {
                var appStream = app.GetStream();
                var head = new StringBuilder();
                var one = new byte[1];
                while (!head.ToString().EndsWith("\r\n\r\n") && await appStream.ReadAsync(one, 0, 1) == 1)
                {
                    head.Append((char)one[0]);
                }
                var target = head.ToString().Split(' ');
                var colon = target.Length > 1 ? target[1].LastIndexOf(':') : -1;
                if (!NetworkUp || target[0] != "CONNECT" || colon < 0)
                {
                    return;
                }
                await server.ConnectAsync(target[1].Substring(0, colon), int.Parse(target[1].Substring(colon + 1)));
                lock (Tunnels)
                {
                    Tunnels.Add(app);
                    Tunnels.Add(server);
                }
                var answer = Encoding.ASCII.GetBytes("HTTP/1.1 200 Connection Established\r\n\r\n");
                await appStream.WriteAsync(answer, 0, answer.Length);
                var serverStream = server.GetStream();
                await Task.WhenAny(appStream.CopyToAsync(serverStream), serverStream.CopyToAsync(appStream));
                lock (Tunnels)
                {
                    Tunnels.Remove(app);
                    Tunnels.Remove(server);
                }
            }
        }

        /// <summary>Lets each request go direct and each web socket through a tunnel while the network is up; else sends it to a loopback port that refuses it.</summary>
        private sealed class PhoneNetwork : IWebProxy
        {
            private static readonly Socket Nowhere = Bound();
            private static readonly TcpListener TunnelListener = Listening();

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                var port = NetworkUp ? ((IPEndPoint)TunnelListener.LocalEndpoint).Port : ((IPEndPoint)Nowhere.LocalEndPoint).Port;
                return new Uri("http://127.0.0.1:" + port + "/");
            }

            public bool IsBypassed(Uri host)
            {
                return NetworkUp && host.Scheme != "ws" && host.Scheme != "wss";
            }

            private static TcpListener Listening()
            {
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                Task.Run(async () =>
                {
                    while (true)
                    {
                        var app = await listener.AcceptTcpClientAsync();
                        _ = Tunnel(app).ContinueWith(tunnel => tunnel.Exception, TaskContinuationOptions.OnlyOnFaulted);
                    }
                });
                return listener;
            }

            /// <summary>A port held but never listened on: connecting to it is refused at once.</summary>
            private static Socket Bound()
            {
                var socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                socket.Bind(new IPEndPoint(IPAddress.Loopback, 0));
                return socket;
            }
        }
    }
}
