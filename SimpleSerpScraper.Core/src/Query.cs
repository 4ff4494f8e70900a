/*
 * Holds one query string plus flags that mark it as in progress or finished.
 */
namespace SimpleSerpScraper.Core {
    class Query {
        
        internal bool IsFinished { get; set; }
        internal bool IsProcessing { get; set; }
        internal string Value { get; set; }
    }
}
