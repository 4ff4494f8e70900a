/*
 * Empty serialisable link type; the client deserialises link-metric JSON into a list of these.
 */
using System;

namespace SimpleSerpScraper.Core.Mozscape.Api.LinkMetrics
{
	[Serializable]
	internal class Link : ILinkMetric
	{
	}
}
