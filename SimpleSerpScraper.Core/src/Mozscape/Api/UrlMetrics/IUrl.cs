/*
 * Declares no members, so an implementer needs no code for it.
 */
namespace SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics
{
	internal interface IUrl
	{
	}
}
