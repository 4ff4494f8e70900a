// Stand-in for Google search: starts the local search engine that the scraper reaches through
// its proxy list. Usage: GoogleSearch PORT [USER PASSWORD]
using System;
using System.Threading;

namespace GoogleSearch {
    static class Program {
        static void Main(string[] args) {
            var port = args.Length > 0 ? Convert.ToInt32(args[0]) : 8118;
            var server = args.Length > 2 ? new GoogleSearchServer(port, args[1], args[2]) : new GoogleSearchServer(port);

            server.Start();
            Console.WriteLine("Google stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
