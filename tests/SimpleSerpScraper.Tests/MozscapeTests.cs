/*
 * Tests the Mozscape client against a loopback listener. The constructor makes that listener the
 * process-wide default web proxy, so the client's requests land there, and Dispose puts the old
 * proxy back. Each test sets the reply before calling the client, then checks the recorded request
 * line or the values parsed from the reply.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using SimpleSerpScraper.Core.Mozscape.Api;
using Xunit;

namespace SimpleSerpScraper.Tests {
    /// <summary>
    /// The metrics service is reached through the default proxy, a listener here that answers
    /// every request with _status and _reply and keeps the request line.
    /// </summary>
    public class MozscapeTests : IDisposable {

        /// <summary>
        /// Port 0 lets the system pick a free port, which the constructor reads back from
        /// LocalEndpoint.
        /// </summary>
        readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 0);
        /// <summary>
        /// DefaultWebProxy is shared by the whole process, so Dispose must restore it; otherwise
        /// later requests would go to a stopped listener.
        /// </summary>
        readonly IWebProxy _defaultProxy = WebRequest.DefaultWebProxy;
        /// <summary>
        /// Written on the listener's task and read by the test after Fetch returns, once the reply
        /// has been sent.
        /// </summary>
        string _requestLine;
        int _status = 200;
        string _reply;

        public MozscapeTests() {
            _listener.Start();
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", ((IPEndPoint) _listener.LocalEndpoint).Port);
            // The accept loop is not awaited; once Dispose stops the listener,
            // AcceptTcpClientAsync throws and the loop ends.
            Task.Run(Answer);
        }

        public void Dispose() {
            WebRequest.DefaultWebProxy = _defaultProxy;
            _listener.Stop();
        }

        async Task Answer() {
            while (true) {
                using (var client = await _listener.AcceptTcpClientAsync())
                using (var stream = client.GetStream()) {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    _requestLine = reader.ReadLine();
                    var length = 0;

                    for (var line = reader.ReadLine(); !String.IsNullOrEmpty(line); line = reader.ReadLine()) {
                        if (line.StartsWith("Content-Length:", StringComparison.OrdinalIgnoreCase)) {
                            // 15 is the length of "Content-Length:", so the rest of the line is
                            // the number.
                            length = Convert.ToInt32(line.Substring(15).Trim());
                        }
                    }

                    // The body is read before replying, so the whole request has been consumed
                    // first; for an ASCII body, Content-Length in bytes equals the char count read
                    // here.
                    reader.ReadBlock(new char[length], 0, length);
                    var body = Encoding.UTF8.GetBytes(_reply);
                    stream.Write(Encoding.ASCII.GetBytes(String.Format(
                        "HTTP/1.1 {0} Reply\r\nContent-Type: application/json\r\nContent-Length: {1}\r\nConnection: close\r\n\r\n", _status, body.Length)));
                    stream.Write(body);
                }
            }
        }

        [Fact]
        public void BatchFetchAsksForAndReadsSubdomainExternalJuice() {
            // The asserts below pin fejp and fejr to the points and raw values of the subdomain
            // juice, and uemrp and uemrr to those of external MozRank.
            _reply = "[{\"uu\":\"example.com/\",\"fejp\":3.5,\"fejr\":0.25,\"uemrp\":5.5,\"uemrr\":0.75}]";

            var metric = Client.Create("id", "secret").UrlMetrics().With().SubdomainExternalDomainLinkingJuice().ExternalMozRank()
                .Fetch(new List<string> { "example.com" }).Single();

            // The column flags add up: 2097152 + 1048576 = 3145728. The trailing space holds
            // because Cols is the last parameter before " HTTP/1.1", so no other column bit was
            // sent.
            Assert.Contains("&Cols=" + (2097152 + 1048576) + " ", _requestLine);
            Assert.Equal(new[] { 3.5, 0.25 }, new[] { metric.SubdomainExternalDomainLinkingJuice.Points, metric.SubdomainExternalDomainLinkingJuice.Raw });
            Assert.Equal(new[] { 5.5, 0.75 }, new[] { metric.ExternalMozRank.Points, metric.ExternalMozRank.Raw });
        }

        [Fact]
        public void FetchOfOneUrlFailsOnAnErrorReply() {
            // A 401 with a JSON error body must surface as a WebException from Fetch, not as a
            // parsed metric.
            _status = 401;
            _reply = "{\"status\":\"401\",\"error_message\":\"Permission denied.\"}";

            Assert.Throws<WebException>(() => Client.Create("id", "secret").UrlMetrics().With().All().Fetch("example.com"));
        }
    }
}
