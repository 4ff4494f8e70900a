using System.Collections.Generic;
using System.IO;

namespace SimpleSerpScraper.Core {
    /// <summary>
    /// Writes scraped results to a CSV file.
    /// </summary>
    public class FileBuilder {

        public void BuildFromSerps(string path, List<Serp> serps) {
            var lines = new List<string> { "Query,Position,Url" };

            foreach (var serp in serps) {
                lines.Add(CsvField(serp.Query) + "," + serp.Position + "," + CsvField(serp.Url));
            }

            File.WriteAllLines(path, lines);
        }

        /// <summary>
        /// Quotes a field that holds a comma, a quote or a line break, doubling its quotes.
        /// </summary>
        static string CsvField(string value) {
            if (value.IndexOfAny(new[] { ',', '"', '\r', '\n' }) == -1) {
                return value;
            }

            return "\"" + value.Replace("\"", "\"\"") + "\"";
        }
    }
}
