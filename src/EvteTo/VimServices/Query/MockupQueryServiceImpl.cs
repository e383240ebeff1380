/*
 * Stands in for the query service without any network traffic. The constructor parses the
 * constraint elements of an XML resource embedded in the assembly into a list, and every service
 * member returns a fixed answer. Login and Logout do nothing, and authentication and ping always
 * report true. Cookies and diagnostics are null, and Query returns the first stored result set or
 * a new empty one.
 */
using System;
using System.Net;
using System.Reflection;
using System.Xml;
using System.IO;

namespace EvteTo.VimServices.Query
{
	using QuabeVia;
	using QuabeVia.Utils;
	using EvteTo.VimServices.Query.Impl;
	using System.Collections.Generic;

	/// <summary>
	/// A mock up Query Service
	/// </summary>
	internal class MockupQueryServiceImpl : QueryService
	{
		/// <summary>
		/// Joined to the file name to form the manifest resource name, so it keeps its trailing
		/// dot.
		/// </summary>
		private const string sRsrcNamespace = "QueryService.Impl.Data.";
		private const string sConstraintXmlName = "constraints.xml";
		private readonly List<Constraint> mConstraintElements;
		private readonly List<ResultSet> mResponseElements;
		string _url;

		public MockupQueryServiceImpl(string url) : base()
		{
			#region Initialize Session
			mConstraintElements = new List<Constraint>();
			mResponseElements = new List<ResultSet>();
			#endregion Initialize Session
			
			// Init runs after both lists exist because it appends to mConstraintElements.
			Init();
			_url = url;
		}

		/// <summary>
		/// This method initializes the MockUp Query Service
		/// by loading the constraints embedded in the assembly.
		/// </summary>
		private void Init()
		{
			Assembly thisAssemby = Assembly.GetExecutingAssembly();
			
			// Retreive the embedded Query Service Metadata
			Stream constraintStream = thisAssemby.GetManifestResourceStream(sRsrcNamespace + sConstraintXmlName);
			XmlDocument constraintDoc = new XmlDocument();
			// GetManifestResourceStream returns null when no resource has that name, and loading
			// that null stream makes construction fail.
			constraintDoc.Load(constraintStream);
			XmlNodeList constraintNodes = constraintDoc.DocumentElement.SelectNodes("./constraint");

			// Add the retreived metadata to the list of constraints
			foreach(XmlElement constraintNode in constraintNodes)
			{
				mConstraintElements.Add(new ConstraintImpl(constraintNode));
			}
		}

		public LoginSpec LoginSpec
		{
			get
			{
				return new LoginSpec();
			}
		}
		
		public ResultSet Query(string query, int maxResult, LanguageId method)
		{
			// With no stored result set, a fresh empty one is built on each call, so callers never
			// get null; the query, limit and language are ignored.
			return mResponseElements.Count > 0 ? mResponseElements[0] : Utils.NewEmptyResultSet();
		}
		
		public void Login(){}

		public bool Authenticated
		{
			get
			{
				return true;
			}
		}

		public void Logout(){}
		
		public Diagnostics Diagnostics
		{
			get
			{
				return null;
			}
			set{}
		}

		public Cookie SessionCookie
		{
			get
			{
				return null;
			}
		}
		
		public CookieCollection SessionCookies
		{
			get
			{
				return null;
			}
		}

		public string ResourceByQueryString(string query)
		{
			return String.Empty;
		}

		public string Url
		{
			set{ _url = value; }
			get{ return _url; }
		}
		
		public Logger Log
		{
			get
			{
				// A new logger is built on each read.
				return new Logger("QuerySrv");
			}
		}
		
		public bool Ping()
		{
			return true;
		}

		public event NotifyHandler<EventArgs> ServicePinged
		{
			add
			{
				_serverPinged += value;
			}
			remove
			{
				_serverPinged -= value;
			}
		}
		public event NotifyHandler<ServiceEventArgs> EventListeners
		{
			add
			{
				_eventListeners += value;
			}
			remove
			{
				_eventListeners -= value;
			}
		}

		private SyncNotifier<ServiceEventArgs> _eventListeners;
		private SyncNotifier<EventArgs> _serverPinged;

		#region IDisposable Members

		public void Dispose()
		{
		}

		#endregion
	}//class MockupQueryServiceImpl
}
