namespace SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics
{
	/// <summary>
	/// Returned by each column call, so that more columns or a fetch can follow.
	/// </summary>
	internal interface IUrlMetricsColumnsAndFetch : IUrlMetricColumns, IUrlMetricsFetch
	{
	}
}
