/*
 * Carries a reply body and whether it came from a non-error HTTP response.
 */
namespace SimpleSerpScraper.Core.Mozscape.Api
{
	internal class MozscapeResponse
	{
		internal string Json { get; set; }

		internal bool Success { get; set; }
	}
}
