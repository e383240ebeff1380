using System;
using System.Collections.Generic;
using System.Reflection;

namespace QuabeVia {
   /// <summary>
   /// Copies and compares the values of the bindings. Data objects and arrays are values: a copy
   /// holds copies of them, and two are equivalent when their fields (their elements) are; a field
   /// kept out of serialization (a client's own tag) is no part of the value. Managed
   /// objects, faults and plain values (strings, numbers, enums, types, paths) are kept as they
   /// are and compared with Equals. A null array and an empty one are equivalent, as both are
   /// the same on the wire.
   /// </summary>
   internal static class ValueOps {
      private static readonly Dictionary<Type, FieldInfo[]> sFields = new Dictionary<Type, FieldInfo[]>();

      public static object Clone(object value) {
         ArrayObject array = value as ArrayObject;
         if (array != null) {
            ArrayObject copy = (ArrayObject)Activator.CreateInstance(array.GetType(), true);
            foreach (object element in array) {
               copy.Append(Clone(element));
            }
            return copy;
         }
         DataObject data = value as DataObject;
         if (data != null) {
            object copy = data.ShallowCopy();
            foreach (FieldInfo f in FieldsOf(copy.GetType())) {
               object v = f.GetValue(copy);
               if (v is DataObject || v is ArrayObject) {
                  f.SetValue(copy, Clone(v));
               }
            }
            return copy;
         }
         return value;
      }

      public static bool AreEquivalent(object a, object b) {
         if (ReferenceEquals(a, b)) {
            return true;
         }
         if (a is ArrayObject || b is ArrayObject) {
            ArrayObject x = a as ArrayObject;
            ArrayObject y = b as ArrayObject;
            if (x == null && a != null || y == null && b != null) {
               return false;
            }
            int count = x == null ? 0 : x.Count;
            if (count != (y == null ? 0 : y.Count)) {
               return false;
            }
            for (int i = 0; i < count; i++) {
               if (!AreEquivalent(x.GetElement(i), y.GetElement(i))) {
                  return false;
               }
            }
            return true;
         }
         if (a is DataObject && b is DataObject) {
            if (a.GetType() != b.GetType()) {
               return false;
            }
            foreach (FieldInfo f in FieldsOf(a.GetType())) {
               if (!f.IsNotSerialized && !AreEquivalent(f.GetValue(a), f.GetValue(b))) {
                  return false;
               }
            }
            return true;
         }
         return Equals(a, b);
      }

      /// <summary>
      /// The instance fields of type and of the types it derives from.
      /// </summary>
      private static FieldInfo[] FieldsOf(Type type) {
         lock (sFields) {
            FieldInfo[] fields;
            if (!sFields.TryGetValue(type, out fields)) {
               List<FieldInfo> all = new List<FieldInfo>();
               for (Type t = type; t != null && t != typeof(object); t = t.BaseType) {
                  all.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic
                     | BindingFlags.DeclaredOnly));
               }
               fields = all.ToArray();
               sFields[type] = fields;
            }
            return fields;
         }
      }
   }
}
