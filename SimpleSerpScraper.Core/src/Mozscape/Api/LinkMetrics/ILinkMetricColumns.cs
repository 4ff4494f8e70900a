/*
 * Each column pick returns this builder so picks chain, and the inherited Fetch ends the chain.
 */
namespace SimpleSerpScraper.Core.Mozscape.Api.LinkMetrics
{
    internal interface ILinkMetricColumns : ILinkMetricsCall
    {
        ILinkMetricColumns MozRank();

        ILinkMetricColumns DomainAuthority();
    }
}
