/*
 * Chooses which URL-metric columns a call will request, and is reached through
 * IUrlMetricsCall.With(). Every method returns IUrlMetricsColumnsAndFetch, so a pick moves the
 * chain on to that type instead of back to this one, and that type defines what can follow. The
 * methods cover links, MozRank, MozTrust, juice and authority at page, subdomain and root-domain
 * level, plus title, URL and HTTP status.
 */
namespace SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics
{
    internal interface IUrlMetricColumns
    {
        IUrlMetricsColumnsAndFetch All();

        IUrlMetricsColumnsAndFetch Title();

        IUrlMetricsColumnsAndFetch Url();

        IUrlMetricsColumnsAndFetch Subdomain();

        IUrlMetricsColumnsAndFetch RootDomain();

        IUrlMetricsColumnsAndFetch ExternalLinks();

        IUrlMetricsColumnsAndFetch SubdomainExternalLinks();

        IUrlMetricsColumnsAndFetch RootDomainExternalLinks();

        IUrlMetricsColumnsAndFetch JuicePassingLinks();

        IUrlMetricsColumnsAndFetch SubdomainsLinking();

        IUrlMetricsColumnsAndFetch RootDomainsLinking();

        IUrlMetricsColumnsAndFetch Links();

        IUrlMetricsColumnsAndFetch SubdomainSubdomainsLinking();

        IUrlMetricsColumnsAndFetch RootDomainRootDomainsLinking();

        /// <summary>
        /// MozRank comes in page, subdomain and root-domain forms, and the MozTrust methods below
        /// follow the same three-level split.
        /// </summary>
        IUrlMetricsColumnsAndFetch MozRank();

        IUrlMetricsColumnsAndFetch SubdomainMozRank();

        IUrlMetricsColumnsAndFetch RootDomainMozRank();

        IUrlMetricsColumnsAndFetch MozTrust();

        IUrlMetricsColumnsAndFetch SubdomainMozTrust();

        IUrlMetricsColumnsAndFetch RootDomainMozTrust();

        IUrlMetricsColumnsAndFetch ExternalMozRank();

        IUrlMetricsColumnsAndFetch SubdomainExternalDomainLinkingJuice();

        IUrlMetricsColumnsAndFetch RootDomainExternalDomainJuice();

        IUrlMetricsColumnsAndFetch SubdomainDomainJuice();

        IUrlMetricsColumnsAndFetch RootDomainDomainJuice();

        IUrlMetricsColumnsAndFetch HttpStatusCode();

        IUrlMetricsColumnsAndFetch LinksToSubdomain();

        IUrlMetricsColumnsAndFetch LinksToRootDomain();

        IUrlMetricsColumnsAndFetch RootDomainsLinkingToSubdomain();

        IUrlMetricsColumnsAndFetch PageAuthority();

        /// <summary>
        /// DomainAuthority is also offered on the link-metrics column builder, so it can be picked
        /// on either branch of IApiCall.
        /// </summary>
        IUrlMetricsColumnsAndFetch DomainAuthority();
    }
}
