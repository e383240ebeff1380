// Stand-in for the management server (see Program.cs): its object store, filled from the
// inventory data file. Each managed object holds its properties by wire name as the program's
// own API types; each change counts up the store's version and is remembered per property, for
// the property collector's filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using QuabeVia;

namespace ServerStandIn {
   internal class Store {
      /// <summary>
      /// The properties that hold an entity's children: a child nested below its parent in the
      /// data file, or created or moved there, is added to the first of them that takes it.
      /// </summary>
      private static readonly string[] sContainment = { "childEntity", "host", "resourcePool" };

      private static readonly Dictionary<string, Type> sXsdTypes = new Dictionary<string, Type> {
         { "string", typeof(string) }, { "boolean", typeof(bool) }, { "int", typeof(int) }, { "long", typeof(long) },
         { "short", typeof(short) }, { "float", typeof(float) }, { "double", typeof(double) },
         { "dateTime", typeof(DateTime) },
      };

      public readonly object Lock = new object();
      private XElement mRoot;
      private readonly VmomiSupport.Service mService;
      private readonly List<ManagedObject> mObjects = new List<ManagedObject>();
      private readonly Dictionary<ManagedObject, Dictionary<string, object>> mProps =
         new Dictionary<ManagedObject, Dictionary<string, object>>();
      private readonly Dictionary<ManagedObject, Dictionary<string, int>> mChanged =
         new Dictionary<ManagedObject, Dictionary<string, int>>();
      private readonly Dictionary<string, ManagedObject> mById = new Dictionary<string, ManagedObject>();
      private readonly Dictionary<Type, XElement> mDefaults = new Dictionary<Type, XElement>();
      private readonly Dictionary<ManagedObject, ManagedObject> mFormerParent = new Dictionary<ManagedObject, ManagedObject>();
      private int mVersion;
      private int mNextId = 1000;

      public Store(VmomiSupport.Service service) {
         mService = service;
      }

      /// <summary>
      /// Counts the changes; a filter that has seen version v has seen every change up to v.
      /// </summary>
      public int Version {
         get { return mVersion; }
      }

      public IEnumerable<ManagedObject> Objects {
         get { return mObjects; }
      }

      public bool Exists(ManagedObject mo) {
         return mo != null && mProps.ContainsKey(mo);
      }

      public ManagedObject ById(string id) {
         ManagedObject mo;
         return id != null && mById.TryGetValue(id, out mo) ? mo : null;
      }

      /// <summary>
      /// The first object of the type, such as the one SessionManager.
      /// </summary>
      public T Find<T>() where T : ManagedObject {
         return mObjects.OfType<T>().FirstOrDefault();
      }

      public IEnumerable<string> PropNames(ManagedObject mo) {
         return mProps[mo].Keys;
      }

      /// <summary>
      /// The value at a dotted property path of the object; null when unset.
      /// </summary>
      public object Get(ManagedObject mo, string path) {
         Dictionary<string, object> props;
         if (mo == null || !mProps.TryGetValue(mo, out props)) {
            return null;
         }
         int dot = path.IndexOf('.');
         object value;
         props.TryGetValue(dot < 0 ? path : path.Substring(0, dot), out value);
         return dot < 0 ? value : Data.Get(value, path.Substring(dot + 1));
      }

      /// <summary>
      /// Sets the value at a dotted property path (a nested one only where the objects on the way
      /// are there and the last one has the field) and records the change of the top property.
      /// </summary>
      public void Set(ManagedObject mo, string path, object value) {
         int dot = path.IndexOf('.');
         string top = dot < 0 ? path : path.Substring(0, dot);
         if (dot < 0) {
            Type type = Data.PropType(mo.GetType(), top);
            mProps[mo][top] = type == null ? value : Data.Convert(value, type);
         } else {
            int last = path.LastIndexOf('.');
            object owner = Get(mo, path.Substring(0, last));
            if (owner == null || Data.Field(owner.GetType(), path.Substring(last + 1)) == null) {
               return;
            }
            Data.Set(owner, path.Substring(last + 1), value);
         }
         Touch(mo, top);
      }

