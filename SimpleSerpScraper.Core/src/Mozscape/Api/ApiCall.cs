/*
 * Names five call kinds and the fluent step where one call branches into URL-metric or link-metric
 * builders.
 */
using SimpleSerpScraper.Core.Mozscape.Api.LinkMetrics;
using SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics;

namespace SimpleSerpScraper.Core.Mozscape.Api
{
    enum ApiCallType
    {
        Url,
        Link,
        AnchorText,
        TopPages,
        MetaData
    }

    interface IApiCall
    {
        IUrlMetricsCall UrlMetrics();

        ILinkMetrics LinkMetrics();
    }
}
