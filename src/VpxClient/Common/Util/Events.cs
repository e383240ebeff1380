/*
 * Exports a server's event history to a file on a background thread, and offers helpers that
 * query, compare and post events. SaveAsync builds a SaveEvents holder on the caller's thread,
 * where it captures the synchronization context, then runs Save on a new thread. Save reads its
 * options from a parameter dictionary, picks a file writer by format, builds an event filter,
 * pages through a history collector and writes four cells per event. Progress and completion go
 * back through OnCallback, which posts to the captured context and skips the delegate once the
 * owning form is disposed. The static helpers run last-event queries and pick the newest event,
 * either overall or per host.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Threading;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;

using VmomiSupport;

using VpxClient.Common.Localization;

using VpxClientCommon;
using VpxClientCommon.Util;
using Vmomi;
using Vmomi.Event;

namespace VpxClient.Common.Util {
   public class Events {
     /// <summary>
     /// Page size for each backward read after the first page; the same value, which equals 100, is
     /// also passed as the final percent.
     /// </summary>
     public const int MAX_EVENTS = 100;

      public delegate void CancelSave();

      /// <summary>
      /// Invoked on the captured context with done, percent and any exception; SaveEvents ignores
      /// its return value.
      /// </summary>
      public delegate bool ExportDialogCallback(bool done, int percent, Exception exc);
      
      /// <summary>
      /// Holds one export's inputs so that Save can run as an argument-less thread start; each
      /// instance serves a single export.
      /// </summary>
      private class SaveEvents {

         // the number of columns
         private const int COLUMN_NUMBER = 4;

         // the padding to the right of the type column.
         private const int TYPE_COLUMN_RIGHT_PADDING = 10;

         // the padding to the right of the user column.
         private const int USER_COLUMN_RIGHT_PADDING = 24;

         // the padding to the right of the time column.
         private const int TIME_COLUMN_RIGHT_PADDING = 24;
         
         private string mFileName;
         private string[] mTypeArray;
         /// <summary>
         /// Export options keyed by name: user, numEvents, this, from, to, index, sysType and
         /// userType. Save refuses to run unless exactly these eight keys are present.
         /// </summary>
         private ListDictionary mEventsParams;
         private ExportDialogCallback mCallback;
         /// <summary>
         /// Context of the thread that built this object; OnCallback uses it to run the delegate on
         /// that thread rather than on the export thread.
         /// </summary>
         private SynchronizationContext _syncContext = null;

         private Service mService;
                             
         public SaveEvents(Service service, string fileName1, string[] typeArray1, ListDictionary eventsParams1, ExportDialogCallback callbk) {
            this.mService = service;
            mFileName = fileName1;
            mTypeArray = typeArray1;
            mEventsParams = eventsParams1;
            mCallback = callbk;
            // Captured here and not in Save, because the constructor runs on the caller's thread,
            // while Save runs on a new thread whose Current context is not the caller's.
            _syncContext = SynchronizationContext.Current;
         }

         /// <summary>
         /// Writes the header row, then every event returned for the filter, starting with the
         /// latest page. Any exception is logged and reported through the callback as done, and in
         /// that case the file is not saved.
         /// </summary>
         public void Save() {
            int paramsSize = mEventsParams.Keys.Count;
            // The eight casts below depend on each key being present; any other key count ends the
            // export silently, with no callback.
            VpxDebug.Assert(paramsSize == 8);
            if (paramsSize != 8) {
               return;
            }

            FormatedFile outputFile = null;
            bool supportsSequential = false;
            string[] users = (string[]) mEventsParams["user"];
            // -1 means no limit, so the whole history is paged through; any other value sets the
            // latest page size, and only that one page is written.
            int numEvents = (int)mEventsParams["numEvents"];
            // The owning form; once it is disposed, the paging loop stops and callbacks are
            // suppressed.
            Form form = (Form)mEventsParams["this"];

            try {
               DateTime start = (DateTime)mEventsParams["from"];
               DateTime end = (DateTime)mEventsParams["to"];

               // html, htm and xls writers get sequential headers, csv and xml get padded header
               // cells, and any other value, null included, falls to the plain text writer.
               switch ((string) mEventsParams["index"]) {
                  case "html":
                  case "htm":
                     outputFile = new HtmlFile( mFileName, COLUMN_NUMBER );
                     supportsSequential = true;
                     break;
                  case "csv":
                     outputFile = new CsvFile( mFileName, COLUMN_NUMBER );
                     break;
                  case "xls":
                     outputFile = new ExcelFile( mFileName, COLUMN_NUMBER , false);
                     supportsSequential = true;
                     break;
                  case "xml":
                     // The xml writer receives the root and element names plus the requested time
                     // range as attributes.
                     ListDictionary attrs = new ListDictionary();
                     attrs.Add("rootName", "events");
                     attrs.Add("tagName", "event");
                     attrs.Add("from", start);
                     attrs.Add("to", end);
                     outputFile = new XmlFile(mFileName, COLUMN_NUMBER, attrs);
                     break;
                  default:
                     outputFile = new TextFile( mFileName, COLUMN_NUMBER);
                     break;
               }
               VpxDebug.Assert(outputFile != null);

               // Either branch writes four header cells, matching COLUMN_NUMBER and the four cells
               // each event row adds below.
               if (supportsSequential) {
                  outputFile.AddSequentialHeader(Resource.GetString("Common.Util.Type"));
                  outputFile.AddSequentialHeader(Resource.GetString("Common.Util.Time"));
                  outputFile.AddSequentialHeader(Resource.GetString("Common.Util.User"));
                  outputFile.AddSequentialHeader(Resource.GetString("Common.Util.Description"));
               } else {
                  outputFile.Add(Resource.GetString("Common.Util.Type"), TYPE_COLUMN_RIGHT_PADDING);
                  outputFile.Add(Resource.GetString("Common.Util.Time"), TIME_COLUMN_RIGHT_PADDING);
                  outputFile.Add(Resource.GetString("Common.Util.User"), USER_COLUMN_RIGHT_PADDING);
                  outputFile.Add(Resource.GetString("Common.Util.Description"));
               }

               EventFilterSpec filter = new EventFilterSpec();

               EventFilterSpec.ByTime byTime = new EventFilterSpec.ByTime();
               DateTime tmpStart = start;
               DateTime tmpEnd = end;

                  // Both bounds are adjusted before use; CalcPercent later reads these adjusted
                  // values back from filter.Time rather than the raw from/to.
                  tmpStart=DateTimeOps.EnforceUnixEpoch(tmpStart);
                  tmpEnd=DateTimeOps.EnforceUnixEpoch(tmpEnd);
              
               byTime.BeginTime = tmpStart;
               byTime.EndTime = tmpEnd;
               filter.Time = byTime;
               filter.DisableFullMessage = false;
               filter.Category = mTypeArray;

               bool systemType = (bool) mEventsParams["sysType"];
               bool userType = (bool) mEventsParams["userType"];
               // The user filter is left out only when both system and user events are wanted and
               // no user list is given. Otherwise SystemUser follows sysType, and a user list is
               // attached only if userType is set and users is not null. For example, sysType
               // true, userType false and users {a} gives SystemUser true with no list.
               if (systemType && userType && users == null) {
                  filter.UserName = null;
               } else {
                  EventFilterSpec.ByUsername byUser = new EventFilterSpec.ByUsername();
                  byUser.SystemUser = systemType;
                  if (userType && users != null) {
                     byUser.UserList = new StringArray();
                     for (int i=0; i<users.Length; i++) {
                        byUser.UserList.Append(users[i]);
                     }
                  }
                  filter.UserName = byUser;
               }

               // The collector is created from the filter and removed after the loop, including
               // when the loop ends early because the form closed.
               EventHistoryCollector collector = mService.ServiceInstanceContent.EventManager.CreateCollector(filter);

               // move cursor to maximum supported time.
               collector.Reset();

               // With a limit, the latest page holds at most that many events, and the loop
               // condition stops after that page.
               if (numEvents != -1) {
                  collector.SetLatestPageSize(numEvents);
               }

               EventArray page = null;
               // True means the latest page has already been read. The first pass calls
               // GetLatestPage; later passes call ReadPrev for up to MAX_EVENTS older events.
               bool firstTime = false;
               do {
                  if (!firstTime) {
                     page = collector.GetLatestPage();
                     firstTime = true;
                  } else {
                     page = collector.ReadPrev(MAX_EVENTS);
                  }

                  // A closed dialog ends paging; rows already added are still written by SaveFile
                  // below.
                  if( form.IsDisposed ) { break; }

                  if(page.Count > 0) {
                     // Progress comes from the last event in the page, placed within the filter's
                     // time range by CalcPercent.
                     OnCallback(form, false,  CalcPercent(filter.Time, page[page.Count-1].CreatedTime), null);
                  }

                  foreach( Vmomi.Event.Event e in page ) {
                     // Category text comes from the service's event descriptions, which requires
                     // mService to be a VcService; an event with no description gets an empty
                     // category.
                     EventDescription.EventDetail eventDetail = (mService as VcService).EntityDescriptions.GetEventDescription(e);

                     string category = string.Empty;
                     if( eventDetail != null ) {
                        category = eventDetail.Category;
                     }
                     outputFile.Add(category, TYPE_COLUMN_RIGHT_PADDING);
                     // Time uses the current UI culture and the user name is written as given. A
                     // missing message becomes a single space, so the row still has four cells.
                     string dateTimeStr = e.CreatedTime.ToString(Thread.CurrentThread.CurrentUICulture);
                     outputFile.Add(dateTimeStr, TIME_COLUMN_RIGHT_PADDING);
                     outputFile.Add(e.UserName, USER_COLUMN_RIGHT_PADDING);
                     outputFile.Add(e.FullFormattedMessage ?? " ");
                  }
               } while (page.Count != 0 && numEvents == -1);

               collector.Remove( );

               // Completion is reported before SaveFile runs, with percent 100 via MAX_EVENTS.
               OnCallback(form, true, MAX_EVENTS, null);
               outputFile.SaveFile();

            } catch (Exception exception) {
               Log.Trace("Exception caught while exporting events", exception);
               OnCallback(form, true, MAX_EVENTS, exception);
            }
         }

         /// <summary>
         /// Posts the delegate to the captured context instead of calling it, so it runs on the
         /// caller's thread. Disposal is checked both before posting and again when the post runs,
         /// since the form can close in between.
         /// </summary>
         public void OnCallback(Form form, bool done, int percent, Exception exc) {
            if (!form.IsDisposed) {
               _syncContext.Post(delegate {
                  if (!form.IsDisposed) {
                     mCallback(done, percent, exc);
                  }
               }, null);
            }
         }
         
         /*
         This uses a simple linear approximation to figure out how long we are through the time series.
         This is enough for a progress bar in this case since the distribution is pretty flat, but using
         startTime/endTime and latest time we could fit an exponential function and be even more accurate.
         */
         private int CalcPercent(EventFilterSpec.ByTime times, DateTime lastUpdate) {
            // Gives the elapsed fraction of the range at the event time. With begin 08:00, end
            // 18:00 and an event at 16:00 UTC, s1 is 8 of 10 hours and the result is floor(80.0) =
            // 80. Only the event time is converted to UTC; the bounds are used as stored.
            DateTime totalPosition = lastUpdate.ToUniversalTime();
            // begin <= end while middle != begin && middle != end
            DateTime begin = times.BeginTime.Value, 
               end = times.EndTime.Value; 

            TimeSpan s1 = totalPosition.Subtract(begin);

            double chunks = (double)s1.TotalSeconds / (double)end.Subtract(begin).TotalSeconds;
            return (int)Math.Floor(100.0*chunks);
         }
      }

      /// <summary>
      /// Returns at once. Save runs on a new named thread and reports only through callbk, which
      /// reaches this caller's thread through its synchronization context.
      /// </summary>
      public static void SaveAsync(Service service, string fileName, string[] typeArray, ListDictionary eventsParams, ExportDialogCallback callbk) {
         SaveEvents saveEvents = new SaveEvents(service, fileName, typeArray, eventsParams, callbk);
         Thread t = new Thread(new ThreadStart(saveEvents.Save));
         t.Name = "Exporting Events Thread";
         t.Start();
      }

      /// <summary>
      /// Synchronous last-event query for the given entities and event type names; returns null
      /// when no event manager is given.
      /// </summary>
      public static EventArray QueryLastEvents(ManagedEntityArray entities, EventManager eventManager, string[] eventTypes) {
         if (eventManager != null) {
            LastEventFilterSpec filter = new LastEventFilterSpec();
            filter.Entity = entities;
            filter.Type = eventTypes;
            return eventManager.QueryLastEvent(filter);
         }

         return null;
      }
      
      /// <summary>
      /// Asynchronous form: handler receives the result as an EventArray, or null if it is another
      /// type. Nothing is called when eventManager is null; on error, the error is logged and
      /// handler is never called.
      /// </summary>
      public static void QueryLastEvents(ManagedEntityArray entities, EventManager eventManager, string[] eventTypes, NotifyHandler<EventArray> handler) {
         if (eventManager != null) {
            LastEventFilterSpec filter = new LastEventFilterSpec();
            filter.Entity = entities;
            filter.Type = eventTypes;
            eventManager.QueryLastEvent(
               filter, 
               delegate(MethodInvocation mi) {
                  if (mi.Error != null) {
                     eventManager.Service.Log.Trace(mi.Error);
                     return;
                  }

                  handler(mi.ReturnValue as EventArray);
               }
            );
         }
      }
      
      /// <summary>
      /// Asks for the latest of the four exit-standby event types, failed and successful, for each
      /// host. The hosts are copied into a ManagedEntityArray because the filter takes entities.
      /// </summary>
      public static EventArray GetLastTimeExitStandbyEvents(HostSystemArray hosts, EventManager eventManager) {
         string[] types = new string[] {
            "vim.event.ExitStandbyModeFailedEvent",
            "vim.event.DrsExitStandbyModeFailedEvent",
            "vim.event.ExitedStandbyModeEvent",
            "vim.event.DrsExitedStandbyModeEvent"
         };
         ManagedEntityArray hostArray = new ManagedEntityArray();

         foreach( HostSystem host in hosts ) {
            hostArray.Append(host);
         }

         EventArray eventArray = QueryLastEvents( hostArray, eventManager, types );
         return eventArray;
      }

      /// <summary>
      /// Same query, but the first host's service supplies the event manager; an empty host list
      /// means no query and no call to handler.
      /// </summary>
      public static void GetLastTimeExitStandbyEvents(HostSystemArray hosts, NotifyHandler<EventArray> handler) {
         string[] types = new string[] {
            "vim.event.ExitStandbyModeFailedEvent",
            "vim.event.DrsExitStandbyModeFailedEvent",
            "vim.event.ExitedStandbyModeEvent",
            "vim.event.DrsExitedStandbyModeEvent"
         };
         ManagedEntityArray hostArray = new ManagedEntityArray();

         foreach (HostSystem host in hosts) {
            hostArray.Append(host);
         }

         if (hostArray.Count > 0) {
            EventManager eventManager = hostArray[0].Service.ServiceInstanceContent.EventManager;
            QueryLastEvents(hostArray, eventManager, types, handler);
         }
      }

      /// <summary>
      /// Maps each host to its newest event. Events with no host are skipped, and on equal
      /// CreatedTime the first one seen stays. For events at 10:00 and 11:00 on host A and 09:00 on
      /// host B, A maps to the 11:00 event and B to the 09:00 one.
      /// </summary>
      public static System.Collections.Generic.Dictionary<HostSystem, Vmomi.Event.Event> GetMostRecentEventPerHost(EventArray eventArray) {
         System.Collections.Generic.Dictionary<HostSystem, Vmomi.Event.Event> evDict = new System.Collections.Generic.Dictionary<HostSystem, Vmomi.Event.Event>();
   
         foreach (Vmomi.Event.Event e in eventArray) {
            if( (e.Host != null) && (e.Host.Host != null) ) {
               if (evDict.ContainsKey(e.Host.Host)) {
                  Vmomi.Event.Event visited = evDict[e.Host.Host];
                  if (visited.CreatedTime.CompareTo(e.CreatedTime) < 0) {
                     evDict[e.Host.Host] = e;
                  }
               }
               else {
                  evDict[e.Host.Host] = e;
               }
            }
         }
         return evDict;

      }
      
      // returns the most recent event in the array
      public static Vmomi.Event.Event GetMostRecentEvent(EventArray eventArray) {
         // no array null/empty array
         if( (eventArray == null) || (eventArray.Count < 1) ) {
            return null;
         }

         Vmomi.Event.Event  ret = null;
         // the array ordering isn't garunteed, we could write a custom comparator and pass it into QuickSort to get the right order if we wanted.
         // this is simpler, however (not that much harder).
         foreach(Vmomi.Event.Event e in eventArray) {
            // An event replaces ret only when it is strictly newer, so among equal times the
            // earliest one in the array wins.
            if( ret != null ) {
               if( ret.CreatedTime.CompareTo(e.CreatedTime) >= 0 ) {
                  continue;
               }
            }
            ret = e;
         }
         return ret;
      }
   
      public static Vmomi.Event.Event GetMostRecentEvent(EventArray eventArray, HostSystem host) {
         // no array null/empty array
         if((eventArray == null) || (eventArray.Count < 1) || (host == null)) {
            return null;
         }

         Vmomi.Event.Event ret = null;
         // the array ordering isn't garunteed, we could write a custom comparator and pass it into QuickSort to get the right order if we wanted.
         // this is simpler, however (not that much harder).
         foreach(Vmomi.Event.Event e in eventArray) {
            // Only events whose host argument refers to the given host are considered; the result
            // stays null when none do.
            if( (e.Host != null) && (e.Host.Host == host) ) {
               if( ret != null ) {
                  if( ret.CreatedTime.CompareTo(e.CreatedTime) >= 0 ) {
                     continue;
                  }
               }
               ret = e;
            }
         }
         return ret;
      }

		public static bool IsEventExitStandbySuccess(Vmomi.Event.Event ev) {
		   // Only the two success event types count; the failed exit-standby types and null give
		   // false.
		   return ev != null && ((ev is DrsExitedStandbyModeEvent) || (ev is ExitedStandbyModeEvent));
		}

      public class PostEvent {

          /// <summary>
          /// Posts a console connected or disconnected event for the VM without waiting; a null VM
          /// does nothing, and AsyncError.SilentHandler receives the outcome.
          /// </summary>
          public static void LogConsoleConnection( VirtualMachine vm, bool connected ) {
              if( vm == null ) { return; } 
              Vmomi.Event.Event ev;
              if( connected ) {
                  ev =  new VmRemoteConsoleConnectedEvent();
              } else {
                  ev = new VmRemoteConsoleDisconnectedEvent();
              }

              VmEventArgument vmArg = new VmEventArgument();
              vmArg.Vm = vm;
              ev.Vm = vmArg;

              EventManager eventManager = vm.Service.ServiceInstanceContent.EventManager;
              eventManager.PostEvent(ev, null, new MethodInvocationReturnHandler(AsyncError.SilentHandler));
          }
      }
   }
}
