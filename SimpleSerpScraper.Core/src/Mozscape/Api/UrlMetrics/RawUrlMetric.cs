/*
 * Describes one element of a metrics reply with private properties named after the reply's short
 * keys, the same keys the batch Fetch reads. Most are strings; pjp, us, fuid, puid, fipl, upa and
 * pda are int, and pjr is float. Under DataContract, only members marked DataMember take part in
 * contract-based serialization, and here that is pda alone.
 */
using System.Runtime.Serialization;

namespace SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics
{
	[DataContract]
	internal class RawUrlMetric
	{
		private string uu { get; set; }

		private string ut { get; set; }

		private string ufq { get; set; }

		private string upl { get; set; }

		private string ueid { get; set; }

		private string feid { get; set; }

		private string peid { get; set; }

		private string ujid { get; set; }

		private string uifq { get; set; }

		private string uipl { get; set; }

		private string uid { get; set; }

		private string fid { get; set; }

		private string pid { get; set; }

		private string umrp { get; set; }

		private string umrr { get; set; }

		private string fmrp { get; set; }

		private string fmrr { get; set; }

		private string pmrp { get; set; }

		private string pmrr { get; set; }

		private string utrp { get; set; }
		private string utrr { get; set; }
		private string ftrp { get; set; }
		private string ftrr { get; set; }
		private string ptrp { get; set; }
		private string ptrr { get; set; }
		private string uemrp { get; set; }
		private string uemrr { get; set; }
		private string pejp { get; set; }
		private string pejr { get; set; }
		private string fjp { get; set; }
		private string fjr { get; set; }
		private int pjp { get; set; }
		private float pjr { get; set; }

		private int us { get; set; }

		private int fuid { get; set; }

		private int puid { get; set; }

		private int fipl { get; set; }

		private int upa { get; set; }

		/// <summary>
		/// The explicit name keeps the key "pda" even if the property is renamed.
		/// </summary>
		[DataMember(Name = "pda")]
		private int pda { get; set; }
	}
}
