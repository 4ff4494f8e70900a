/*
 * Holds the link and authority metrics for one URL as read from JSON with Newtonsoft.Json. Every
 * numeric property is tagged with JsonFieldConverter, so that converter turns each JSON value into
 * the property's long, int, float or DoubleValue type. The constructor gives every DoubleValue
 * property a fresh instance, so reading one finds an object even when the JSON left it unset. The
 * region titles group properties by row and bit ranges and have no effect at runtime.
 */
using SimpleSerpScraper.Core.Mozscape.Api.Util;
using Newtonsoft.Json;

namespace SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics
{
    internal class UrlMetric : IUrl
    {
        #region Implementation of IUrl
        #region Metric Flags

        /// <summary>
        /// Unlike every property below, these four strings carry no JsonConverter attribute.
        /// </summary>
        internal string Title { get; set; }
        internal string Url { get; set; }
        internal string Subdomain { get; set; }
        internal string RootDomain { get; set; }

        #region Rows 2 - 25 Bits 4 - 31

        /// <summary>
        /// Counts are long, so they can hold values above int's 2,147,483,647 limit, and the
        /// converter must yield a long for them.
        /// </summary>
        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long ExternalLinks { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long SubdomainExternalLinks { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long RootDomainExternalLinks { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long JuicePassingLinks { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long SubdomainsLinking { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long RootDomainsLinking { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long Links { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long SubdomainSubdomainsLinking { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long RootDomainRootDomainsLinking { get; set; }

        /// <summary>
        /// From here through RootDomainDomainJuice each property is a DoubleValue rather than a
        /// double, and all eleven get a fresh instance in the constructor.
        /// </summary>
        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue MozRank { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue SubdomainMozRank { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue RootDomainMozRank { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue MozTrust { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue SubdomainMozTrust { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue RootDomainMozTrust { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue ExternalMozRank { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue SubdomainExternalDomainLinkingJuice { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue RootDomainExternalDomainJuice { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue SubdomainDomainJuice { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal DoubleValue RootDomainDomainJuice { get; set; }

        #endregion

        #region Rows 26 - 29 Bits 21 - 31

        /// <summary>
        /// Held as int rather than the HttpStatusCode enum, so the converter yields the raw numeric
        /// code, such as 200 or 404.
        /// </summary>
        [JsonConverter(typeof (JsonFieldConverter))] 
        internal int HttpStatusCode { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long LinksToSubdomain { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long LinksToRootDomain { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal long RootDomainsLinkingToSubdomain { get; set; }

        #endregion

        #region Rows 41 - 54 Bits 19 - 31

        /// <summary>
        /// The two authority scores are the only float properties, so the converter must produce a
        /// single-precision value for them.
        /// </summary>
        [JsonConverter(typeof (JsonFieldConverter))] 
        internal float PageAuthority { get; set; }

        [JsonConverter(typeof (JsonFieldConverter))] 
        internal float DomainAuthority { get; set; }

        #endregion

        /// <summary>
        /// Each line gives one DoubleValue property its own new instance, so no two properties
        /// share one, and the order of the lines does not matter.
        /// </summary>
        internal UrlMetric()
        {
            RootDomainDomainJuice = new DoubleValue();
            SubdomainDomainJuice = new DoubleValue();
            RootDomainExternalDomainJuice = new DoubleValue();
            SubdomainExternalDomainLinkingJuice = new DoubleValue();
            ExternalMozRank = new DoubleValue();
            MozTrust = new DoubleValue();
            MozRank = new DoubleValue();
            SubdomainMozRank = new DoubleValue();
            RootDomainMozRank = new DoubleValue();
            SubdomainMozTrust = new DoubleValue();
            RootDomainMozTrust = new DoubleValue();
        }

        #endregion
        #endregion
    }
}
