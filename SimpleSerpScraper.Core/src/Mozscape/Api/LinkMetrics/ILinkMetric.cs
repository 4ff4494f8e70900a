/*
 * An empty interface; Fetch casts each deserialized link metric to it.
 */
namespace SimpleSerpScraper.Core.Mozscape.Api.LinkMetrics
{
	internal interface ILinkMetric
	{
	}
}
