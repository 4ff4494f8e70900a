// Stand-in for Google search: answers /search?q=&num=&start= from pages.txt with result markup
// in Google's form, directly or as an HTTP proxy (with optional Basic proxy authentication).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Web;

namespace GoogleSearch {
    public class GoogleSearchServer {

        static readonly Regex WordPattern = new Regex(@"\w+");

        readonly TcpListener _listener;
        readonly string _authorization;
        readonly List<(string[] Fields, List<string> Words)> _pages;

        public GoogleSearchServer(int port, string user = null, string password = null) {
            _listener = new TcpListener(IPAddress.Loopback, port);

            if (user != null) {
                _authorization = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            }

            // Each line: address, title, text, separated by tabs; the words are read once here.
            _pages = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "pages.txt"))
                .Where(line => line.Length > 0)
                .Select(line => line.Split('\t'))
                .Select(fields => (fields, Words(fields[1] + " " + fields[2])))
                .ToList();
        }

        public int Port {
            get { return ((IPEndPoint) _listener.LocalEndpoint).Port; }
        }

        public void Start() {
            _listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Stop() {
            _listener.Stop();
        }

        async Task AcceptLoop() {
            while (true) {
                TcpClient client;

                try {
                    client = await _listener.AcceptTcpClientAsync();
                } catch (Exception) {
                    return;
                }

                _ = Task.Run(() => Answer(client));
            }
        }

        void Answer(TcpClient client) {
            using (client)
            using (var stream = client.GetStream()) {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var requestLine = reader.ReadLine() ?? String.Empty;
                var headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

                for (var line = reader.ReadLine(); !String.IsNullOrEmpty(line); line = reader.ReadLine()) {
                    var colon = line.IndexOf(':');

                    if (colon > 0) {
                        headers[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                }

                var parts = requestLine.Split(' ');
                var target = parts.Length > 1 ? parts[1] : String.Empty;
                string authorization;
                headers.TryGetValue("Proxy-Authorization", out authorization);

                int status;
                string body;
                var extraHeaders = String.Empty;

                if (_authorization != null && authorization != _authorization) {
                    status = 407;
                    body = "<html><body>Proxy authentication required</body></html>";
                    extraHeaders = "Proxy-Authenticate: Basic realm=\"GoogleSearch\"\r\n";
                } else {
                    Uri uri;

                    if (!Uri.TryCreate(target, UriKind.Absolute, out uri)) {
                        Uri.TryCreate(new Uri("http://localhost"), target, out uri);
                    }

                    if (parts[0] == "GET" && uri != null && uri.AbsolutePath == "/search") {
                        status = 200;
                        body = Search(uri.Query);
                    } else {
                        status = 404;
                        body = "<html><body>Not found</body></html>";
                    }
                }

                Console.WriteLine(requestLine + " -> " + status);

                var content = Encoding.UTF8.GetBytes(body);
                var head = Encoding.ASCII.GetBytes(String.Format(
                    "HTTP/1.1 {0} {1}\r\nContent-Type: text/html; charset=utf-8\r\nContent-Length: {2}\r\nConnection: close\r\n{3}\r\n",
                    status, ReasonPhrase(status), content.Length, extraHeaders));

                stream.Write(head, 0, head.Length);
                stream.Write(content, 0, content.Length);
            }
        }

        static string ReasonPhrase(int status) {
            return status == 200 ? "OK" : status == 404 ? "Not Found" : "Proxy Authentication Required";
        }

        /// <summary>
        /// Pages holding every word of q, most occurrences first, ties in file order.
        /// </summary>
        string Search(string queryString) {
            var parameters = HttpUtility.ParseQueryString(queryString);
            var q = parameters["q"] ?? String.Empty;
            var words = Words(q);
            var first = Convert.ToInt32(parameters["start"] ?? "0");
            var count = Convert.ToInt32(parameters["num"] ?? "10");

            var results = _pages
                .Where(page => words.Count > 0 && words.All(page.Words.Contains))
                .OrderByDescending(page => page.Words.Count(words.Contains))
                .Skip(first)
                .Take(count);

            var html = new StringBuilder("<html><head><title>" + WebUtility.HtmlEncode(q) + " - Google Search</title></head><body><div id=\"search\">");

            foreach (var result in results) {
                html.AppendFormat("<div class=\"g\"><h3 class=\"r\"><a href=\"/url?q={0}&amp;sa=U\">{1}</a></h3><div class=\"s\">{2}</div></div>",
                    Uri.EscapeDataString(result.Fields[0]), WebUtility.HtmlEncode(result.Fields[1]), WebUtility.HtmlEncode(result.Fields[2]));
            }

            return html.Append("</div></body></html>").ToString();
        }

        static List<string> Words(string text) {
            return WordPattern.Matches(text.ToLowerInvariant()).Cast<Match>().Select(match => match.Value).ToList();
        }
    }
}
