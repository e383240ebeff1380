using System;

namespace VmomiSupport {
   /// <summary>
   /// Base of the meta types: a property path that leads to an object, from which the paths of
   /// its properties continue. GetMyType gives the type of that object.
   /// </summary>
   public class PropertyContainer : QuabeVia.PropertyPath {
      public PropertyContainer(Type pt, string pp) : base(pt, pp) {
      }

      /// <summary>
      /// The type of the object this path leads to; the meta types of arrays give none.
      /// </summary>
      protected virtual Type GetMyType() {
         return null;
      }

      internal override Type ValueType {
         get { return GetMyType(); }
      }

      /// <summary>
      /// The path segment that selects one element of an array by key: [5] for a number, ["x"]
      /// for text, and the object's id for a managed object.
      /// </summary>
      public static string QK(object key) {
         QuabeVia.ManagedObject mo = key as QuabeVia.ManagedObject;
         if (mo != null) {
            key = mo.MoRef == null ? null : mo.MoRef.Value;
         }
         if (key is int || key is long || key is short || key is sbyte) {
            return "[" + key + "]";
         }
         return "[\"" + Convert.ToString(key).Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"]";
      }
   }
}
