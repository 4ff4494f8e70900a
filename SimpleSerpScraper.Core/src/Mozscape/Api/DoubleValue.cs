/*
 * Holds the points and raw numbers read from one key pair of a metrics reply.
 */
namespace SimpleSerpScraper.Core.Mozscape.Api
{
	internal class DoubleValue
	{
		internal double Points { get; set; }

		internal double Raw { get; set; }
	}
}
