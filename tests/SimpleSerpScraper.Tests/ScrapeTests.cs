/*
 * Runs GoogleScraper against a GoogleSearchServer reached as the only proxy, then checks the
 * ranked results, the event counts and messages, and the CSV that FileBuilder writes. Each test
 * gets a new instance, so a fresh server on a free port starts in the constructor and stops in
 * Dispose. The assembly runs its tests one at a time, so MozscapeTests' change to the process-wide
 * default proxy cannot overlap these.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using GoogleSearch;
using SimpleSerpScraper.Core;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SimpleSerpScraper.Tests {
    public class ScrapeTests : IDisposable {

        readonly GoogleSearchServer _server = new GoogleSearchServer(0);
        readonly List<string> _messages = new List<string>();
        List<Serp> _serps;
        int _completed;

        public ScrapeTests() {
            _server.Start();
        }

        public void Dispose() {
            _server.Stop();
        }

        /// <summary>
        /// With 2 pages of 10 results, each query gives at most 20 results; Delay 0 makes each wait
        /// return at once.
        /// </summary>
        GoogleScraperSettings Settings(string proxy, params string[] queries) {
            return new GoogleScraperSettings {
                Queries = queries.ToList(), Proxies = new List<string> { proxy }, Tld = "google.co.uk",
                NumberOfPages = 2, NumberOfResults = 10, Threads = 1, Delay = 0, Index = IndexType.Web
            };
        }

        GoogleScraper Scraper(GoogleScraperSettings settings) {
            var scraper = new GoogleScraper(settings);
            scraper.QueryCompleted += () => _completed++;
            scraper.Message += _messages.Add;
            // Prospect raises Done before it returns, so _serps is set when the test reads it; a
            // second run replaces it, while _messages and _completed keep adding up.
            scraper.Done += serps => _serps = serps;
            return scraper;
        }

        [Fact]
        public void ScrapesQueriesThroughProxyIntoRankedCsv() {
            // The blank query counts as completed but sends no request; "coffee, brewing" holds a
            // comma, so its CSV field must be quoted.
            var settings = Settings("127.0.0.1:" + _server.Port, "coffee", "", "coffee, brewing");
            // A Return after the last proxy leaves a blank line in the list.
            settings.Proxies.Add(String.Empty);
            Scraper(settings).Prospect();

            Assert.Equal(3, _completed);
            var coffee = _serps.Where(serp => serp.Query == "coffee").ToList();
            // Positions are start + index + 1, so page 1 (start 0) gives 1 to 10 and page 2 (start
            // 10) gives 11 to 20.
            Assert.Equal(Enumerable.Range(1, 20), coffee.Select(serp => serp.Position));
            // The server links through /url?q=, which ScrapePage decodes back to the plain
            // address.
            Assert.Equal("http://www.coffee-basics.example/", coffee[0].Url);
            Assert.Equal("www.coffee-basics.example", coffee[0].Uri.Host);
            Assert.Equal(20, coffee.Select(serp => serp.Url).Distinct().Count());
            var brewing = _serps.Where(serp => serp.Query == "coffee, brewing").ToList();
            // Only 8 pages hold both words: page 1 gives 8, page 2 gives none, and that ends the
            // query.
            Assert.Equal(Enumerable.Range(1, 8), brewing.Select(serp => serp.Position));

            var path = Path.GetTempFileName();
            new FileBuilder().BuildFromSerps(path, _serps);
            var lines = File.ReadAllLines(path);
            File.Delete(path);

            // 1 header + 20 coffee rows + 8 brewing rows = 29; the blank query adds no row, so the
            // first brewing row is lines[21].
            Assert.Equal(29, lines.Length);
            Assert.Equal("Query,Position,Url", lines[0]);
            Assert.Equal("coffee,1,http://www.coffee-basics.example/", lines[1]);
            Assert.Equal("\"coffee, brewing\",1," + brewing[0].Url, lines[21]);
        }

        [Fact]
        public void CredentialedProxyNeedsTheRightPassword() {
            var server = new GoogleSearchServer(0, "user", "secret");
            server.Start();

            try {
                Scraper(Settings("127.0.0.1:" + server.Port + ":user:secret", "tea")).Prospect();
                // The right password gives 4 results for tea on page 1; the empty page 2 ends the
                // query.
                Assert.Equal(4, _serps.Count);

                // A wrong password gets 407, which ends the query; the message shows the numeric
                // code, so "407" can be found.
                Scraper(Settings("127.0.0.1:" + server.Port + ":user:wrong", "tea")).Prospect();
                Assert.Empty(_serps);
                Assert.Contains(_messages, message => message.Contains("407"));
            } finally {
                server.Stop();
            }
        }

        [Fact]
        public void ProxyLineWithoutPortEndsTheScrape() {
            // A line with no port fails while the proxy list is read, so Done comes with no
            // results and no query is counted as completed.
            Scraper(Settings("127.0.0.1", "coffee")).Prospect();

            Assert.Empty(_serps);
            Assert.Equal(0, _completed);
            Assert.Contains(_messages, message => message.Contains("proxy list could not be read"));
        }

        [Fact]
        public void ProxyThatDoesNotAnswerEndsEachQuery() {
            // Taking a free port and closing it at once leaves a port where connections are
            // refused.
            var closed = new TcpListener(IPAddress.Loopback, 0);
            closed.Start();
            var port = ((IPEndPoint) closed.LocalEndpoint).Port;
            closed.Stop();

            Scraper(Settings("127.0.0.1:" + port, "coffee", "tea")).Prospect();

            Assert.Empty(_serps);
            Assert.Equal(2, _completed);
            // The test expects a refused connection to be reported as BadRequest, once per query;
            // both queries still count as completed.
            Assert.Equal(2, _messages.Count(message => message.Contains("BadRequest")));
        }

        [Fact]
        public async Task CancelEndsADelayAtOnceAndKeepsResults() {
            var settings = Settings("127.0.0.1:" + _server.Port, "coffee", "tea");
            // The first request goes out at once and coffee page 1 returns 10 results; the
            // 15-second wait before page 2 is cut short by Cancel at about 2 seconds, so "tea" is
            // never fetched.
            settings.Delay = 15;
            var scraper = Scraper(settings);
            var stopwatch = Stopwatch.StartNew();
            var prospect = Task.Run(scraper.Prospect);

            await Task.Delay(2000);
            scraper.Cancel();

            // Prospect must finish before the 5-second timeout, which proves the wait ended on the
            // cancel and not after its full 15 seconds.
            Assert.Same(prospect, await Task.WhenAny(prospect, Task.Delay(5000)));
            Assert.True(stopwatch.Elapsed < TimeSpan.FromSeconds(10));
            Assert.Equal(10, _serps.Count);
        }
    }
}
