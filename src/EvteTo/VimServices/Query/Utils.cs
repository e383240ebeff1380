using System;
using System.Xml;
using System.Net;
using System.Globalization;
using System.Collections.Generic;
using System.Configuration;

namespace EvteTo.VimServices.Query
{
	using ViUtils = QuabeVia.Utils;
	
	/// <summary>
	/// Various utility methods used by QueryService implementations.
	/// Not for external use.
	/// </summary>
	internal class Utils
	{
		/// <summary>
		/// Header name used to pass the inter qs timeout to the query service
		/// </summary>
		private const string INTER_QS_TIMEOUT_HEADER_NAME = "timeout";

		/// <summary>
		/// Reads both timeout AppSettings once per process and caches them. The settings are in
		/// seconds; RequestTimeout hands back milliseconds.
		/// </summary>
		private static class QSSettings
		{
			/// <summary>
			/// AppSetting key name for web request timeout (in seconds)
			/// </summary>
			private const string QS_TIMEOUT_APPKEY = "QSTimeoutSec";
			
			/// <summary>
			/// Default web request timeout (in ms)
			/// </summary>
			private const int DEFAULT_TIMEOUT_MS = 60 * 1000;
			
			/// <summary>
			/// Cached web request timeout (in ms) since we are unable to derive constant from AppSetting
			/// </summary>
			private static int? s_QSWebRequestTimeoutMS = null;
			
			/// <summary>
			/// Gets the query service web request timeout (in ms).
			/// If unset, DEFAULT_TIMEOUT_MS will be returned.
			/// </summary>
			public static int RequestTimeout
			{
				get
				{
					// Null means the setting has not been read yet. After the first read the value
					// is cached, including the default after a bad entry, so later edits to the
					// setting are not picked up.
					if (s_QSWebRequestTimeoutMS == null)
					{
						// first-time read from AppSetting
						var reqTimeoutInMS = DEFAULT_TIMEOUT_MS;
						try
						{
							string reqTimeoutInOptionSettings = ConfigurationManager.AppSettings[QS_TIMEOUT_APPKEY];
							if (!string.IsNullOrEmpty(reqTimeoutInOptionSettings))
							{
								// NumberStyles.None accepts plain digits only, with no sign or
								// separators. Trim removes surrounding blanks. A negative or
								// non-numeric value throws here and the default is kept.
								var reqTimeoutInSec = uint.Parse(reqTimeoutInOptionSettings.Trim(), NumberStyles.None, CultureInfo.InvariantCulture);
								
								//check OverflowException
								checked
								{
									// Example: "90" gives 90000 ms. Convert.ToInt32 throws
									// OverflowException above int.MaxValue, so anything over
									// 2147483 seconds is rejected and the 60000 ms default stays.
									var reqTimeoutInMsUint = reqTimeoutInSec * 1000;
									reqTimeoutInMS = Convert.ToInt32(reqTimeoutInMsUint);
								}
							}
						}
						catch (Exception e)
						{
							// Parse and overflow errors are only traced. The finally block still
							// caches whatever reqTimeoutInMS holds at that point.
							ViUtils.Log.Trace(e);
						}
						finally
						{
							// (re-)establish 
							s_QSWebRequestTimeoutMS = reqTimeoutInMS;
						}
					}					
					return s_QSWebRequestTimeoutMS.Value;
				}
			}

			/// <summary>
			/// AppSetting key name for inter qs web request timeout (in seconds)
			/// </summary>
			private const string INTER_QS_TIMEOUT_APPKEY = "InterQSTimeoutSec";

			/// <summary>
			/// Marks whether the AppSettings have been read (used to avoid reading configs each time)
			/// </summary>
			private static bool s_settingsRead = false;

			/// <summary>
			/// Inter qs managed web request timeout (in second)
			/// </summary>
			private static int? s_InterQSTimeoutSec = null;

