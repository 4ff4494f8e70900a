/*
 * Holds one search result: its URL, rank position and query, plus authority, trust, flow and page
 * rank metrics.
 */
using System;

namespace SimpleSerpScraper.Core
{
    public class Serp
    {
        public string Url { get; set; }
        public Uri Uri { get; set; }
        public int Position { get; set; }
        public string Query { get; set; }
        public double DomainCitationFlow { get; set; }
        public double DomainTrustFlow { get; set; }
        public double UrlCitationFlow { get; set; }
        public double UrlTrustFlow { get; set; }
        public decimal DomainAuthority { get; set; }
        public decimal PageAuthority { get; set; }
        public int DomainPageRank { get; set; }
        public int UrlPageRank { get; set; }

        public Serp()
        {
            // Page ranks start at -100 rather than 0, so an unset rank stays distinct from a real
            // rank of 0.
            DomainPageRank = -100;
            UrlPageRank = -100;
        }
    }
}
