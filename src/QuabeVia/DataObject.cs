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
      private static readonly Dictionary<Type, PropertyInfo[]> sCreatedFields = new Dictionary<Type, PropertyInfo[]>();

      /// <summary>
      /// A new instance of type, which must be a data object type that can be created. Its array
      /// fields hold empty arrays, for the caller to append to, and its required data object
      /// fields new instances, for the caller to fill; an object built with new, as the
      /// reflector maps build those read from a reply, keeps them null.
      /// </summary>
      public static DataObject New(Type type) {
         if (type == null || type.IsAbstract || !typeof(DataObject).IsAssignableFrom(type)) {
            throw new ArgumentException("Not a data object type: " + type, "type");
         }
         DataObject obj = (DataObject)Activator.CreateInstance(type, true);
         foreach (PropertyInfo p in CreatedFieldsOf(type)) {
            p.SetValue(obj, typeof(ArrayObject).IsAssignableFrom(p.PropertyType)
               ? Activator.CreateInstance(p.PropertyType, true) : New(p.PropertyType), null);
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
      /// The fields (FilteredAs properties) of type that can be set and hold a typed array or a
      /// required data object.
      /// </summary>
      private static PropertyInfo[] CreatedFieldsOf(Type type) {
         lock (sCreatedFields) {
            PropertyInfo[] fields;
            if (!sCreatedFields.TryGetValue(type, out fields)) {
               List<PropertyInfo> list = new List<PropertyInfo>();
               foreach (PropertyInfo p in type.GetProperties(BindingFlags.Public | BindingFlags.Instance)) {
                  if (p.CanWrite && p.GetIndexParameters().Length == 0
                        && (typeof(ArrayObject).IsAssignableFrom(p.PropertyType)
                           || typeof(DataObject).IsAssignableFrom(p.PropertyType) && !p.IsDefined(typeof(OptionalAttribute), true))
                        && !p.PropertyType.IsAbstract
                        && p.IsDefined(typeof(FilteredAsAttribute), true)) {
                     list.Add(p);
                  }
               }
               fields = list.ToArray();
               sCreatedFields[type] = fields;
            }
            return fields;
         }
      }
   }
}
