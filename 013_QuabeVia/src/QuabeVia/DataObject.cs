using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVia {
   /// <summary>
   /// Base of the data objects of the bindings; they are built through New so that field
   /// defaults apply, and filled field by field through the reflector maps.
   /// </summary>
   [Serializable]
   public class DataObject : VIObject, IDataObject {
      private static readonly Dictionary<Type, PropertyInfo[]> sArrayFields = new Dictionary<Type, PropertyInfo[]>();

      /// <summary>
      /// A new instance of type, which must be a data object type that can be created. Its array
      /// fields hold empty arrays, for the caller to append to; an object built with new, as the
      /// reflector maps build those read from a reply, keeps them null.
      /// </summary>
      public static DataObject New(Type type) {
         if (type == null || type.IsAbstract || !typeof(DataObject).IsAssignableFrom(type)) {
            throw new ArgumentException("Not a data object type: " + type, "type");
         }
         DataObject obj = (DataObject)Activator.CreateInstance(type, true);
         foreach (PropertyInfo p in ArrayFieldsOf(type)) {
            p.SetValue(obj, Activator.CreateInstance(p.PropertyType, true), null);
         }
         return obj;
      }

      /// <summary>
      /// A copy of the object whose data objects and arrays are copies too; the managed objects
      /// it names are the same.
      /// </summary>
      public object ValueClone() {
         return ValueOps.Clone(this);
      }

      /// <summary>
      /// Whether other is of the same type with equivalent fields: data objects and arrays
      /// compared by their contents, a null array taken as an empty one, the rest with Equals.
      /// </summary>
      public bool IsEquivalent(DataObject other) {
         return ValueOps.AreEquivalent(this, other);
      }

      internal object ShallowCopy() {
         return MemberwiseClone();
      }

      /// <summary>
      /// The fields (FilteredAs properties) of type that hold a typed array and can be set.
      /// </summary>
      private static PropertyInfo[] ArrayFieldsOf(Type type) {
         lock (sArrayFields) {
            PropertyInfo[] fields;
            if (!sArrayFields.TryGetValue(type, out fields)) {
               List<PropertyInfo> list = new List<PropertyInfo>();
               foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                  if (p.CanWrite && p.GetIndexParameters().Length == 0
                        && typeof(ArrayObject).IsAssignableFrom(p.PropertyType) && !p.PropertyType.IsAbstract
                        && p.IsDefined(typeof(FilteredAsAttribute), true)) {
                     list.Add(p);
                  }
               }
               fields = list.ToArray();
               sArrayFields[type] = fields;
            }
            return fields;
         }
      }
   }
}
