namespace SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics
{
    /// <summary>
    /// With, reached from IApiCall.UrlMetrics(), opens URL-metric column selection.
    /// </summary>
    internal interface IUrlMetricsCall
    {
        IUrlMetricColumns With();
    }
}
