// Stand-in for the management server (see Program.cs): its property collector. It retrieves the
// objects an object spec and its traversal specs reach, with the properties the property specs
// name, and keeps filters per session whose updates WaitForUpdates hands out: first everything a
// filter covers, then what changed since.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using QuabeVia;
using Vmomi.Core;
using PC = Vmomi.Core.PropertyCollector;

namespace ServerStandIn {
   internal class Collector {
      /// <summary>
      /// How long WaitForUpdates waits for a change before it returns no update set, well inside
      /// the caller's HTTP timeout.
      /// </summary>
      public static int WaitSeconds = 20;

      /// <summary>
      /// Array properties whose changes a filter reports element by element, each element by its
      /// key (path["key"]: added, removed), as the server reports a keyed array such as sessionList.
      /// </summary>
      public static readonly HashSet<string> KeyedPaths = new HashSet<string>();

      private readonly Store mStore;

      public Collector(Store store) {
         mStore = store;
      }

      /// <summary>
      /// One filter: its spec and what it has reported, the objects with their paths.
      /// </summary>
      public class Filter {
         public PC.FilterSpec Spec;
         public PC.Filter Object;
         public int Seen = -1;
         public Dictionary<ManagedObject, List<string>> Reported = new Dictionary<ManagedObject, List<string>>();
         public Dictionary<string, List<object>> Keyed = new Dictionary<string, List<object>>();
      }

      /// <summary>
      /// Reads a property of an object for the session, which is where the session manager's
      /// current session comes from.
      /// </summary>
      public object Read(Session session, ManagedObject mo, string path) {
         if (mo is Vmomi.SessionManager && path == "currentSession") {
            return session == null ? null : session.User;
         }
         if (mo is Vmomi.View.ContainerView && path == "view") {
            return Data.ToArray(typeof(ManagedObjectArray), ContainerViewObjects(mo));
         }
         object value = mStore.Get(mo, path);
         // An array property that holds nothing is an empty array, as the server sends it.
         Type type = value == null && path.IndexOf('.') < 0 ? Data.PropType(mo.GetType(), path) : null;
         return type != null && typeof(ArrayObject).IsAssignableFrom(type) ? Data.ToArray(type, new object[0]) : value;
      }

      /// <summary>
      /// A container view's objects as the inventory holds them now: those of its types that its
      /// container holds (folders their children, datacenters their folders, compute resources
      /// their hosts and root pool, pools their pools and machines, hosts their machines), with
      /// what those hold in turn when it is recursive.
      /// </summary>
      private List<ManagedObject> ContainerViewObjects(ManagedObject view) {
         List<Type> types = Items<Type>(mStore.Get(view, "type") as System.Collections.IEnumerable).ToList();
         bool recursive = true.Equals(mStore.Get(view, "recursive"));
         var found = new List<ManagedObject>();
         var seen = new HashSet<ManagedObject>();
         var open = new Queue<ManagedObject>();
         open.Enqueue((ManagedObject)mStore.Get(view, "container"));
         while (open.Count > 0) {
            ManagedObject mo = open.Dequeue();
            string[] paths = mo is Vmomi.Folder ? new[] { "childEntity" }
               : mo is Vmomi.Datacenter ? new[] { "vmFolder", "hostFolder", "datastoreFolder", "networkFolder" }
               : mo is Vmomi.ComputeResource ? new[] { "host", "resourcePool" }
               : mo is Vmomi.ResourcePool ? new[] { "resourcePool", "vm" }
               : mo is Vmomi.HostSystem ? new[] { "vm" } : new string[0];
            foreach (string path in paths) {
               object value = mStore.Get(mo, path);
               foreach (ManagedObject child in (value is ManagedObject ? new List<object> { value } : Store.Items(value)).OfType<ManagedObject>()) {
                  if (!mStore.Exists(child) || !seen.Add(child)) {
                     continue;
                  }
                  if (types.Count == 0 || types.Any(t => t.IsInstanceOfType(child))) {
                     found.Add(child);
                  }
                  if (recursive) {
                     open.Enqueue(child);
                  }
               }
            }
         }
         return found;
      }

