using System;
using System.IO;
using System.Xml;

namespace EvteTo.VimServices.Query
{
	using QuabeVia;
	using EvteTo.VimServices.Query.Impl;
	
	internal class QueryServiceImpl : QueryServiceBase, QueryService
	{
		private QuabeVia.Utils.SyncNotifier<ServiceEventArgs> _eventListeners;
		private QuabeVia.Utils.SyncNotifier<EventArgs> _serverPinged;

		public QueryServiceImpl(string url)
		: base(url)
		{
			_eventListeners = new QuabeVia.Utils.SyncNotifier<ServiceEventArgs>();
			_serverPinged = new QuabeVia.Utils.SyncNotifier<EventArgs>();
		}
		
		private ResultSet ExecuteQuery(QueryWebCommand command)
		{
			// The finally block below disposes the result on every path, including the early empty
			// return and the rethrow.
			WebResult result = command.Execute();

			try
			{
				// 404 is checked before Error, so a not-found reply becomes an empty set even if
				// an error was recorded.
				if (Utils.IsNullMatchResponse(result.Response))
				{
					return Utils.NewEmptyResultSet();
				}
			
				if (result.Error != null)
				{
					throw result.Error;
				}
				
				Stream respStream = result.ResponseStream;
				// StreamReader decodes as UTF-8 unless a byte order mark says otherwise.
				StreamReader sr = new StreamReader(respStream);
				string chunk = sr.ReadToEnd();
			
				XmlNode[] nodeList;
				// The body is split into nodes using the "resultSet" header tag and the "item"
				// item tag.
				ChunkXmlReader chunkReader = new ChunkXmlReaderImpl(HeaderTag, ItemTag, Log);
				chunkReader.Read(chunk, out nodeList);

				ResultDeserializer deserializer = new QueryResultDeserializerImpl();
				ResultSet responseElements = deserializer.Desrialize(nodeList);

				return responseElements;
			}
			finally
			{
				result.Dispose();
			}
		}
		
		public ResultSet Query(string query, int maxNumResults, LanguageId method)
		{
			QueryWebCommand command;
			
			// A null or empty query, or a limit of zero or less, returns an empty set without any
			// network call.
			if (query == null
					|| query == string.Empty
					|| maxNumResults <= 0)
			{
				return Utils.NewEmptyResultSet();
			}
			
			// This instance serves as both the web service and the notifier.
			command = Utils.CreateQueryCommand(method, this, this, query);
			return ExecuteQuery(command);
		}
		
		/// <summary>
		/// Use the resource by query string method. In this method, the query string represents a relative path of the resource.
		/// </summary>
		/// <param name="query">query. In this method, the query string represents a relative path of the resource.</param>
		/// <returns>returns the resource found by the query string </returns>
		public string ResourceByQueryString(string query)
		{
			WebCommand command;
			command = new ResourceQueryCommand(this, this, query);
			// The result is disposed, and the reader closes the response stream, on every path.
			using (WebResult result = command.Execute())
			{
				// A null response is turned into an exception that wraps the command's error.
				if(result.Response != null)
				{
					Stream respStream = result.Response.GetResponseStream();
					using (StreamReader srReader = new StreamReader(respStream))
					{
						return srReader.ReadToEnd();
					}
				}
				else
				{
					string err = string.Format(Strings.ResourceLookupError, query);
					throw new Exception(err, result.Error);
				}
			}
		}

		/// Register the listener to receive event notifications from the Query Service.
		/// Register a listener on the application side with the following code:
		///		qs.EventListeners += new NotifyHandler<Query.ServiceEventArgs>(this.OnServiceAlert);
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

		/// Pings the query service; returns true if the ping succeeded.
		public bool Ping()
		{
			WebCommand command = new PingQueryCommand(this, this);
			WebResult result = command.Execute();
			// True whenever no error was recorded; the response content is not inspected. The
			// result is disposed so the response gives its connection back.
			using (result) return (result.Error == null);
		}
		
		// Register a listener that is to be notified with an event when the
		// server gets pinged.
		// To remove the listener, use "-="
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

		/// <summary>
		/// Event types other than these two are ignored.
		/// </summary>
		public override void Notify(ServiceEventType eventType)
		{
			switch (eventType)
			{
			case ServiceEventType.SessionRenewed:
				ServiceEventArgs arg = new ServiceEventArgs();
				arg.Sender = this;
				arg.EventType = ServiceEventType.SessionRenewed;
				_eventListeners.Notify(arg);
				break;

			case ServiceEventType.ServerPinged:
				_serverPinged.Notify(EventArgs.Empty);
				break;
			}
		}
	}
}
