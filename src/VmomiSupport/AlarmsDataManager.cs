using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi.Alarm;
using PC = Vmomi.Core.PropertyCollector;

namespace VmomiSupport {
   /// <summary>
   /// The definitions of the alarms of one service that the views show. An alarm is followed
   /// from the first time a listener asks for it: its info is read through the property
   /// collector and kept current, and each listener is told when it arrives or changes.
   /// </summary>
   public class AlarmsDataManager {
      private readonly Service mService;
      private readonly Dictionary<Alarm, AlarmData> mData = new Dictionary<Alarm, AlarmData>();
      private readonly List<NotifyHandler<AlarmData>> mListeners = new List<NotifyHandler<AlarmData>>();
      private readonly List<FilterTicket> mFilters = new List<FilterTicket>();

      internal AlarmsDataManager(Service service) {
         mService = service;
      }

      /// <summary>
      /// The data of the alarm; null while it is not followed.
      /// </summary>
      public AlarmData this[Alarm alarm] {
         get {
            lock (mData) {
               AlarmData data;
               return alarm != null && mData.TryGetValue(alarm, out data) ? data : null;
            }
         }
      }

      /// <summary>
      /// Adds h, once, to the listeners and follows each of the alarms not followed yet.
      /// </summary>
      public void AddListener(IEnumerable<Alarm> alarms, NotifyHandler<AlarmData> h) {
         lock (mListeners) {
            if (h != null && !mListeners.Contains(h)) {
               mListeners.Add(h);
            }
         }
         List<ManagedObject> added = new List<ManagedObject>();
         lock (mData) {
            foreach (Alarm alarm in alarms) {
               if (alarm != null && !mData.ContainsKey(alarm)) {
                  mData[alarm] = new AlarmData(alarm);
                  added.Add(alarm);
               }
            }
         }
         if (added.Count == 0 || mService.UpdatesManager == null) {
            return;
         }
         FilterTicket ticket = mService.UpdatesManager.CreateFilter(
            PropertyCollectorOps.ToFilterSpec(added, new PropertyPath(typeof(Alarm), "info")), false, OnUpdates);
         lock (mFilters) {
            mFilters.Add(ticket);
         }
      }

      /// <summary>
      /// Removes the listener equal to h; the alarms stay followed.
      /// </summary>
      public void RemoveListener(NotifyHandler<AlarmData> h) {
         lock (mListeners) {
            mListeners.Remove(h);
         }
      }

      private void OnUpdates(PC.FilterUpdateArray updates) {
         foreach (PC.FilterUpdate update in updates) {
            if (update.ObjectSet == null) {
               continue;
            }
            foreach (PC.ObjectUpdate o in update.ObjectSet) {
               AlarmData data = this[o.Obj as Alarm];
               if (data == null) {
                  continue;
               }
               if (o.Kind_ == PC.ObjectUpdate.Kind.leave) {
                  data.AlarmInfo = null;
               } else if (o.ChangeSet != null) {
                  foreach (PC.Change change in o.ChangeSet) {
                     if (change.Name.Top.Value == "info") {
                        data.AlarmInfo = change.Val as AlarmInfo;
                     }
                  }
               }
               Notify(data);
            }
         }
      }

      private void Notify(AlarmData data) {
         NotifyHandler<AlarmData>[] listeners;
         lock (mListeners) {
            listeners = mListeners.ToArray();
         }
         foreach (NotifyHandler<AlarmData> h in listeners) {
            h(data);
         }
      }
   }
}
