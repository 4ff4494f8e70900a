using System;
using System.Collections.Generic;

namespace SimpleSerpScraper.Core {
    /// <summary>
    /// What one scrape asks for. Delay is in seconds, -1 for Random and 0 for none.
    /// </summary>
    public class GoogleScraperSettings {
        public List<string> Queries { get; set; }
        public List<string> Proxies { get; set; }
        public int Delay { get; set; }
        public string Tld { get; set; }
        public int NumberOfPages { get; set; }
        public int NumberOfResults { get; set; }
        public int Threads { get; set; }
        public int ScrapeThreads { get; set; }
        public bool ScrapeSite { get; set; }
        public bool FilterResults { get; set; }
        public IndexType Index { get; set; }

        /// <summary>
        /// Takes a text of OptionLists.Delays(), such as "15 Seconds".
        /// </summary>
        public void SetDelay(string delay) {
            if (delay == "Random") {
                Delay = -1;
            } else if (delay == "No Delay") {
                Delay = 0;
            } else {
                Delay = Convert.ToInt32(delay.Split(' ')[0]);
            }
        }

        /// <summary>
        /// Takes a text of OptionLists.Indexes(); its position there is the IndexType.
        /// </summary>
        public void SetIndex(string index) {
            Index = (IndexType) OptionLists.Indexes().IndexOf(index);
        }
    }
}
