/*
 * Url starts the fluent chain by binding a target URL to an IApiCall.
 */
namespace SimpleSerpScraper.Core.Mozscape.Api
{
    internal interface IClient
    {
        IApiCall Url(string url);
    }
}