      /// <summary>
      /// The objects the specs reach, each once, with the paths of every spec that reaches it.
      /// </summary>
      public List<PC.ObjectContent> Retrieve(Session session, IEnumerable<PC.FilterSpec> specs) {
         Dictionary<ManagedObject, List<string>> selected = new Dictionary<ManagedObject, List<string>>();
         foreach (KeyValuePair<ManagedObject, List<string>> o in specs.SelectMany(Select)) {
            List<string> paths;
            if (!selected.TryGetValue(o.Key, out paths)) {
               selected[o.Key] = paths = new List<string>();
            }
            paths.AddRange(o.Value.Where(p => !paths.Contains(p)));
         }
         List<PC.ObjectContent> contents = new List<PC.ObjectContent>();
         foreach (KeyValuePair<ManagedObject, List<string>> o in selected) {
            List<object> props = new List<object>();
            foreach (string path in o.Value) {
               object value = Read(session, o.Key, path);
               if (value != null) {
                  props.Add(Data.New(typeof(Vmomi.DynamicProperty), "name", new PropertyPath(null, path), "val", value));
               }
            }
            contents.Add((PC.ObjectContent)Data.New(typeof(PC.ObjectContent), "obj", o.Key, "propSet", props));
         }
         return contents;
      }

      /// <summary>
      /// The objects the spec covers, in the order reached, each with the paths its type's
      /// property specs name; an object no property spec names is left out.
      /// </summary>
      private Dictionary<ManagedObject, List<string>> Select(PC.FilterSpec spec) {
         Dictionary<string, PC.TraversalSpec> named = new Dictionary<string, PC.TraversalSpec>();
         foreach (PC.ObjectSpec os in Items<PC.ObjectSpec>(spec.ObjectSet)) {
            CollectNamed(os.SelectSet, named);
         }
         List<ManagedObject> reached = new List<ManagedObject>();
         HashSet<string> visited = new HashSet<string>();
         foreach (PC.ObjectSpec os in Items<PC.ObjectSpec>(spec.ObjectSet)) {
            Visit(os.Obj, os.Skip == true, os.SelectSet, named, reached, visited);
         }
         Dictionary<ManagedObject, List<string>> selected = new Dictionary<ManagedObject, List<string>>();
         foreach (ManagedObject mo in reached) {
            List<string> paths = null;
            foreach (PC.PropertySpec ps in Items<PC.PropertySpec>(spec.PropSet)) {
               if (ps.Type == null || !ps.Type.IsInstanceOfType(mo)) {
                  continue;
               }
               paths = paths ?? new List<string>();
               IEnumerable<string> names = ps.All == true
                  ? mStore.PropNames(mo).ToList() : Items<object>(ps.PathSet).Select(p => p.ToString());
               paths.AddRange(names.Where(n => !paths.Contains(n)));
            }
            if (paths != null) {
               selected[mo] = paths;
            }
         }
         return selected;
      }

      private static void CollectNamed(PC.SelectionSpecArray selectSet, Dictionary<string, PC.TraversalSpec> named) {
         foreach (PC.TraversalSpec ts in Items<PC.SelectionSpec>(selectSet).OfType<PC.TraversalSpec>()) {
            if (ts.Name != null && !named.ContainsKey(ts.Name)) {
               named[ts.Name] = ts;
               CollectNamed(ts.SelectSet, named);
            }
         }
      }

      private void Visit(ManagedObject mo, bool skip, PC.SelectionSpecArray selectSet,
            Dictionary<string, PC.TraversalSpec> named, List<ManagedObject> reached, HashSet<string> visited) {
         if (!mStore.Exists(mo)) {
            return;
         }
         if (!skip && !reached.Contains(mo)) {
            reached.Add(mo);
         }
         foreach (PC.SelectionSpec s in Items<PC.SelectionSpec>(selectSet)) {
            PC.TraversalSpec ts = s as PC.TraversalSpec;
            if (ts == null && (s.Name == null || !named.TryGetValue(s.Name, out ts))) {
               continue;
            }
            if (ts.Type == null || !ts.Type.IsInstanceOfType(mo) || ts.Path == null
                  || !visited.Add(mo.Suid + "/" + (ts.Name ?? ts.Path.ToString()))) {
               continue;
            }
            object value = Read(null, mo, ts.Path.ToString());
            List<object> targets = value is ManagedObject ? new List<object> { value } : Store.Items(value);
            foreach (ManagedObject target in targets.OfType<ManagedObject>()) {
               Visit(target, ts.Skip == true, ts.SelectSet, named, reached, visited);
            }
         }
      }

      // ---- filters and updates

      public PC.Filter CreateFilter(Session session, PC.FilterSpec spec) {
         Filter f = new Filter();
         f.Spec = spec;
         f.Object = (PC.Filter)mStore.Create(typeof(PC.Filter), "session[" + session.Key + "]", null, null);
         session.Filters.Add(f);
         Monitor.PulseAll(mStore.Lock);
         return f.Object;
      }

