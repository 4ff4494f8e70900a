/*
 * Keeps the proxy list in Proxies.txt, one proxy per line, and rereads the file on every call
 * instead of caching it. The static constructor creates an empty file the first time the type is
 * used, so the first Fetch finds a file to read.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;

namespace SimpleSerpScraper.Core {
    class ProxyManager {

        private static readonly string ProxiesFilePath;

        static ProxyManager() {
            // The path is relative, so it resolves against whatever the current directory is when
            // each call runs.
            ProxiesFilePath = "Proxies.txt";

            CreateFileIfRequired();
        }

        internal void Save(List<string> proxies) {
            File.WriteAllLines(ProxiesFilePath, proxies);
        }

        internal List<string> Fetch() {
            return new List<string>(File.ReadAllLines(ProxiesFilePath));
        }

        /// <summary>
        /// Counts every line, blank ones included, so it can exceed the number of proxies
        /// FetchProxyQueue builds.
        /// </summary>
        internal int Count() {
            return Fetch().Count;
        }

        private static void CreateFileIfRequired() {
            if (File.Exists(ProxiesFilePath)) {
                return;
            }

            var fileStream = File.Create(ProxiesFilePath);

            fileStream.Dispose();
        }

        internal ConcurrentQueue<Proxy> FetchProxyQueue() {
            var proxyQueue = new ConcurrentQueue<Proxy>();

            var proxies = Fetch();
            // Blank lines are skipped; a line without a port throws from the Proxy constructor and
            // aborts building the whole queue.
            foreach (var proxy in proxies) {
                if (String.IsNullOrWhiteSpace(proxy)) {
                    continue;
                }

                proxyQueue.Enqueue(new Proxy(proxy));
            }

            return proxyQueue;
        }
    }
}