      /// <summary>
      /// Records a change of the property, for the waiting filters to see.
      /// </summary>
      public void Touch(ManagedObject mo, string prop) {
         mChanged[mo][prop] = ++mVersion;
         Monitor.PulseAll(Lock);
      }

      /// <summary>
      /// The version at which the property last changed.
      /// </summary>
      public int ChangedAt(ManagedObject mo, string prop) {
         int v;
         return mChanged[mo].TryGetValue(prop, out v) ? v : 0;
      }

      /// <summary>
      /// Adds an element to an array property.
      /// </summary>
      public void Append(ManagedObject mo, string prop, object item) {
         List<object> items = Items(Get(mo, prop));
         items.Add(item);
         Set(mo, prop, items);
      }

      /// <summary>
      /// Removes an element from an array property, where it is one.
      /// </summary>
      public void RemoveItem(ManagedObject mo, string prop, object item) {
         List<object> items = Items(Get(mo, prop));
         if (items.Remove(item)) {
            Set(mo, prop, items);
         }
      }

      public static List<object> Items(object array) {
         return array is IEnumerable && !(array is string) ? ((IEnumerable)array).Cast<object>().ToList() : new List<object>();
      }

      /// <summary>
      /// A new object of the type, with a copy of the type's defaults from the data file, and its
      /// name and parent where given.
      /// </summary>
      public ManagedObject Create(Type type, string idPrefix, string name, ManagedObject parent) {
         ManagedObject mo = Register(type, idPrefix + "-" + (++mNextId));
         ReadDefaults(mo);
         if (name != null) {
            Set(mo, "name", name);
         }
         if (parent != null) {
            Link(mo, parent);
         }
         return mo;
      }

      private ManagedObject Register(Type type, string id) {
         ManagedObject mo = mService.ManagedObjects[type, id];
         mObjects.Add(mo);
         mById[id] = mo;
         mProps[mo] = new Dictionary<string, object>();
         mChanged[mo] = new Dictionary<string, int>();
         mChanged[mo][""] = ++mVersion;
         Monitor.PulseAll(Lock);
         return mo;
      }

      /// <summary>
      /// Puts the entity below parent: its parent property, and the parent's containment
      /// property that takes it.
      /// </summary>
      public void Link(ManagedObject child, ManagedObject parent) {
         if (Data.PropType(child.GetType(), "parent") != null) {
            Set(child, "parent", parent);
         }
         foreach (string prop in sContainment) {
            Type type = Data.PropType(parent.GetType(), prop);
            if (type == null) {
               continue;
            }
            if (typeof(ArrayObject).IsAssignableFrom(type)) {
               if (((ArrayObject)Activator.CreateInstance(type)).ElementType.IsInstanceOfType(child)) {
                  Append(parent, prop, child);
                  return;
               }
            } else if (type.IsInstanceOfType(child) && Get(parent, prop) == null) {
               Set(parent, prop, child);
               return;
            }
         }
      }

      /// <summary>
      /// Takes the entity from below its parent, to link it elsewhere.
      /// </summary>
      public void Unlink(ManagedObject child) {
         ManagedObject parent = Get(child, "parent") as ManagedObject;
         if (parent == null) {
            return;
         }
         foreach (string prop in sContainment) {
            if (Get(parent, prop) == child) {
               Set(parent, prop, null);
            } else {
               RemoveItem(parent, prop, child);
            }
         }
      }

      /// <summary>
      /// The objects below the entity (IsBelow), the entity first.
      /// </summary>
      public List<ManagedObject> Subtree(ManagedObject entity) {
         return mObjects.Where(mo => IsBelow(mo, entity)).ToList();
      }

