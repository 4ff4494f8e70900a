/*
 * Fetch ends a link-metrics chain and returns the results as an IList.
 */
using System.Collections.Generic;

namespace SimpleSerpScraper.Core.Mozscape.Api.LinkMetrics
{
    internal interface ILinkMetricsCall
    {
        IList<ILinkMetric> Fetch();
    }
}
