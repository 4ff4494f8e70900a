/*
 * Signs and sends requests to the Mozscape URL metrics endpoint and turns the JSON replies into
 * metric objects. Callers get an instance from Create and walk a fluent chain on that same object:
 * UrlMetrics sets the call type, With and the column methods set flags in the shared Columns
 * instance, and Fetch builds the request URL from those flags at call time. A single URL goes out
 * as a signed GET and its reply is deserialized whole. A list goes out as a signed POST with a
 * JSON body, and each element of the reply array is mapped field by field. Column flags accumulate
 * across calls on one instance and are never cleared.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SimpleSerpScraper.Core.Mozscape.Api.LinkMetrics;
using SimpleSerpScraper.Core.Mozscape.Api.UrlMetrics;

namespace SimpleSerpScraper.Core.Mozscape.Api
{
	internal partial class Client : ILinkMetricsCall, IApiCall, IUrlMetricsColumnsAndFetch, IUrlMetricColumns, IUrlMetricsFetch, IUrlMetricsCall
	{
		/// <summary>
		/// Minutes added to the current time to form the Expires value that is signed and sent.
		/// This is separate from the 60-second HTTP timeout set on each request.
		/// </summary>
		private const int Timeout = 5;
		/// <summary>
		/// Four placeholders: the call path segment, the URL-encoded target URL (empty for batch
		/// POSTs), the signed query parameters, and the optional &amp;Cols suffix.
		/// </summary>
		private readonly string ApiUrl = "http://lsapi.seomoz.com/linkscape/{0}/{1}?{2}{3}";
		/// <summary>
		/// The signature put here is URL-encoded first, because Base64 output can contain +, / and
		/// =.
		/// </summary>
		private readonly string RequiredParametersFormat = "AccessID={0}&Expires={1}&Signature={2}";
		private readonly string _accessId;
		private readonly string _secretKey;
		/// <summary>
		/// Flag bag written by the column methods and read only when a request URL is built, so the
		/// selections made before Fetch are what get sent.
		/// </summary>
		private readonly Columns _columns;
		/// <summary>
		/// Chooses the path segment in CreateApiCall. It starts as Url, and in this file only
		/// UrlMetrics changes it.
		/// </summary>
		private ApiCallType _apiCallType;

		private Client(string accessId, string secretKey)
		{
			_accessId = accessId;
			_secretKey = secretKey;
			_apiCallType = ApiCallType.Url;
			_columns = new Columns();
		}

		/// <summary>
		/// The only way to build a client. Null credentials are rejected here, so signing never
		/// sees null; empty strings still pass.
		/// </summary>
		internal static IApiCall Create(string accessId, string secretKey)
		{
			if (accessId == null)
			{
				throw new ArgumentNullException("accessId");
			}

			if (secretKey == null)
			{
				throw new ArgumentNullException("secretKey");
			}

			return new Client(accessId, secretKey);
		}

		#region IApiCall

		/// <summary>
		/// Resets the call type to Url and returns this same instance, typed for the next step of
		/// the chain.
		/// </summary>
		public IUrlMetricsCall UrlMetrics()
		{
			_apiCallType = ApiCallType.Url;
			return this;
		}

		#endregion

		#region IUrlMetricColumns

		/// <summary>
		/// Returns this instance unchanged, so the column calls that follow act on the same flags.
		/// </summary>
		public IUrlMetricColumns With()
		{
			return this;
		}

		#endregion

		#region IFetch

		/// <summary>
		/// Throws ArgumentNullException for null. An empty string passes and is sent with an empty
		/// target path segment.
		/// </summary>
		public UrlMetric Fetch(string url)
		{
			if (url == null)
			{
				throw new ArgumentNullException("url");
			}

			// GetJson turns an HTTP error reply into a response with Success false and the error
			// body as Json. Transport failures that have no reply propagate as WebException.
			MozscapeResponse response = GetJson(url);
			// An error reply, such as unauthorized or rate limited, is no metric.
			if (!response.Success)
			{
				throw new WebException(response.Json);
			}

			// Json.NET deserializes the whole body into one UrlMetric. Unlike the batch overload,
			// no per-field mapping happens here.
			return DeserializeUrlMetrics<UrlMetric>(response.Json);
		}

		/// <summary>
		/// Batch form: both a null list and an empty list throw ArgumentNullException.
		/// </summary>
		public IEnumerable<UrlMetric> Fetch(IList<string> urls)
		{
			if (urls == null || urls.Count == 0)
			{
				throw new ArgumentNullException("urls");
			}

			MozscapeResponse response = PostJson(urls);
			// Parses the body as a JSON array without checking Success, so the reply must be an
			// array. Each element yields one UrlMetric, in the same order.
			JArray array = JArray.Parse(response.Json);
			// A key missing from an element reads as null. The Convert calls turn null into 0 and
			// the string casts give null, so unrequested columns show up as zeros or nulls. ToList
			// runs the mapping now, so format errors surface inside Fetch.
			return array.Select(u => new UrlMetric
				                                          {
					                                          Title = (string) u["ut"],
					                                          Url = (string) u["uu"],
					                                          Subdomain = (string) u["ufq"],
					                                          RootDomain = (string) u["upl"],
					                                          ExternalLinks = Convert.ToInt32(u["ueid"]),
					                                          SubdomainExternalLinks = Convert.ToInt32(u["feid"]),
					                                          RootDomainExternalLinks = Convert.ToInt32(u["peid"]),
					                                          JuicePassingLinks = Convert.ToInt32(u["ujid"]),
					                                          SubdomainsLinking = Convert.ToInt32(u["uifq"]),
					                                          RootDomainsLinking = Convert.ToInt32(u["uipl"]),
					                                          Links = Convert.ToInt32(u["uid"]),
					                                          SubdomainSubdomainsLinking = Convert.ToInt32(u["fid"]),
					                                          RootDomainRootDomainsLinking = Convert.ToInt32(u["pid"]),
					                                          DomainAuthority = Convert.ToSingle(u["pda"]),
					                                          PageAuthority = Convert.ToSingle(u["upa"]),
					                                          RootDomainsLinkingToSubdomain = Convert.ToInt64(u["fipl"]),
					                                          LinksToRootDomain = Convert.ToInt64(u["puid"]),
					                                          LinksToSubdomain = Convert.ToInt64(u["fuid"]),
					                                          HttpStatusCode = Convert.ToInt32(u["us"]),
					                                          RootDomainDomainJuice = ConvertDouble("pjp", "pjr", u),
					                                          SubdomainDomainJuice = ConvertDouble("fjp", "fjr", u),
					                                          RootDomainExternalDomainJuice = ConvertDouble("pejp", "pejr", u),
					                                          SubdomainExternalDomainLinkingJuice = ConvertDouble("fejp", "fejr", u),
					                                          ExternalMozRank = ConvertDouble("uemrp", "uemrr", u),
					                                          MozRank = ConvertDouble("umrp", "umrr", u),
					                                          MozTrust = ConvertDouble("utrp", "utrr", u),
					                                          SubdomainMozRank = ConvertDouble("fmrp", "fmrr", u),
					                                          SubdomainMozTrust = ConvertDouble("ftrp", "ftrr", u),
					                                          RootDomainMozRank = ConvertDouble("pmrp", "pmrr", u),
					                                          RootDomainMozTrust = ConvertDouble("ptrp", "ptrr", u),
				                                          }).ToList();
		}

		/// <summary>
		/// Reads one points/raw key pair from an array element into a DoubleValue; for example,
		/// ConvertDouble("umrp", "umrr", u) fills MozRank. If either key is absent, that half
		/// becomes 0.
		/// </summary>
		private DoubleValue ConvertDouble(string points, string raw, JToken dictionary)
		{
			return new DoubleValue
				       {
					       Points = Convert.ToDouble(dictionary[points]),
					       Raw = Convert.ToDouble(dictionary[raw])
				       };
		}

		#endregion

		#region IUrlMetricsColumnsAndFetch and IUrlMetricColumns

		/// <summary>
		/// Sets All, which makes BuildUrlMetricColumnBitFlags add every listed term whatever the
		/// other flags say.
		/// </summary>
		public IUrlMetricsColumnsAndFetch All()
		{
			_columns.All = true;
			return this;
		}

		/// <summary>
		/// Each column method sets one flag and returns this instance, so calls chain and repeating
		/// a call changes nothing.
		/// </summary>
		public IUrlMetricsColumnsAndFetch Title()
		{
			_columns.Title = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch Url()
		{
			_columns.Url = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch Subdomain()
		{
			_columns.Subdomain = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch RootDomain()
		{
			_columns.RootDomain = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch ExternalLinks()
		{
			_columns.ExternalLinks = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch SubdomainExternalLinks()
		{
			_columns.SubdomainExternalLinks = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch RootDomainExternalLinks()
		{
			_columns.RootDomainExternalLinks = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch JuicePassingLinks()
		{
			_columns.JuicePassingLinks = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch SubdomainsLinking()
		{
			_columns.SubdomainsLinking = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch RootDomainsLinking()
		{
			_columns.RootDomainsLinking = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch Links()
		{
			_columns.Links = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch SubdomainSubdomainsLinking()
		{
			_columns.SubdomainSubdomainsLinking = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch RootDomainRootDomainsLinking()
		{
			_columns.RootDomainRootDomainsLinking = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch MozRank()
		{
			_columns.MozRank = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch SubdomainMozRank()
		{
			_columns.SubdomainMozRank = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch RootDomainMozRank()
		{
			_columns.RootDomainMozRank = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch MozTrust()
		{
			_columns.MozTrust = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch SubdomainMozTrust()
		{
			_columns.SubdomainMozTrust = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch RootDomainMozTrust()
		{
			_columns.RootDomainMozTrust = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch ExternalMozRank()
		{
			_columns.ExternalMozRank = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch SubdomainExternalDomainLinkingJuice()
		{
			_columns.SubdomainExternalDomainLinkingJuice = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch RootDomainExternalDomainJuice()
		{
			_columns.RootDomainExternalDomainJuice = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch SubdomainDomainJuice()
		{
			_columns.SubdomainDomainJuice = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch RootDomainDomainJuice()
		{
			_columns.RootDomainDomainJuice = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch HttpStatusCode()
		{
			_columns.HttpStatusCode = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch LinksToSubdomain()
		{
			_columns.LinksToSubdomain = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch LinksToRootDomain()
		{
			_columns.LinksToRootDomain = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch RootDomainsLinkingToSubdomain()
		{
			_columns.RootDomainsLinkingToSubdomain = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch PageAuthority()
		{
			_columns.PageAuthority = true;
			return this;
		}

		public IUrlMetricsColumnsAndFetch DomainAuthority()
		{
			_columns.DomainAuthority = true;
			return this;
		}

		/// <summary>
		/// Sums one distinct power of two per selected column. Each check runs once, so the
		/// addition matches a bitwise OR. Example: selecting only Title and Url gives 1 + 4 = 5.
		/// Selecting nothing gives 0, and CreateApiUrl then leaves out Cols.
		/// </summary>
		private long BuildUrlMetricColumnBitFlags()
		{
			long bitFlags = 0;

			if (_columns.Title || _columns.All)
			{
				bitFlags += 1L;
			}

			if (_columns.Url || _columns.All)
			{
				bitFlags += 4L;
			}

			if (_columns.Subdomain || _columns.All)
			{
				bitFlags += 8L;
			}

			if (_columns.RootDomain || _columns.All)
			{
				bitFlags += 16L;
			}

			if (_columns.ExternalLinks || _columns.All)
			{
				bitFlags += 32L;
			}

			if (_columns.SubdomainExternalLinks || _columns.All)
			{
				bitFlags += 64L;
			}

			if (_columns.RootDomainExternalLinks || _columns.All)
			{
				bitFlags += 128L;
			}

			if (_columns.JuicePassingLinks || _columns.All)
			{
				bitFlags += 256L;
			}

			if (_columns.SubdomainsLinking || _columns.All)
			{
				bitFlags += 512L;
			}

			if (_columns.RootDomainsLinking || _columns.All)
			{
				bitFlags += 1024L;
			}

			if (_columns.Links || _columns.All)
			{
				bitFlags += 2048L;
			}

			if (_columns.SubdomainSubdomainsLinking || _columns.All)
			{
				bitFlags += 4096L;
			}

			if (_columns.RootDomainRootDomainsLinking || _columns.All)
			{
				bitFlags += 8192L;
			}

			if (_columns.MozRank || _columns.All)
			{
				bitFlags += 16384L;
			}

			if (_columns.SubdomainMozRank || _columns.All)
			{
				bitFlags += 32768L;
			}

			if (_columns.RootDomainMozRank || _columns.All)
			{
				bitFlags += 65536L;
			}

			if (_columns.MozTrust || _columns.All)
			{
				bitFlags += 131072L;
			}

			if (_columns.SubdomainMozTrust || _columns.All)
			{
				bitFlags += 262144L;
			}

			if (_columns.RootDomainMozTrust || _columns.All)
			{
				bitFlags += 524288L;
			}

			if (_columns.ExternalMozRank || _columns.All)
			{
				bitFlags += 1048576L;
			}

			if (_columns.SubdomainExternalDomainLinkingJuice || _columns.All)
			{
				bitFlags += 2097152L;
			}

			if (_columns.RootDomainExternalDomainJuice || _columns.All)
			{
				bitFlags += 4194304L;
			}

			if (_columns.SubdomainDomainJuice || _columns.All)
			{
				bitFlags += 8388608L;
			}

			if (_columns.RootDomainDomainJuice || _columns.All)
			{
				bitFlags += 16777216L;
			}

			if (_columns.HttpStatusCode || _columns.All)
			{
				bitFlags += 536870912L;
			}

			// From here on the terms exceed 32 bits, so the sum has to be a long.
			if (_columns.LinksToSubdomain || _columns.All)
			{
				bitFlags += 4294967296L;
			}

			if (_columns.LinksToRootDomain || _columns.All)
			{
				bitFlags += 8589934592L;
			}

			if (_columns.RootDomainsLinkingToSubdomain || _columns.All)
			{
				bitFlags += 17179869184L;
			}

			if (_columns.PageAuthority || _columns.All)
			{
				bitFlags += 34359738368L;
			}

			if (_columns.DomainAuthority || _columns.All)
			{
				bitFlags += 68719476736L;
			}

			return bitFlags;
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// Builds a fresh signed URL for every request, so the expiry window starts at each call.
		/// With no url argument, the path segment after the call type is empty; the batch POST
		/// relies on this.
		/// </summary>
		private string CreateApiUrl(string url = null)
		{
			// One expiry string is both signed and sent as Expires, so both must come from this
			// single value.
			string expiry = CreateExpiryTimeStamp(Timeout);
			string signature = CreateEncryptedSignature(expiry);
			string urlEncodedSignature = PlatformHelper.UrlEncode(signature);
			string parameters = string.Format(RequiredParametersFormat, _accessId, expiry, urlEncodedSignature);
			string apiCallType = CreateApiCall();
			string encodedUrl = string.Empty;
			if (!string.IsNullOrEmpty(url))
			{
				encodedUrl = PlatformHelper.UrlEncode(url);
			}

			// add columns bit flag only if it's not empty
			string columns = string.Empty;
			// Read at fetch time, so columns chosen after an earlier Fetch on the same instance
			// add to the earlier ones.
			long bitFlags = BuildUrlMetricColumnBitFlags();
			if (bitFlags > 0)
			{
				columns = string.Format("&Cols={0}", bitFlags);
			}


			return string.Format(ApiUrl, apiCallType, encodedUrl, parameters, columns);
		}

		/// <summary>
		/// Seconds since the Unix epoch plus the given minutes, truncated to int. For example,
		/// 1000000 seconds now and 5 minutes gives "1000300". Invariant culture keeps the digits
		/// free of locale formatting.
		/// </summary>
		private string CreateExpiryTimeStamp(int minutesToExpire)
		{
			TimeSpan fromUnixTime = DateTime.UtcNow - new DateTime(1970, 1, 1);
			fromUnixTime = fromUnixTime.Add(TimeSpan.FromMinutes(minutesToExpire));
			return ((int) fromUnixTime.TotalSeconds).ToString(CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// HMAC-SHA1, keyed with the ASCII secret, over the access id, a newline and the expiry
		/// string, returned as Base64. A change to any of those bytes or to their order gives a
		/// different signature.
		/// </summary>
		private string CreateEncryptedSignature(string expires)
		{
			byte[] key = Encoding.ASCII.GetBytes(_secretKey);
			byte[] stringToSign = Encoding.ASCII.GetBytes(_accessId + "\n" + expires);
			using (var hmacsha1 = new HMACSHA1(key))
			{
				byte[] signature = hmacsha1.ComputeHash(stringToSign);
				return Convert.ToBase64String(signature);
			}
		}

		/// <summary>
		/// Maps the call type to the endpoint path segment. Any enum value outside the listed cases
		/// throws.
		/// </summary>
		private string CreateApiCall()
		{
			switch (_apiCallType)
			{
				case ApiCallType.Url:
					{
						return "url-metrics";
					}
				case ApiCallType.Link:
					{
						return "links";
					}
				case ApiCallType.AnchorText:
					{
						return "anchor-text";
					}
				case ApiCallType.TopPages:
					{
						return "top-pages";
					}
				case ApiCallType.MetaData:
					{
						return "metadata";
					}
				default:
					{
						throw new ArgumentOutOfRangeException("No API Call Type Supplied");
					}
			}
		}

		#endregion

		#region json fetch

		/// <summary>
		/// GET for one URL. Success becomes true only after the body of a non-error reply has been
		/// fully read. An HTTP error with a reply puts that body in Json and leaves Success false.
		/// A WebException with no reply is rethrown.
		/// </summary>
		private MozscapeResponse GetJson(string url)
		{
			MozscapeResponse mozscapeResponse = new MozscapeResponse();

			try
			{
				string apiUrl = CreateApiUrl(url);
				var request = (HttpWebRequest) WebRequest.Create(apiUrl);
				// Network timeout in milliseconds for this request, independent of the signature
				// expiry.
				request.Timeout = 60000;

				using (var response = (HttpWebResponse) request.GetResponse())
				{
					Stream stream = response.GetResponseStream();
					              
					if (stream == null)
					{
						return null;
					}

					using (var reader = new StreamReader(stream))
					{
						mozscapeResponse.Json = reader.ReadToEnd();
						mozscapeResponse.Success = true;
					}
				}
			}
			catch (WebException e)
			{
				// Disposing the error reply releases its connection once its body has been read.
				using (var response = e.Response as HttpWebResponse)
				{
					if (response == null)
					{
						// No HTTP reply exists, for example after a name resolution failure or a
						// timeout, so there is no body to hand back.
						throw;
					}

					using (Stream stream = response.GetResponseStream())
					{
						if (stream == null)
						{
							return null;
						}

						using (var reader = new StreamReader(stream))
						{
							mozscapeResponse.Json = reader.ReadToEnd();
						}
					}
				}
			}

			return mozscapeResponse;
		}

		/// <summary>
		/// POST for several URLs. The signed URL carries no target, and the JSON array of URLs goes
		/// in the body. Error handling is the same as in GetJson.
		/// </summary>
		private MozscapeResponse PostJson(IList<string> urls)
		{
			MozscapeResponse mozscapeResponse = new MozscapeResponse();

			try
			{
				string apiUrl = CreateApiUrl();

				// serialize urls to json body
				string body = SerializeUrls(urls);
				// ContentLength is set from this byte count, so exactly these bytes must be
				// written to the body.
				byte[] data = Encoding.ASCII.GetBytes(body);

				var request = (HttpWebRequest) WebRequest.Create(apiUrl);
				request.Method = "POST";
				request.ContentLength = data.Length;
				request.ContentType = "application/x-www-form-urlencoded";
				request.Timeout = 60000;

				using (Stream stream = request.GetRequestStream())
				{
					stream.Write(data, 0, data.Length);

					// The response is requested only after the body bytes have been written to the
					// request stream.
					using (var response = (HttpWebResponse) request.GetResponse())
					{
						Stream responseStream = response.GetResponseStream();

						if (responseStream == null)
						{
							return null;
						}

						using (var reader = new StreamReader(responseStream))
						{
							mozscapeResponse.Json = reader.ReadToEnd();
							mozscapeResponse.Success = true;
						}
					}
				}
			}
			catch (WebException e)
			{
				using (var response = e.Response as HttpWebResponse)
				{
					if (response == null)
					{
						throw;
					}

					using (Stream stream = response.GetResponseStream())
					{
						if (stream == null)
						{
							return null;
						}

						using (var reader = new StreamReader(stream))
						{
							mozscapeResponse.Json = reader.ReadToEnd();
						}
					}
				}
			}

			return mozscapeResponse;
		}

		#endregion

		#region serialize / deserialize

		/// <summary>
		/// Json.NET maps the JSON property names onto T. Used for the single-URL reply.
		/// </summary>
		private static T DeserializeUrlMetrics<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}

		/// <summary>
		/// Turns a JSON array into a list of Link objects through Deserialize.
		/// </summary>
		private List<Link> DeserializeLinkMetrics(string json)
		{
			return Deserialize<List<Link>>(json);
		}

		private static T Deserialize<T>(string json)
		{
			return JsonConvert.DeserializeObject<T>(json);
		}

		/// <summary>
		/// Produces a JSON array of strings, for example ["a.com","b.com"]. A null element becomes
		/// null in the array.
		/// </summary>
		private string SerializeUrls(IList<string> urls)
		{
			return JsonConvert.SerializeObject(urls);
		}

		#endregion
	}
}
