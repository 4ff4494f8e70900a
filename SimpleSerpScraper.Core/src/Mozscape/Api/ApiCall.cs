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

    /// <summary>
    /// Entry point after a URL is chosen, branching to URL-level or link-level metric queries.
    /// </summary>
    interface IApiCall
    {
        SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics.IUrlMetricsCall UrlMetrics();

        SimpleSerpScraper.Core.Mozscape.Api.LinkMetrics.ILinkMetrics LinkMetrics();
    }
}
