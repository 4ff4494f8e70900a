/*
 * After LinkMetrics(), With opens column selection for a link-metrics call.
 */
namespace SimpleSerpScraper.Core.Mozscape.Api.LinkMetrics
{
    internal interface ILinkMetrics
    {
        ILinkMetricColumns With();
    }
}
