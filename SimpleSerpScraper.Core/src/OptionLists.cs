/*
 * Supplies the fixed choice lists for the scraper's settings: Moz rate tiers, Google search
 * domains, delays, indexes, results per page and page counts. Each method builds and returns a new
 * list on every call, so a caller that edits its copy does not change what later calls return. The
 * entries are display strings or numbers in a fixed order. Only Pages depends on input: it works
 * out how many page choices fit when each page holds a given number of results.
 */
using System.Collections.Generic;

namespace SimpleSerpScraper.Core {
  /// <summary>
  /// Static helpers only; the class keeps no state, so its methods may be called in any order.
  /// </summary>
  public class OptionLists {
    /// <summary>
    /// Three tiers in ascending order of 10, 50 and 200 URLs per second, given as text rather than
    /// numbers.
    /// </summary>
    public static IList<string> MozRates() {
      return new List<string> {
                    "Free Account - 10 URL's per second",
                    "Pro Account - 50 URL's per second",
                    "Paid Account - 200 URL's per second"
                };
    }

    /// <summary>
    /// Google search hostnames, starting with google.com, google.co.uk, google.ca and google.com.au
    /// and then roughly in order of country name; the entries carry no scheme or path, so a caller
    /// must add those to build a URL.
    /// </summary>
    public static IList<string> Countries() {
      return new List<string> {
                    "google.com",
                    "google.co.uk",
                    "google.ca",
                    "google.com.au",
                    "google.com.af",
                    "google.dz",
                    "google.as",
                    "google.it.ao",
                    "google.com.ai",
                    "google.com.ag",
                    "google.com.ar",
                    "google.am",
                    "google.at",
                    "google.az",
                    "google.bs",
                    "google.com.bh",
                    "google.com.bd",
                    "google.com.by",
                    "google.be",
                    "google.com.bz",
                    "google.com.bo",
                    "google.ba",
                    "google.co.bw",
                    "google.com.br",
                    "google.vg",
                    "google.com.bn",
                    "google.bg",
                    "google.bi",
                    "google.com.kh",
                    "google.cl",
                    "google.cn",
                    "google.com.co",
                    "google.cd",
                    "google.cg",
                    "google.co.ck",
                    "google.co.cr",
                    "google.ci",
                    "google.hr",
                    "google.com.cu",
                    "google.cz",
                    "google.dk",
                    "google.dj",
                    "google.dm",
                    "google.com.do",
                    "google.com.ec",
                    "google.com.eg",
                    "google.com.sv",
                    "google.ee",
                    "google.com.et",
                    "google.com.fj",
                    "google.fi",
                    "google.fr",
                    "google.gm",
                    "google.ge",
                    "google.de",
                    "google.com.gh",
                    "google.com.gi",
                    "google.gr",
                    "google.gl",
                    "google.gp",
                    "google.com.gt",
                    "google.gg",
                    "google.gy",
                    "google.ht",
                    "google.hn",
                    "google.com.hk",
                    "google.hu",
                    "google.is",
                    "google.co.in",
                    "google.co.id",
                    "google.ie",
                    "google.co.im",
                    "google.co.il",
                    "google.it",
                    "google.com.jm",
                    "google.co.jp",
                    "google.co.je",
                    "google.jo",
                    "google.kz",
                    "google.co.ke",
                    "google.com.kw",
                    "google.com.kg",
                    "google.la",
                    "google.lv",
                    "google.com.lb",
                    "google.co.ls",
                    "google.com.ly",
                    "google.li",
                    "google.lt",
                    "google.lu",
                    "google.mg",
                    "google.mw",
                    "google.com.my",
                    "google.mv",
                    "google.com.mt",
                    "google.mu",
                    "google.com.mx",
                    "google.fm",
                    "google.md",
                    "google.mn",
                    "google.me",
                    "google.ms",
                    "google.co.ma",
                    "google.co.mz",
                    "google.com.na",
                    "google.com.np",
                    "google.nl",
                    "google.co.nz",
                    "google.com.ni",
                    "google.com.ng",
                    "google.com.nf",
                    "google.no",
                    "google.com.om",
                    "google.com.pk",
                    "google.ps",
                    "google.com.pa",
                    "google.com.py",
                    "google.com.pe",
                    "google.com.ph",
                    "google.pn",
                    "google.pl",
                    "google.pt",
                    "google.com.pr",
                    "google.com.qa",
                    "google.ro",
                    "google.ru",
                    "google.rw",
                    "google.sh",
                    "google.sm",
                    "google.com.sa",
                    "google.sn",
                    "google.rs",
                    "google.sc",
                    "google.com.sg",
                    "google.sk",
                    "google.si",
                    "google.co.za",
                    "google.co.kr",
                    "google.es",
                    "google.lk",
                    "google.com.vc",
                    "google.se",
                    "google.ch",
                    "google.com.tw",
                    "google.com.tj",
                    "google.co.tz",
                    "google.co.th",
                    "google.to",
                    "google.tt",
                    "google.com.tr",
                    "google.tm",
                    "google.co.ug",
                    "google.com.ua",
                    "google.ae",
                    "google.com.uy",
                    "google.co.uz",
                    "google.co.ve",
                    "google.com.vn",
                    "google.co.vi",
                    "google.co.zm"
                };
    }

    /// <summary>
    /// Four delay labels; only the two middle entries name a fixed interval, while the first and
    /// last are words the caller must interpret.
    /// </summary>
    public static IList<string> Delays() {
      return new List<string> {
                    "Random",
                    "15 Seconds",
                    "30 Seconds",
                    "No Delay"
                };
    }

    /// <summary>
    /// Three index labels, with Web at position 0.
    /// </summary>
    public static IList<string> Indexes() {
      return new List<string> {
                    "Web",
                    "Blog Posts",
                    "Blog Homepages"
                };
    }

    /// <summary>
    /// Results per page in ascending order; each value divides 1000 evenly, so passing any of them
    /// to Pages gives an exact page count.
    /// </summary>
    public static IList<int> Results() {
      return new List<int> {
                    10,
                    20,
                    50,
                    100
                };
    }

    /// <summary>
    /// Returns 1 up to 1000 / numberOfResults, so pages times results never exceeds 1000 for any
    /// choice.
    /// </summary>
    public static IList<int> Pages(int numberOfResults) {
      var pageOptions = new List<int>();

      // Integer division truncates: 10 gives 100, 100 gives 10, and an off-list value such as 30
      // gives 33 because 1000 / 30 is 33.3. Zero throws DivideByZeroException, and any value above
      // 1000 or below 1 gives a maximum under 1, so the list comes back empty.
      var maximum = 1000/numberOfResults;

      // Counting starts at 1, so the list never contains 0 and its length equals maximum.
      for (var counter = 1; counter <= maximum; counter++) {
        pageOptions.Add(counter);
      }

      return pageOptions;
    }
  }
}
