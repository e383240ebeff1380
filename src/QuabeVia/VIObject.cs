using System;

namespace QuabeVia {
   /// <summary>
   /// Base of the objects of the API: managed objects and data objects.
   /// </summary>
   [Serializable]
   public class VIObject {
      /// <summary>
      /// A new empty instance of type, a data object or typed array type, through its
      /// parameterless constructor, public or not.
      /// </summary>
      public static object ConstructObject(Type type) {
         return Activator.CreateInstance(type, true);
      }
   }
}
