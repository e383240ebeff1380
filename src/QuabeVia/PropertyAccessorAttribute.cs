using System;

namespace QuabeVia {
   /// <summary>
   /// Marks a managed object method that reads a property, and names the property, such as
   /// "runtime" for GetRuntime.
   /// </summary>
   [AttributeUsage(AttributeTargets.Method)]
   public class PropertyAccessorAttribute : Attribute {
      private readonly string mName;

      public PropertyAccessorAttribute(string name) {
         mName = name;
      }

      public string Name {
         get { return mName; }
      }
   }
}
