/*
 * Internal enum naming three rates: Free, Pro and Paid.
 */
namespace SimpleSerpScraper.Core.MozApi
{
    internal enum MozRate
    {
        Free,
        Pro,
        Paid
    }
}
