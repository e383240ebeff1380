using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Xml;

namespace EvteTo.VimServices.Query
{
	using QuabeVia;
	using EvteTo.VimServices.Query.Impl;

	/// <summary>
	/// A query service that runs a query on a pool thread and reads the response as it arrives,
	/// handing each batch of completed items to the handler. The last call has IsLast set; it
	/// carries the error when the query failed. A cancelled query makes no further calls.
	/// </summary>
	internal class StreamingQueryServiceImpl : QueryServiceImpl, StreamingQueryService
	{
		/// <summary>
		/// Characters read from the response per chunk.
		/// </summary>
		private const int CHUNK_SIZE = 8 * 1024;

		private readonly Dictionary<Guid, bool> _runningQueries = new Dictionary<Guid, bool>();

		public StreamingQueryServiceImpl(string url)
		: base(url)
		{
		}

		public Guid Query(string query, int maxResult, LanguageId method, NotifyHandler<ChunkResultArgs> handler, object state)
		{
			Guid queryTicket = Guid.NewGuid();
			lock (_runningQueries)
			{
				_runningQueries[queryTicket] = true;
			}
			ThreadPool.QueueUserWorkItem(delegate
			{
				RunQuery(queryTicket, query, maxResult, method, handler, state);
			});
			return queryTicket;
		}

		public void Cancel(Guid queryTicket)
		{
			lock (_runningQueries)
			{
				_runningQueries.Remove(queryTicket);
			}
		}

		private bool IsRunning(Guid queryTicket)
		{
			lock (_runningQueries)
			{
				return _runningQueries.ContainsKey(queryTicket);
			}
		}

		private void RunQuery(Guid queryTicket, string query, int maxResult, LanguageId method,
		                      NotifyHandler<ChunkResultArgs> handler, object state)
		{
			WebResult result = null;
			bool lastSent = false;
			try
			{
				// As with the synchronous query, no query text or no room for results gives an
				// empty answer without a network call, and a 404 is an empty answer.
				if (string.IsNullOrEmpty(query) || maxResult <= 0)
				{
					lastSent = true;
					handler(new ChunkResultArgs(state, Utils.NewEmptyResultSet(), true, null));
					return;
				}

				QueryWebCommand command = Utils.CreateQueryCommand(method, this, this, query);
				result = command.Execute();
				if (Utils.IsNullMatchResponse(result.Response))
				{
					lastSent = true;
					handler(new ChunkResultArgs(state, Utils.NewEmptyResultSet(), true, null));
					return;
				}
				if (result.Error != null)
				{
					throw result.Error;
				}

				ChunkXmlReader chunkReader = new ChunkXmlReaderImpl(HeaderTag, ItemTag, Log);
				ResultDeserializer deserializer = new QueryResultDeserializerImpl();
				StreamReader reader = new StreamReader(result.ResponseStream);
				char[] buffer = new char[CHUNK_SIZE];
				int read;
				while ((read = reader.Read(buffer, 0, buffer.Length)) > 0)
				{
					if (!IsRunning(queryTicket))
					{
						return;
					}
					XmlNode[] nodeList;
					chunkReader.Read(new string(buffer, 0, read), out nodeList);
					if (nodeList.Length > 0)
					{
						handler(new ChunkResultArgs(state, deserializer.Desrialize(nodeList), false, null));
					}
				}
				if (IsRunning(queryTicket))
				{
					lastSent = true;
					handler(new ChunkResultArgs(state, Utils.NewEmptyResultSet(), true, null));
				}
			}
			catch (Exception e)
			{
				Log.Trace(e);
				// A handler that throws on the last call is not called again.
				if (IsRunning(queryTicket) && !lastSent)
				{
					handler(new ChunkResultArgs(state, Utils.NewEmptyResultSet(), true, e));
				}
			}
			finally
			{
				if (result != null)
				{
					result.Dispose();
				}
				Cancel(queryTicket);
			}
		}
	}
}
