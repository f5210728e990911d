// Stand-in of the dispatch server: listens on 127.0.0.1 only, takes the app's WebSocket at /sync
// and hands every other request to the web site. Tests can run it in-process.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace DispatchServer
{
    public class SyncServer : IDisposable
    {
        readonly HttpListener _listener = new HttpListener();
        readonly List<SyncSession> _sessions = new List<SyncSession>();
        readonly TextWriter _output;
        readonly WebSite _webSite;

        /// <summary>Guards Data and the session list.</summary>
        public readonly object Lock = new object();

        public ServerData Data { get; private set; }

        /// <summary>http://127.0.0.1:PORT/, the RmsUri the app is pointed at.</summary>
        public string BaseUri { get; private set; }

        /// <summary>Where received attachments are reassembled.</summary>
        public string FilesFolder { get; private set; }

        public DispatcherConsole Dispatcher { get; private set; }

        /// <summary>The ids of the containers already applied.</summary>
        public readonly HashSet<Guid> ProcessedContainers = new HashSet<Guid>();

        /// <summary>The file name each attachment (by its message id) was announced with.</summary>
        public readonly Dictionary<string, string> AttachmentNames = new Dictionary<string, string>();

        public WebSite WebSite { get { return _webSite; } }

        public SyncServer(int port, string dataFile, TextWriter output = null, string filesFolder = null)
        {
            Data = ServerData.Load(dataFile);
            _output = TextWriter.Synchronized(output ?? Console.Out);
            BaseUri = string.Format("http://127.0.0.1:{0}/", port);
            FilesFolder = filesFolder ?? Path.Combine(Path.GetTempPath(), "DispatchServer-" + port);
            Directory.CreateDirectory(FilesFolder);
            _listener.Prefixes.Add(BaseUri);
            _webSite = new WebSite(this);
            Dispatcher = new DispatcherConsole(this);
        }

        public void Start()
        {
            _listener.Start();
            Print("listening on {0} (WebSocket {1}sync), attachments in {2}", BaseUri, BaseUri.Replace("http", "ws"), FilesFolder);
            Task.Run(AcceptLoop);
        }

        /// <summary>One line on the output for each thing that arrives or happens.</summary>
        public void Print(string format, params object[] args)
        {
            _output.WriteLine(args.Length == 0 ? format : string.Format(format, args));
            _output.Flush();
        }

        async Task AcceptLoop()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = await _listener.GetContextAsync();
                }
                catch (Exception)
                {
                    return;
                }
                _ = Task.Run(() => Handle(context));
            }
        }

        async Task Handle(HttpListenerContext context)
        {
            if (context.Request.Url.AbsolutePath.TrimEnd('/') == "/sync")
            {
                if (!context.Request.IsWebSocketRequest)
                {
                    context.Response.StatusCode = 400;
                    context.Response.Close();
                    return;
                }
                var webSocketContext = await context.AcceptWebSocketAsync(null);
                var session = new SyncSession(this, webSocketContext.WebSocket);
                lock (Lock)
                    _sessions.Add(session);
                Print("sync: connection from {0}", context.Request.RemoteEndPoint);
                try
                {
                    await session.Run();
                }
                finally
                {
                    lock (Lock)
                        _sessions.Remove(session);
                    Print("sync: connection of {0} closed", session.User != null ? session.User.Email : "(not logged in)");
                }
                return;
            }
            _webSite.Handle(context);
        }

        /// <summary>Where the attachment of a message is reassembled.</summary>
        public string AttachmentPath(string messageId)
        {
            string name;
            lock (Lock)
                AttachmentNames.TryGetValue(messageId, out name);
            name = string.IsNullOrEmpty(name) ? "attachment" : Path.GetFileName(name);
            return Path.Combine(FilesFolder, Path.GetFileName(messageId) + "_" + name);
        }

        /// <summary>The logged-in connections of a user.</summary>
        public List<SyncSession> SessionsOf(long userId)
        {
            lock (Lock)
                return _sessions.Where(s => s.User != null && s.User.Id == userId).ToList();
        }

        public void Dispose()
        {
            List<SyncSession> sessions;
            lock (Lock)
                sessions = _sessions.ToList();
            foreach (var session in sessions)
                session.Close();
            if (_listener.IsListening)
                _listener.Stop();
            _listener.Close();
        }
    }
}
