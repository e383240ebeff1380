/*
 * Keeps one shared manager per service and, from its first request, follows the server's extension
 * list through a property collector filter. Each update replaces the cached map, compares it with
 * the old one, and passes the new or changed extensions and the removed keys to the listeners.
 * Until the first update has come, lookups go to the server and new listeners get no initial list.
 * After it, lookups use the cache and each new listener is first handed the whole list. All
 * per-manager state is guarded by the lock on the extension map.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;
using PC = Vmomi.Core.PropertyCollector;

namespace VmomiSupport {
   /// <summary>
   /// The extensions registered with one management server, one manager per service: the
   /// extension manager's list is followed through the property collector from the first use,
   /// and the listeners are told of each change. A listener added after the list came is told
   /// of it at once.
   /// </summary>
   public class VcExtensionManager {
      /// <summary>
      /// Requests with the same service object return the same manager. This map is guarded by its
      /// own lock, separate from each manager's extension lock.
      /// </summary>
      private static readonly Dictionary<VcService, VcExtensionManager> sManagers =
         new Dictionary<VcService, VcExtensionManager>();
      private readonly VcService mService;
      private readonly Dictionary<string, Extension> mExtensions = new Dictionary<string, Extension>();
      private VcExtensionChangeListener mListeners;
      private FilterTicket mFilter;
      /// <summary>
      /// Set by the first update, even one with no extension list change. While it is false,
      /// GetExtension asks the server and an added listener is not called.
      /// </summary>
      private bool mReceived;

      private VcExtensionManager(VcService service) {
         mService = service;
      }

      /// <summary>
      /// The manager of the service's extensions; null for no service or one without an
      /// extension manager.
      /// </summary>
      public static VcExtensionManager GetExtensionManager(VcService service) {
         if (service == null || service.ServiceInstanceContent == null
               || service.ServiceInstanceContent.ExtensionManager == null) {
            return null;
         }
         VcExtensionManager manager;
         lock (sManagers) {
            if (!sManagers.TryGetValue(service, out manager)) {
               manager = new VcExtensionManager(service);
               sManagers[service] = manager;
            }
         }
         manager.Follow();
         return manager;
      }

      public event VcExtensionChangeListener ChangeListeners {
         add {
            Extension[] current = null;
            lock (mExtensions) {
               mListeners += value;
               // The snapshot is taken under the lock, but the new listener is called after the
               // lock is released, with the whole list as changed and nothing removed.
               if (mReceived) {
                  current = new List<Extension>(mExtensions.Values).ToArray();
               }
            }
            if (current != null) {
               value(this, current, new string[0]);
            }
         }
         remove {
            lock (mExtensions) {
               mListeners -= value;
            }
         }
      }

      /// <summary>
      /// The extension registered under key; before the list came it is read from the server.
      /// Null when there is none.
      /// </summary>
      public Extension GetExtension(string key) {
         if (key == null) {
            return null;
         }
         lock (mExtensions) {
            Extension extension;
            if (mReceived) {
               return mExtensions.TryGetValue(key, out extension) ? extension : null;
            }
         }
         // Before the first update, the server is asked on every call, outside the lock.
         return mService.ServiceInstanceContent.ExtensionManager.FindExtension(key);
      }

      private void Follow() {
         lock (mExtensions) {
            // Only the first call that finds an updates manager creates the filter. With none,
            // nothing is followed, and the next GetExtensionManager call tries again.
            if (mFilter != null || mService.UpdatesManager == null) {
               return;
            }
            mFilter = mService.UpdatesManager.CreateFilter(PropertyCollectorOps.ToFilterSpec(
               new ManagedObject[] { mService.ServiceInstanceContent.ExtensionManager },
               new PropertyPath(typeof(ExtensionManager), "extensionList")), false, OnUpdates);
         }
      }

      private void OnUpdates(PC.FilterUpdateArray updates) {
         List<Extension> updated = new List<Extension>();
         List<string> removed = new List<string>();
         VcExtensionChangeListener listeners;
         lock (mExtensions) {
            foreach (PC.FilterUpdate update in updates) {
               foreach (PC.ObjectUpdate o in update.ObjectSet ?? new PC.ObjectUpdateArray()) {
                  foreach (PC.Change change in o.ChangeSet ?? new PC.ChangeArray()) {
                     if (change.Name.Top.Value != "extensionList") {
                        continue;
                     }
                     // Worked example: the cache holds {a, b} and the new list is {a2, c}, where
                     // a2 has a's key but is not equivalent. Updated gets a2 and c, removed gets
                     // b, and the cache becomes {a2, c}. An absent or non-array value counts as an
                     // empty list, so every cached key is reported removed.
                     Dictionary<string, Extension> now = new Dictionary<string, Extension>();
                     foreach (Extension e in (change.Val as ExtensionArray) ?? new ExtensionArray()) {
                        now[e.Key] = e;
                        Extension old;
                        if (!mExtensions.TryGetValue(e.Key, out old) || !old.IsEquivalent(e)) {
                           updated.Add(e);
                        }
                     }
                     foreach (string key in mExtensions.Keys) {
                        if (!now.ContainsKey(key)) {
                           removed.Add(key);
                        }
                     }
                     // The map is rebuilt rather than patched, so it holds exactly the last list
                     // received.
                     mExtensions.Clear();
                     foreach (KeyValuePair<string, Extension> e in now) {
                        mExtensions[e.Key] = e.Value;
                     }
                  }
               }
            }
            mReceived = true;
            listeners = mListeners;
         }
         // The listener chain copied under the lock is called outside it, so other threads can use
         // the manager while listeners run. It is called even when both lists are empty.
         if (listeners != null) {
            listeners(this, updated, removed);
         }
      }
   }
}
