/*
 * Fetches one UrlMetric for a single URL, or an enumerable of them for a list of URLs.
 */
using System.Collections.Generic;
using SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics;

namespace SimpleSerpScraper.Core.Mozscape.Api
{
    internal interface IUrlMetricsFetch
    {
        UrlMetric Fetch(string url);

        IEnumerable<UrlMetric> Fetch(IList<string> urls);
    }
}
