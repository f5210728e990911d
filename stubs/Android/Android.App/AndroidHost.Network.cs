// Stand-in of the phone's network link (no Mono.Android counterpart): while the Device has the network down, the
// app's new connections (WebClient, HttpClient, ClientWebSocket) fail as on a phone without a network; connections
// already open are not cut.
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;

namespace Android.App
{
    public static partial class AndroidHost
    {
        private static void StartNetwork()
        {
            HttpClient.DefaultProxy = WebRequest.DefaultWebProxy = new PhoneNetwork();
        }

        /// <summary>Lets each request go direct while the network is up; else sends it to a loopback port that refuses it.</summary>
        private sealed class PhoneNetwork : IWebProxy
        {
            private static readonly Socket Nowhere = Bound();

            public ICredentials Credentials { get; set; }

            public Uri GetProxy(Uri destination)
            {
                return new Uri("http://127.0.0.1:" + ((IPEndPoint)Nowhere.LocalEndPoint).Port + "/");
            }

            public bool IsBypassed(Uri host)
            {
                return NetworkUp;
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