      public void DestroyFilter(Session session, ManagedObject filter) {
         session.Filters.RemoveAll(f => f.Object == filter);
         mStore.Remove(new[] { filter });
      }

      /// <summary>
      /// Waits, with the store's lock held by the caller, until one of the session's filters has
      /// updates and returns them; null when nothing changed within WaitSeconds. The version a
      /// caller hands in is not needed: each filter remembers what it has reported.
      /// </summary>
      public PC.UpdateSet WaitForUpdates(Session session) {
         DateTime deadline = DateTime.UtcNow.AddSeconds(WaitSeconds);
         session.Waiting++;
         try {
            while (true) {
               if (session.Cancelled) {
                  session.Cancelled = false;
                  throw new Vmomi.Fault.RequestCanceled("The wait for updates was cancelled");
               }
               List<object> filterSet = new List<object>();
               foreach (Filter f in session.Filters) {
                  List<object> objectSet = Updates(session, f);
                  if (objectSet.Count > 0) {
                     filterSet.Add(Data.New(typeof(PC.FilterUpdate), "filter", f.Object, "objectSet", objectSet));
                  }
               }
               if (filterSet.Count > 0) {
                  return (PC.UpdateSet)Data.New(typeof(PC.UpdateSet), "version", mStore.Version.ToString(),
                     "filterSet", filterSet);
               }
               TimeSpan left = deadline - DateTime.UtcNow;
               if (left <= TimeSpan.Zero) {
                  return null;
               }
               Monitor.Wait(mStore.Lock, left);
            }
         } finally {
            session.Waiting--;
         }
      }

      public void CancelWait(Session session) {
         if (session.Waiting > 0) {
            session.Cancelled = true;
            Monitor.PulseAll(mStore.Lock);
         }
      }

      /// <summary>
      /// The filter's object updates since it last reported: objects that came in (with all
      /// their paths, unset ones without a value), that changed (the paths whose top property changed), that left.
      /// </summary>
      private List<object> Updates(Session session, Filter f) {
         Dictionary<ManagedObject, List<string>> now = Select(f.Spec);
         List<object> updates = new List<object>();
         foreach (KeyValuePair<ManagedObject, List<string>> o in now) {
            bool entered = !f.Reported.ContainsKey(o.Key);
            List<object> changes = new List<object>();
            foreach (string path in o.Value) {
               int dot = path.IndexOf('.');
               if (entered || mStore.ChangedAt(o.Key, dot < 0 ? path : path.Substring(0, dot)) > f.Seen) {
                  object value = Read(session, o.Key, path);
                  List<object> before;
                  if (KeyedPaths.Contains(path) && f.Keyed.TryGetValue(o.Key.Suid + "/" + path, out before) && !entered) {
                     changes.AddRange(KeyedChanges(path, before, Store.Items(value)));
                  } else {
                     changes.Add(Data.New(typeof(PC.Change), "name", new PropertyPath(null, path), "op", "assign", "val", value));
                  }
                  if (KeyedPaths.Contains(path)) {
                     f.Keyed[o.Key.Suid + "/" + path] = Store.Items(value);
                  }
               }
            }
            if (entered || changes.Count > 0) {
               updates.Add(Data.New(typeof(PC.ObjectUpdate), "kind", entered ? "enter" : "modify", "obj", o.Key,
                  "changeSet", changes));
            }
         }
         foreach (ManagedObject gone in f.Reported.Keys.Where(mo => !now.ContainsKey(mo))) {
            updates.Add(Data.New(typeof(PC.ObjectUpdate), "kind", "leave", "obj", gone));
         }
         f.Reported = now;
         f.Seen = mStore.Version;
         return updates;
      }

      /// <summary>
      /// The elements of a keyed array that came (with their value) and went, by key.
      /// </summary>
      private static IEnumerable<object> KeyedChanges(string path, List<object> before, List<object> now) {
         Func<object, string> key = item => Convert.ToString(Data.Get(item, "key"));
         foreach (object item in now.Where(i => !before.Any(b => key(b) == key(i)))) {
            yield return Data.New(typeof(PC.Change), "name", PropertyPath.AppendedPath(new PropertyPath(null, path), key(item)),
               "op", "add", "val", item);
         }
         foreach (object item in before.Where(b => !now.Any(i => key(b) == key(i)))) {
            yield return Data.New(typeof(PC.Change), "name", PropertyPath.AppendedPath(new PropertyPath(null, path), key(item)),
               "op", "remove");
         }
      }

      private static IEnumerable<T> Items<T>(System.Collections.IEnumerable array) {
         return array == null ? Enumerable.Empty<T>() : array.Cast<T>();
      }
   }
}
