// Stand-in of the dispatch server: the console start.
//   dotnet run --project stubs/DispatchServer -- --port PORT --data FILE [--files DIR]
// The dispatcher's commands are read from stdin, one a line ("help" lists them).
using System;
using System.IO;
using System.Threading;

namespace DispatchServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 0;
            string dataFile = null, filesFolder = null;
            for (var i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--port": int.TryParse(args[i + 1], out port); break;
                    case "--data": dataFile = args[i + 1]; break;
                    case "--files": filesFolder = args[i + 1]; break;
                }
            }
            if (port <= 0 || dataFile == null)
            {
                Console.Error.WriteLine("usage: DispatchServer --port PORT --data FILE [--files DIR]");
                return 2;
            }

            using (var server = new SyncServer(port, dataFile, Console.Out, filesFolder))
            {
                server.Start();
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim() == "quit")
                        return 0;
                    server.Dispatcher.Execute(line);
                }
                // Without a console (stdin closed) it serves until it is stopped.
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
