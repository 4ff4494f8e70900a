/*
 * Routes URL encoding through HttpUtility.UrlEncode, which encodes spaces as plus signs.
 */
using System.Web;

namespace SimpleSerpScraper.Core {
    static class PlatformHelper {

        internal static string UrlEncode(string stringValue) {
            return HttpUtility.UrlEncode(stringValue);
        }
    }
}
