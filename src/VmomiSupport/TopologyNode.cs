using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// One entity of the inventory tree: the entity, the property values the property collector
   /// last sent for it (by property path), and its place in the tree, which follows the entities'
   /// parent property.
   /// </summary>
   public class TopologyNode {
      private readonly ManagedEntity mEntity;
      private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();
      internal InventoryTreeNode mParentNode;
      internal readonly List<InventoryTreeNode> mChildren = new List<InventoryTreeNode>();

      internal TopologyNode(ManagedEntity entity) {
         mEntity = entity;
      }

      public ManagedEntity Entity {
         get { return mEntity; }
      }

      public string Name {
         get { return Value<string>("name"); }
      }

      /// <summary>
      /// The entity's parent, as its parent property gives it.
      /// </summary>
      public ManagedEntity Parent {
         get { return Value<ManagedEntity>("parent"); }
      }

      /// <summary>
      /// The nodes whose entities name this one as parent, as they stand now.
      /// </summary>
      public TopologyNode[] Children {
         get {
            lock (mChildren) {
               return mChildren.ToArray();
            }
         }
      }

      /// <summary>
      /// Stores the value of a property path; a null value forgets it.
      /// </summary>
      internal void SetValue(string path, object value) {
         lock (mValues) {
            // A whole property replaces the values of its parts.
            List<string> parts = new List<string>();
            foreach (string key in mValues.Keys) {
               if (key.StartsWith(path + ".")) {
                  parts.Add(key);
               }
            }
            foreach (string key in parts) {
               mValues.Remove(key);
            }
            if (value == null) {
               mValues.Remove(path);
            } else {
               mValues[path] = value;
            }
         }
      }

      /// <summary>
      /// The value at the path: the value stored for it, or read from the value stored for the
      /// property that contains it; default(T) when there is none.
      /// </summary>
      protected internal T Value<T>(string path) {
         object value = null;
         lock (mValues) {
            if (!mValues.TryGetValue(path, out value)) {
               value = null;
               foreach (KeyValuePair<string, object> e in mValues) {
                  if (path.StartsWith(e.Key + ".")) {
                     value = PropertyCollectorOps.ValueAt(e.Value, path.Substring(e.Key.Length + 1));
                     break;
                  }
               }
            }
         }
         // Arrays in properties of any type arrive untyped (ArrayOfManagedObjectReference): they are
         // copied into the typed array asked for.
         ArrayObject array = value as ArrayObject;
         if (array != null && !(value is T) && typeof(ArrayObject).IsAssignableFrom(typeof(T))) {
            ArrayObject typed = (ArrayObject)Activator.CreateInstance(typeof(T));
            foreach (object element in array) {
               typed.Append(element);
            }
            value = typed;
         }
         return value is T ? (T)value : default(T);
      }

      public override string ToString() {
         return Name ?? mEntity.ToString();
      }
   }
}
