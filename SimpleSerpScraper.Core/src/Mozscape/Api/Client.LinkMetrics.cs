/*
 * Each call in the chain stores its choice on this same Client and hands it back under a narrower
 * interface: Url keeps the target, LinkMetrics sets the call type to Link, and each column call
 * sets one flag in _columns. Fetch then requests JSON for the stored target and deserializes it
 * into link metrics.
 */
using System.Collections.Generic;
using System.Linq;
using SimpleSerpScraper.Core.Mozscape.Api.LinkMetrics;

namespace SimpleSerpScraper.Core.Mozscape.Api
{
	/// <summary>
	/// The link-metrics chain: Url(target), LinkMetrics(), With(), MozRank() or DomainAuthority(),
	/// then Fetch().
	/// </summary>
	internal partial class Client : IClient, ILinkMetrics, ILinkMetricColumns
	{
		private string _targetUrl;

		public IApiCall Url(string url)
		{
			_targetUrl = url;
			return this;
		}

		public ILinkMetrics LinkMetrics()
		{
			_apiCallType = ApiCallType.Link;
			return this;
		}

		ILinkMetricColumns ILinkMetrics.With()
		{
			return this;
		}

		ILinkMetricColumns ILinkMetricColumns.MozRank()
		{
			_columns.MozRank = true;
			return this;
		}

		ILinkMetricColumns ILinkMetricColumns.DomainAuthority()
		{
			_columns.DomainAuthority = true;
			return this;
		}

		public IList<ILinkMetric> Fetch()
		{
			MozscapeResponse response = GetJson(_targetUrl);
			return DeserializeLinkMetrics(response.Json).Cast<ILinkMetric>().ToList();
		}
	}
}