			/// <summary>
			/// Gets the inter query service web request timeout (in second), null if unset.
			/// </summary>
			public static int? IntraQSTimeout
			{
				get
				{
					// A separate flag is needed because null is a valid "unset" result that must
					// also be cached.
					if (!s_settingsRead)
					{
						// first-time read from AppSetting
						try
						{
							string sIntraQSTimeoutInOptionSettings = ConfigurationManager.AppSettings[INTER_QS_TIMEOUT_APPKEY];
							if (!string.IsNullOrEmpty(sIntraQSTimeoutInOptionSettings))
							{
								var uIntraQSTimeoutInSec = uint.Parse(sIntraQSTimeoutInOptionSettings.Trim(),
									NumberStyles.None, CultureInfo.InvariantCulture);

								//check OverflowException
								checked
								{
									// A value above int.MaxValue throws here. s_InterQSTimeoutSec
									// then stays null, so no timeout header is ever sent.
									s_InterQSTimeoutSec = Convert.ToInt32(uIntraQSTimeoutInSec);
								}
							}
						}
						catch (Exception e)
						{
							ViUtils.Log.Trace(e);
						}
						finally
						{
							// (re-)establish 
							s_settingsRead = true;
						}
					}
					return s_InterQSTimeoutSec;
				}
			}
		}

		/// <summary>
		/// Helper used to create the web request for web query 
		/// </summary>
		/// <param name="method"></param>
		/// <param name="url"></param>
		/// <returns></returns>
		internal static HttpWebRequest CreateWebRequest(string method, string url)
		{
			HttpWebRequest request = ViUtils.WebRequestPatch.CreateHttpWebRequest(new Uri(url));
			request.Method = method;
			request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";

			// Added to fix the PR 237785
			request.Proxy = new WebProxy();

			// Milliseconds from QSSettings, 60000 when the setting is unset or invalid.
			request.Timeout = QSSettings.RequestTimeout;

			// If applicable, passing to QS the timeout being set on current request to manage timeout 
			// mechanism between inside of QS, so that QS will bail out gracefully from nested subqueries
			int? iIntraQSTimeout = QSSettings.IntraQSTimeout;
			if (null != iIntraQSTimeout)
			{
				// The header value is in seconds, formatted invariantly, e.g. "30".
				request.Headers.Add(INTER_QS_TIMEOUT_HEADER_NAME, QSSettings.IntraQSTimeout.Value.ToString(CultureInfo.InvariantCulture));
			}

			return request;
		}

		internal static HttpWebRequest CreateWebRequest(string url, string queryPath, string query,
			string method, CookieCollection cookies)
		{
			// NOTE: for vpx by name query, not xquery
			string urlFormat = (queryPath.Length > 0) ? "{0}/{1}/{2}" : "{0}/{1}{2}";
			string queryUrl = string.Format(urlFormat, url, queryPath, query);
			HttpWebRequest request = CreateWebRequest(method, queryUrl);

			// A container must be set, even an empty one, for Set-Cookie headers in the response
			// to be collected.
			request.CookieContainer = new CookieContainer();
			if (cookies != null)
			{
				request.CookieContainer.Add(cookies);
			}
			return request;
		}

		internal static ViUtils.WebDownload CreateWebQueryRequest(string method, string url)
		{
			var request = new ViUtils.WebDownload(new Uri(url));
			request.Request.Method = method;
			request.Request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";

			// Added to fix the PR 237785
			request.Request.Proxy = new WebProxy();

			request.Request.Timeout = QSSettings.RequestTimeout;

			// If applicable, passing to QS the timeout being set on current request to manage timeout 
			// mechanism between inside of QS, so that QS will bail out gracefully from nested subqueries
			int? iIntraQSTimeout = QSSettings.IntraQSTimeout;
			if (null != iIntraQSTimeout)
			{
				request.Request.Headers.Add(INTER_QS_TIMEOUT_HEADER_NAME, QSSettings.IntraQSTimeout.Value.ToString(CultureInfo.InvariantCulture));
			}

			return request;
		}

		internal static ViUtils.WebDownload CreateWebQueryRequest(string url, string queryPath, string query,
			string method, CookieCollection cookies)
		{
			var urlFormatted = url.TrimEnd('/');

			// NOTE: for vpx by name query, not xquery
			string urlFormat = (queryPath.Length > 0) ? "{0}/{1}/{2}" : "{0}/{1}{2}";
			string queryUrl = string.Format(urlFormat, urlFormatted, queryPath, query);
			ViUtils.WebDownload request = CreateWebQueryRequest(method, queryUrl);

			request.Request.CookieContainer = new CookieContainer();
			if (cookies != null)
			{
				request.Request.CookieContainer.Add(cookies);
			}
			return request;
		}
		internal static string ValueForTagInNode(XmlNode node, string tag, bool optional)
		{
			// Only direct children are matched. The tag is spliced into XPath, so it must be a
			// valid step. An element that is present but empty returns "", not null.
			XmlNode tagNode = node.SelectSingleNode("./" + tag);
			if (null == tagNode)
			{
				if (!optional)
				{
					throw new InvalidConstraintMetadata();
				}
				else
				{
					return null;
				}
			}

			return tagNode.InnerText;
		}

