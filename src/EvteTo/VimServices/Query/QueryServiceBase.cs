using System;
using System.IO;
using System.Net;
using QuabeVia.Utils;

namespace EvteTo.VimServices.Query
{
	using EvteTo.VimServices.Query.Impl;
	
	/// <summary>
	/// This is the base class for the Query Service
	/// </summary>
	internal abstract class QueryServiceBase : WebServiceInternal, ServiceNotifier
	{
		#region Constants and Fields
		private static readonly Logger DEFAULT_LOGGER = new Logger("QuerySrv");
		private static readonly Diagnostics DEFAULT_DEBUG = new Diagnostics(DEFAULT_LOGGER);

		/// <summary>
		/// Shared static defaults. The Diagnostics setter restores them when given null.
		/// </summary>
		private Logger _logger = DEFAULT_LOGGER;
		private Diagnostics _diagnostics = DEFAULT_DEBUG;
		private const string ITEM_TAG = "item";
		private const string HEADER_TAG = "resultSet";
		private string _url;
		private CookieCollection _cookies;
		private bool _loggedIn = false;
		private LoginSpec _loginSpec;
		#endregion Constants and Fields

		/// <summary>
		/// Gets the item tag.
		/// </summary>
		/// <value>The item tag.</value>
		protected static string ItemTag
		{
			get
			{
				return ITEM_TAG;
			}
		}

		/// <summary>
		/// Gets the header tag.
		/// </summary>
		/// <value>The header tag.</value>
		protected static string HeaderTag
		{
			get
			{
				return HEADER_TAG;
			}
		}

		/// <summary>
		/// Explicit interface member, so only code holding a WebServiceInternal can replace the
		/// cookies.
		/// </summary>
		CookieCollection WebServiceInternal.Cookies
		{
			set
			{
				_cookies = value;
			}
			get
			{
				return _cookies;
			}
		}

		#region Constructors
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="url">The url to connect with</param>		
		protected QueryServiceBase(string url)
		{
			_url = url;
		}

		/// <summary>
		/// Gets or sets the remote host Url
		/// </summary>
		/// <value></value>
		public string Url
		{
			set
			{
				_url = value;
			}
			get
			{
				return _url;
			}
		}

		/// <summary>
		/// Gets the login specification.
		/// </summary>
		public LoginSpec LoginSpec
		{
			get
			{
				if (_loginSpec == null)
				{
					_loginSpec = new LoginSpec();
				}
				return _loginSpec;
			}
		}

		/// <summary>
		/// Gets or sets the diagnostics defined for the facade
		/// </summary>
		/// <value>The diagnostics.</value>
		/// <remarks>
		/// If the diagnostics are set to null, the method @ref Diagnostics 
		/// returns a default diagnostics object.
		/// </remarks>
		public QuabeVia.Utils.Diagnostics Diagnostics
		{
			get
			{
				return _diagnostics;
			}
			set
			{
				_diagnostics = value;
				// A null diagnostics falls back to DEFAULT_DEBUG. A diagnostics object whose Log
				// is null falls back to DEFAULT_LOGGER.
				if (_diagnostics == null)
				{
					_diagnostics = DEFAULT_DEBUG;
				}
				_logger = _diagnostics.Log;
				if (_logger == null)
				{
					_logger = DEFAULT_LOGGER;
				}
			}
		}

		/// <summary>
		/// Gets the diagnostics non-trusted logger object.
		/// </summary>
		/// <value>The logger associated with the diagnostics object.</value>
		public QuabeVia.Utils.Logger Log
		{
			get
			{
				return _logger;
			}
		}

		/// <summary>
		/// Gets the first session cookie issued by the Query Server.
		/// </summary>
		/// <value>The query service session cookie.</value>
		/// <exception cref="IOException">on  network error</exception>
		public Cookie SessionCookie
		{
			get
			{
				// Every read performs a login round trip. Returns the first cookie, or null after
				// the assert if none came back.
				Login();
				if (_cookies == null || _cookies.Count == 0)
				{
					_diagnostics.Assert(false, "couldn't get session cookie for the query service");
					return null;
				}
				return _cookies[0];
			}
		}

		/// <summary>
		/// Gets the session cookies for the query service.
		/// </summary>
		/// <value>The query service session cookies.</value>
		/// <exception cref="IOException">on  network error</exception>
		public CookieCollection SessionCookies
		{
			get
			{
				// Every read performs a login round trip and may return null.
				Login();
				return _cookies;
			}
		}

		/// <summary>
		/// Logs the user into the query service.
		/// </summary>
		/// <exception cref="InvalidOperationException">on problems with the provided ticket.</exception>
		/// <exception cref="IOException">on  network error</exception>
		public void Login()
		{
			WebCommand loginQSCmd;
			// A ticket source selects ticket login; otherwise Windows integrated (SSPI) login is
			// used. A new login is sent on every call, whatever Authenticated says.
			if (LoginSpec.AuthenticationTicketSource != null)
			{
				loginQSCmd = new LoginByTicketQueryCommand(this, this);
			}
			else
			{
				//if LoginSpec.AuthenticationTicket == null -> SSPI
				loginQSCmd = new LoginBySSPIQueryCommand(this, this);
			}
			// The result is disposed so the response gives its connection back.
			using (loginQSCmd.Execute()) { }
		}

		/// <summary>
		/// Gets a boolean value indicating whether the current session is authenticated
		/// </summary>
		/// <value><c>true</c> if authenticated; otherwise, <c>false</c>.</value>
		public bool Authenticated
		{
			get
			{
				// The flag changes only through the explicit WebServiceInternal setter.
				return ((WebServiceInternal)this).Authenticated;
			}
		}
		bool WebServiceInternal.Authenticated
		{
			set
			{
				_loggedIn = value;
			}
			get
			{
				return _loggedIn;
			}
		}

		/// <summary>
		/// Logs out of the service and invalidates the current session.
		/// </summary>
		/// <exception cref="IOException">on  network error</exception>
		public void Logout()
		{
			WebCommand logoutQryCmd = new LogoutQueryCommand(this, this);
			using (logoutQryCmd.Execute()) { }
		}
		#endregion Constructors

		#region ServiceNotifier Members

		/// <summary>
		/// Sends service notifications.
		/// Override in derived classes to implement custom notification behavior.
		/// </summary>
		/// <param name="eventType">Type of event.</param>
		public abstract void Notify(ServiceEventType eventType);
		#endregion

		#region IDisposable Members
		public void Dispose()
		{
			// Dispose makes a network logout call, so it can throw IOException, and it runs even
			// if no login ever happened.
			Logout();
		}
		#endregion
	}
}