      /// <summary>
      /// Whether the object's parent chain passes through the ancestor; a virtual machine is also
      /// below its resource pool and its host (and so their cluster), as the server holds it.
      /// </summary>
      public bool IsBelow(ManagedObject mo, ManagedObject ancestor) {
         for (int depth = 0; mo != null && depth < 64; depth++, mo = Get(mo, "parent") as ManagedObject) {
            if (mo == ancestor || depth == 0 && mo is Vmomi.VirtualMachine && (IsBelow(Get(mo, "resourcePool") as ManagedObject, ancestor)
                  || IsBelow(Get(mo, "runtime.host") as ManagedObject, ancestor))) {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Whether the object is, or was when it was removed, below the ancestor: a removed object's
      /// parents are those it had then.
      /// </summary>
      public bool WasBelow(ManagedObject mo, ManagedObject ancestor) {
         for (int depth = 0; mo != null && depth < 64; depth++) {
            if (mo == ancestor) {
               return true;
            }
            ManagedObject parent;
            mo = Exists(mo) ? Get(mo, "parent") as ManagedObject : mFormerParent.TryGetValue(mo, out parent) ? parent : null;
         }
         return false;
      }

      /// <summary>
      /// The nearest object of the type at or above the entity.
      /// </summary>
      public T Above<T>(ManagedObject mo) where T : ManagedObject {
         for (int depth = 0; mo != null && depth < 64; depth++, mo = Get(mo, "parent") as ManagedObject) {
            if (mo is T) {
               return (T)mo;
            }
         }
         return null;
      }

      /// <summary>
      /// Removes the objects and every reference to them from the array properties of the others;
      /// their parents are remembered (WasBelow).
      /// </summary>
      public void Remove(IEnumerable<ManagedObject> gone) {
         HashSet<ManagedObject> set = new HashSet<ManagedObject>(gone);
         foreach (ManagedObject mo in set.Where(mo => Get(mo, "parent") is ManagedObject)) {
            mFormerParent[mo] = (ManagedObject)Get(mo, "parent");
         }
         foreach (ManagedObject mo in set) {
            mObjects.Remove(mo);
            mProps.Remove(mo);
            mChanged.Remove(mo);
            mById.Remove(mo.Suid.Substring(mo.Suid.IndexOf(':') + 1));
         }
         foreach (ManagedObject mo in mObjects) {
            foreach (KeyValuePair<string, object> p in mProps[mo].ToList()) {
               if (p.Value is ArrayObject && Items(p.Value).Any(set.Contains)) {
                  Set(mo, p.Key, Items(p.Value).Where(v => !set.Contains(v)).ToList());
               }
            }
         }
         ++mVersion;
         Monitor.PulseAll(Lock);
      }

      // ---- the data file

      /// <summary>
      /// Reads the data file: &lt;defaults&gt; holds per type the properties a created object
      /// starts with; &lt;objects&gt; holds the managed objects, each an element named by its
      /// wire type with an id (and a name) attribute, whose child elements are its properties,
      /// or, when they carry an id, the objects below it.
      /// </summary>
      public void Load(string file) {
         lock (Lock) {
            LoadLocked(file);
         }
      }

      private void LoadLocked(string file) {
         XElement root = XDocument.Load(file).Root;
         mRoot = root;
         XElement defaults = root.Element("defaults");
         if (defaults != null) {
            foreach (XElement e in defaults.Elements()) {
               mDefaults[TypeOf(e)] = e;
            }
         }
         List<XElement> elements = root.Element("objects").Descendants().Where(e => e.Attribute("id") != null).ToList();
         foreach (XElement e in elements) {
            Register(TypeOf(e), (string)e.Attribute("id"));
         }
         foreach (XElement e in elements) {
            ManagedObject mo = ById((string)e.Attribute("id"));
            if (e.Parent.Attribute("id") != null) {
               Link(mo, ById((string)e.Parent.Attribute("id")));
            }
            ReadDefaults(mo);
            ReadProps(mo, e);
         }
      }

      /// <summary>
      /// The value the data file's top-level elements of that name hold, read as the type (all of
      /// them for an array type; null when there is none).
      /// </summary>
      public object ReadData(string name, Type type) {
         List<XElement> e = mRoot == null ? new List<XElement>() : mRoot.Elements(name).ToList();
         return e.Count == 0 ? null : ReadValues(e, type);
      }

      /// <summary>
      /// Sets the defaults of each of the object's types, the most general first.
      /// </summary>
      private void ReadDefaults(ManagedObject mo) {
         List<Type> chain = new List<Type>();
         for (Type t = mo.GetType(); t != null; t = t.BaseType) {
            chain.Insert(0, t);
         }
         foreach (Type t in chain) {
            XElement defaults;
            if (mDefaults.TryGetValue(t, out defaults)) {
               ReadProps(mo, defaults);
            }
         }
      }

      private static Type TypeOf(XElement e) {
         Type type = Data.TypeOf(e.Name.LocalName);
         if (type == null || !typeof(ManagedObject).IsAssignableFrom(type)) {
            throw new FormatException("Not a managed object type: " + e.Name.LocalName);
         }
         return type;
      }

      private void ReadProps(ManagedObject mo, XElement e) {
         if (e.Attribute("name") != null) {
            Set(mo, "name", (string)e.Attribute("name"));
         }
         foreach (IGrouping<string, XElement> prop in e.Elements().Where(c => c.Attribute("id") == null)
               .GroupBy(c => c.Name.LocalName)) {
            Type type = Data.PropType(mo.GetType(), prop.Key);
            if (type == null) {
               Console.Error.WriteLine("stand-in: " + mo.GetType().FullName + " has no property " + prop.Key);
               continue;
            }
            Set(mo, prop.Key, ReadValues(prop.ToList(), type));
         }
      }

      /// <summary>
      /// The value of the elements: all of them as a typed array for an array type, else the
      /// first. Empty elements make an empty array; one that names its type is an object without fields.
      /// </summary>
      private object ReadValues(List<XElement> elements, Type type) {
         if (!typeof(ArrayObject).IsAssignableFrom(type)) {
            return ReadValue(elements[0], type);
         }
         ArrayObject array = (ArrayObject)Activator.CreateInstance(type);
         foreach (XElement e in elements.Where(e => e.HasElements || e.Value.Trim().Length > 0 || e.Attribute("type") != null)) {
            array.Append(ReadValue(e, array.ElementType));
         }
         return array;
      }

      /// <summary>
      /// A value as the wire writes it: a type attribute names the wire type where it is not the
      /// declared one; a managed object is its id; a data object has an element per field.
      /// </summary>
      public object ReadValue(XElement e, Type type) {
         string wireType = (string)e.Attribute("type");
         if (wireType != null) {
            type = Data.TypeOf(wireType) ?? sXsdTypes[wireType];
         }
         type = Nullable.GetUnderlyingType(type) ?? type;
         if (typeof(ManagedObject).IsAssignableFrom(type)) {
            ManagedObject mo = ById(e.Value.Trim());
            if (mo == null) {
               throw new FormatException("No object " + e.Value);
            }
            return mo;
         }
         if (typeof(DataObject).IsAssignableFrom(type) || typeof(MethodFault).IsAssignableFrom(type)) {
            object obj = Data.New(type);
            foreach (IGrouping<string, XElement> field in e.Elements().GroupBy(c => c.Name.LocalName)) {
               System.Reflection.PropertyInfo p = Data.Field(type, field.Key);
               if (p == null) {
                  Console.Error.WriteLine("stand-in: " + type.FullName + " has no field " + field.Key);
                  continue;
               }
               p.SetValue(obj, ReadValues(field.ToList(), p.PropertyType), null);
            }
            return obj;
         }
         return Data.FromText(e.Value.Trim(), type);
      }
   }
}