		internal static string[] ValuesForTagInNode(XmlNode node, string tagPath, bool optional)
		{
			// When nothing matches, the result is an empty array.
			XmlNodeList tagNodes = node.SelectNodes("./" + tagPath);
			if (null == tagNodes)
			{
				if (!optional)
				{
					throw new InvalidConstraintMetadata();
				}
				else
				{
					return new string[] { };
				}
			}

			string[] tagValues = new string[tagNodes.Count];
			for (int index = 0; index < tagNodes.Count; index++)
			{
				tagValues[index] = tagNodes[index].InnerText;
			}
			return tagValues;
		}

		/// <summary>
		/// A 404 means "no matches", not a failure. A non-HTTP response gives false.
		/// </summary>
		internal static bool IsNullMatchResponse(WebResponse response)
		{
			bool isNullResult = ((response is HttpWebResponse)
				&& (((HttpWebResponse)response).StatusCode == HttpStatusCode.NotFound));
			return isNullResult;
		}

		internal static bool IsSessionUnauthorizedResponse(WebResponse response)
		{
			bool isSessionUnauthorized = ((response is HttpWebResponse)
				&& (((HttpWebResponse)response).StatusCode == HttpStatusCode.Unauthorized));
			return isSessionUnauthorized;
		}

		internal static bool IsOkResponse(WebResponse response)
		{
			bool isResultOk = ((response is HttpWebResponse)
				&& (((HttpWebResponse)response).StatusCode == HttpStatusCode.OK));
			return isResultOk;
		}

		internal static KeyValuePair<LanguageId, string>[] ExtractLanguageSpecificValues(XmlNode specNode, string tag)
		{
			XmlNodeList querySpecNodes = specNode.SelectNodes("./" + tag);
			if (null == querySpecNodes)
			{
				throw new InvalidConstraintMetadata();
			}

			KeyValuePair<LanguageId, string>[] values = new KeyValuePair<LanguageId, string>[querySpecNodes.Count];
			for (int index = 0; index < querySpecNodes.Count; index++)
			{
				XmlNode querySpec = querySpecNodes[index];
				XmlAttribute method = querySpec.Attributes["type"];
				// A missing or unrecognised "type" attribute falls back to Generic. Entries keep
				// document order and duplicates are kept.
				LanguageId methodEnum = LanguageId.Generic;
				if (method != null)
				{
					switch (method.Value)
					{
						case "xquery":
							methodEnum = LanguageId.NaiveXQuery;
							break;
						case "xq":
							methodEnum = LanguageId.OptimizedXQuery;
							break;
						case "url":
							methodEnum = LanguageId.Url;
							break;
						default:
							methodEnum = LanguageId.Generic;
							break;
					}
				}
				else
				{
					methodEnum = LanguageId.Generic;
				}
				string specText = querySpec.InnerText;
				values[index] = new KeyValuePair<LanguageId, string>(methodEnum, specText);

			}
			return values;
		}
		
		/// Create new empty result set to protect NPE
		public static ResultSet NewEmptyResultSet()
		{
			// An empty list with a null error is what marks the set as empty.
			List<XmlNode> matches = new List<XmlNode>(0);
			// the tricky is here we should not create a new MatchedResults, but
			// use the "Impl"  of null object pattern.
			MatchedResults matchesResult = new MatchedResultsImpl(matches, null);

			ResultSet emptyResultSet = new ResultSetImpl(matchesResult);
			return emptyResultSet;
		}

		/// Create query web command with the html method
		public static QueryWebCommand CreateQueryCommand(
			LanguageId method,
			WebServiceInternal webService,
			ServiceNotifier notifier,
			string query)
		{
			// LanguageId.Url and any other value fall through to a by-name command.
			QueryWebCommand naiveXQueryCommand = null;
			// Currently we only check the xquery and generic
			switch (method)
			{
				case LanguageId.NaiveXQuery:
				case LanguageId.OptimizedXQuery:
					naiveXQueryCommand = new Impl.XQueryCommand(webService, notifier, query);
					break;
				case LanguageId.Generic:
				default:
					naiveXQueryCommand = new Impl.NamingQueryCommand(webService, notifier, query);
					break;
			}
			return naiveXQueryCommand;
		}
	}
}
