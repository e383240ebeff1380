using System;

namespace QuabeVia {
   /// <summary>
   /// Base of the data objects of the bindings; they are built through New so that field
   /// defaults apply, and filled field by field through the reflector maps.
   /// </summary>
   [Serializable]
   public class DataObject : VIObject, IDataObject {
      /// <summary>
      /// A new instance of type, which must be a data object type that can be created.
      /// </summary>
      public static DataObject New(Type type) {
         if (type == null || type.IsAbstract || !typeof(DataObject).IsAssignableFrom(type)) {
            throw new ArgumentException("Not a data object type: " + type, "type");
         }
         return (DataObject)Activator.CreateInstance(type, true);
      }
   }
}
