/*
 * Wraps a StreamingQueryService, passing most members straight through but reshaping streamed
 * results into chunks for a listener. Query swaps the caller's handler for OnResultReaded, which
 * expects a ReadChunkState as state, deserializes each batch into the shared buffer and decides
 * when to notify. A chunk goes out when a non-final batch pushes the buffer past 50 items, or when
 * the one-second timer fires between batches. One more chunk, marked Last, follows the final
 * batch. The inner service's events are re-raised through this proxy's own events.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Timers;
using System.Xml;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using EvteTo.VimServices.Query;

namespace EvteTo.VimServices.Search.Impl
{
   public class StreamingQueryServiceProxy : StreamingQueryService
   {
       /// <summary>
       /// Holds deserialized items between notifications behind a reader/writer lock and reports
       /// when its size passes the threshold.
       /// </summary>
       private class LimitedBuffer
       {
           private readonly List<ResultItem> _internalBuffer = new List<ResultItem>();
           private readonly RWLock _lock = new RWLock();
           private readonly uint _threshold;

           /// <summary>
           /// Returns a copy taken under the reader lock, so a caller can keep the list after the
           /// buffer is flushed.
           /// </summary>
           public IList<ResultItem> Items
           {
               get
               {
                   List<ResultItem> res = new List<ResultItem>();
                   using (_lock.ReaderLock)
                   {
                       res.AddRange(_internalBuffer);
                   }
                   return res;
               }
           }

           public LimitedBuffer(uint threshold)
           {
               _threshold = threshold;
           }

           /// <summary>
           /// Appends the items and reports whether the count now strictly exceeds the threshold;
           /// with threshold 50, reaching 50 returns false and 51 returns true.
           /// </summary>
           public bool Add(IEnumerable<ResultItem> resultItems)
           {
               using (_lock.WriterLock)
               {
                   _internalBuffer.AddRange(resultItems);
               }
               bool needsFlush;
               using (_lock.ReaderLock)
               {
                   needsFlush = Items.Count > _threshold;
               }
               return needsFlush;
           }

           public void Flush()
           {
               using (_lock.WriterLock)
               {
                   _internalBuffer.Clear();
               }
           }
       }

       /// <summary>
       /// The item count above which a non-final batch triggers an immediate chunk, and the timer
       /// period in milliseconds between chunks while results keep streaming.
       /// </summary>
       private const uint BUFFER_THRESHOLD = 50;
       private const double THRESHOLD_INTERVAL = 1000;
       private readonly StreamingQueryService _queryService;
       private readonly LimitedBuffer _limitedBuffer;
       private readonly System.Timers.Timer _timer;
       /// <summary>
       /// Held around buffer additions and around each notification, so no item can be added
       /// between the snapshot sent to the listener and the flush that follows it.
       /// </summary>
       private readonly object _notifyLock = new object();
       /// <summary>
       /// The last search and listener seen by OnResultReaded; the timer callback reads them, so
       /// with overlapping queries the ticks go to the most recent one.
       /// </summary>
       private SearchInstanceInternal _search;
       private ChunkResultListener _notifee;

       private SearchInstanceInternal Search
       {
           get { return _search; }
           set
           {
               if (_search != value)
               {
                   _search = value;
               }
           }
       }

       private ChunkResultListener Notifee
       {
           get { return _notifee; }
           set
           {
               if (_notifee != value)
               {
                   _notifee = value;
               }
           }
       }

       /// <summary>
       /// Subscribes to the inner service's events and creates the timer stopped; a non-final batch
       /// in OnResultReaded starts it for the first time.
       /// </summary>
       public StreamingQueryServiceProxy(StreamingQueryService queryService)
       {
           _queryService = queryService;
           _queryService.ServicePinged += OnQueryServicePinged;
           _queryService.EventListeners += OnEventListeners;
           _limitedBuffer = new LimitedBuffer(BUFFER_THRESHOLD);
           _timer = new System.Timers.Timer(THRESHOLD_INTERVAL);
           _timer.Elapsed += Timer_Elapsed;
       }

       /// <summary>
       /// With a null listener nothing is sent and the buffer is kept. Otherwise, under
       /// _notifyLock, the buffered items (possibly none) go out as one chunk, the timer countdown
       /// is reset and the buffer is cleared. The listener runs synchronously while the lock is
       /// held.
       /// </summary>
       private void Notify(SearchInstance search, bool completed, Exception error, ChunkResultListener notifee)
       {
           if (notifee != null)
           lock (_notifyLock)
           {
               ResultsChunkInternal resultsChunk = new ResultsChunkImpl();
               resultsChunk.Search = search;
               resultsChunk.Results = _limitedBuffer.Items;
               resultsChunk.Last = completed;
               ChunkResultsRequestInternal chunkRequest = new ChunkResultsRequestImpl();
               chunkRequest.ResultsChunk = resultsChunk;
               chunkRequest.Error = error;
               notifee(chunkRequest);
               RestartTimer();
               _limitedBuffer.Flush();
           }
       }

       private void StartTimer()
       {
           if (!_timer.Enabled)
           {
               _timer.Start();
           }
       }

       private void StopTimer()
       {
           if (_timer.Enabled)
           {
               _timer.Stop();
           }
       }

       /// <summary>
       /// Reassigning Interval on a running System.Timers.Timer restarts its countdown, so no tick
       /// follows right after a chunk was just sent; a stopped timer stays stopped.
       /// </summary>
       private void RestartTimer()
       {
           if (_timer.Enabled)
           {
               _timer.Interval = THRESHOLD_INTERVAL;
           }
       }

       /// <summary>
       /// Runs on a thread-pool thread each interval while the timer is enabled, and sends whatever
       /// is buffered as a non-final chunk, even an empty one.
       /// </summary>
       private void Timer_Elapsed(object sender, ElapsedEventArgs e)
       {
           Notify(Search, false, null, Notifee);
       }

       /// <summary>
       /// Relays the inner service's event to handlers registered on this proxy; nothing is raised
       /// when none are registered.
       /// </summary>
       private void OnEventListeners(Query.ServiceEventArgs args)
       {
           if (_eventListeners != null)
           {
               _eventListeners(args);
           }
       }

       private void OnQueryServicePinged(EventArgs args)
       {
           if (_servicePinged != null)
           {
               _servicePinged(args);
           }
       }

       /// <summary>
       /// Callback for every batch of the inner streaming query; batches whose state is not a
       /// ReadChunkState are ignored.
       /// </summary>
       private void OnResultReaded(ChunkResultArgs e)
       {
           if (e.State is ReadChunkState)
           {
               ReadChunkState readChunkState = (ReadChunkState)e.State;
               Notifee = readChunkState.Notifee;
               ResultsInternal currentChunk = readChunkState.Results;
               Search = currentChunk.Search;
               Service startupService = ((SearchService2) Search.Source).StartupService;
               int maxResultsCount = Search.ResultsSpec.MaxResultsCount;
               MatchedResults matchedResults = e.ResultSet.Results;
               // An error on the matched results is only traced; the batch is still deserialized
               // and buffered.
               if (matchedResults.Error != null)
               {
                   startupService.VIDebug.Log.Trace(matchedResults.Error);
               }
               IList<XmlNode> matches = matchedResults.Matches;
               // The total is set only when a batch holds fewer matches than the requested
               // maximum: with maximum 100, 37 matches set it to 37, and 100 matches leave it
               // unchanged.
               if(matches.Count < maxResultsCount)
               {
                   currentChunk.TotalResultsCount = matches.Count;
               }
               Deserializer deserializer = new DeserializerImpl(Search);
               IList<ResultItem> resultItems = deserializer.Deserialize(e.ResultSet, 0, matches.Count);
               bool needToNotify;
               lock (_notifyLock)
               {
                   needToNotify = _limitedBuffer.Add(resultItems);
               }
               // A mid-stream chunk goes out only when the buffer passed the threshold and more
               // batches follow; e.IsLast is false here, so that chunk is not marked Last.
               if(needToNotify && !e.IsLast)
               {
                   Notify(Search, e.IsLast, e.Error, Notifee);
               }
               // The last batch is always followed by a final chunk marked Last. That final chunk
               // may be empty.
               if(e.IsLast)
               {
                   Notify(Search, true, e.Error, Notifee);
                   StopTimer();
               }
               else
               {
                   // Starting does nothing when the timer already runs, so ticks continue until
                   // the final batch stops it.
                   StartTimer();
               }
           }
       }

       #region StreamingQueryService Members

       /// <summary>
       /// The handler argument is not passed on: the inner service calls OnResultReaded instead,
       /// and state must be a ReadChunkState for results to reach a listener.
       /// </summary>
       public Guid Query(string query, int maxResult, LanguageId method, NotifyHandler<ChunkResultArgs> handler, object state)
       {
           return _queryService.Query(query, maxResult, method, OnResultReaded, state);
       }

       #endregion

       #region StreamingQueryService Members


       /// <summary>
       /// Cancel and the remaining service members forward directly to the wrapped service.
       /// </summary>
       public void Cancel(Guid queryTicket)
       {
           _queryService.Cancel(queryTicket);
       }

       #endregion

       #region WebService Members


       public QuabeVia.Utils.Diagnostics Diagnostics
       {
           get
           {
               return _queryService.Diagnostics;
           }
           set
           {
               _queryService.Diagnostics = value;
           }
       }

       #endregion

       #region VimServices.WebService Members

       public void Login()
       {
           _queryService.Login();
       }

       public bool Authenticated
       {
           get { return _queryService.Authenticated; }
       }

       public Query.LoginSpec LoginSpec
       {
           get
           {
               return _queryService.LoginSpec;
           }
       }

       public void Logout()
       {
           _queryService.Logout();
       }

       #endregion

       #region VimServices.QueryService Members

       public ResultSet Query(string query, int maxResult, LanguageId method)
       {
           return _queryService.Query(query, maxResult, method);
       }

       public string ResourceByQueryString(string query)
       {
           return _queryService.ResourceByQueryString(query);
       }

       #endregion

       #region VimServices.WebService Members

       public System.Net.Cookie SessionCookie
       {
           get { return _queryService.SessionCookie; }
       }

       public System.Net.CookieCollection SessionCookies
       {
           get { return _queryService.SessionCookies; }
       }

       private NotifyHandler<Query.ServiceEventArgs> _eventListeners;
       /// <summary>
       /// The synchronized accessors lock on this proxy instance while changing the handler list
       /// that OnEventListeners invokes.
       /// </summary>
       public event NotifyHandler<Query.ServiceEventArgs> EventListeners
       {
           [MethodImpl(MethodImplOptions.Synchronized)]
           add
           {
               _eventListeners += value;
           }
           [MethodImpl(MethodImplOptions.Synchronized)]
           remove
           {
               _eventListeners -= value;
           }
       }

      public string Url
      {
         get
         {
				return _queryService.Url;
         }
         set
         {
            _queryService.Url = value;
         }
      }

      public Logger Log
      {
          get
          {
              return _queryService.Log;
          }
      }

      #endregion

       #region VimServices.PingableService Members

       public bool Ping()
       {
           return _queryService.Ping();
       }

       private NotifyHandler<EventArgs> _servicePinged;
       public event NotifyHandler<EventArgs> ServicePinged
       {
           [MethodImpl(MethodImplOptions.Synchronized)]
           add
           {
               _servicePinged += value;
           }
           [MethodImpl(MethodImplOptions.Synchronized)]
           remove
           {
               _servicePinged -= value;
           }
       }

       #endregion

       #region IDisposable Members

       /// <summary>
       /// Disposes the wrapped service and then the timer, and drops the search reference.
       /// </summary>
       public void Dispose()
       {
           _queryService.Dispose();
           _timer.Dispose();
           _search = null;
       }

       #endregion
   }
}
