/*
 * Records which metric columns the client should request. Each flag is set by the matching Client
 * method and becomes one power-of-two term when a request URL is built. Flags start false, and the
 * client never clears them.
 */
namespace SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics
{
	internal class Columns
	{
		/// <summary>
		/// When true, every column's term is added, so the other flags no longer matter.
		/// </summary>
		internal bool All { get; set; }

		internal bool Title { get; set; }

		internal bool Url { get; set; }

		internal bool Subdomain { get; set; }

		internal bool RootDomain { get; set; }

		internal bool ExternalLinks { get; set; }

		internal bool SubdomainExternalLinks { get; set; }

		internal bool RootDomainExternalLinks { get; set; }

		internal bool JuicePassingLinks { get; set; }

		internal bool SubdomainsLinking { get; set; }

		internal bool RootDomainsLinking { get; set; }

		internal bool Links { get; set; }

		internal bool SubdomainSubdomainsLinking { get; set; }

		internal bool RootDomainRootDomainsLinking { get; set; }

		internal bool MozRank { get; set; }

		internal bool SubdomainMozRank { get; set; }

		internal bool RootDomainMozRank { get; set; }

		internal bool MozTrust { get; set; }

		internal bool SubdomainMozTrust { get; set; }

		internal bool RootDomainMozTrust { get; set; }

		internal bool ExternalMozRank { get; set; }

		internal bool SubdomainExternalDomainLinkingJuice { get; set; }

		internal bool RootDomainExternalDomainJuice { get; set; }

		internal bool SubdomainDomainJuice { get; set; }

		internal bool RootDomainDomainJuice { get; set; }

		internal bool HttpStatusCode { get; set; }

		internal bool LinksToSubdomain { get; set; }

		internal bool LinksToRootDomain { get; set; }

		internal bool RootDomainsLinkingToSubdomain { get; set; }

		/// <summary>
		/// This flag and the next one add the two largest terms, 34359738368 and 68719476736, which
		/// only fit in a long.
		/// </summary>
		internal bool PageAuthority { get; set; }

		internal bool DomainAuthority { get; set; }
	}
}
