/*
 * Parses one proxy line of the form host:port, with optional username and password fields, all
 * separated by colons.
 */
using System;

namespace SimpleSerpScraper.Core {
    class Proxy {
        internal string IpAddress { get; set; }
        internal int Port { get; set; }
        internal string Username { get; set; }
        internal string Password { get; set; }

        /// <summary>
        /// A line with no colon throws IndexOutOfRangeException and a non-numeric port throws
        /// FormatException; any fields after the fourth are ignored.
        /// </summary>
        internal Proxy(string rawProxy) {
            var proxyParts = rawProxy.Split(':');

            IpAddress = proxyParts[0];
            Port = Convert.ToInt32(proxyParts[1]);

            //if there is a username specified
            if (proxyParts.Length > 2) {
                Username = proxyParts[2];
            }

            //if there is a password
            if (proxyParts.Length > 3) {
                Password = proxyParts[3];
            }
        }

        internal Proxy() {
            
        }
    }
}
