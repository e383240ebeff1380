using System;

namespace QuabeVia {
   /// <summary>
   /// Gives the wire name of a data object property, such as "vmPowerState" for VmPowerState. The
   /// serializer reads a field's declared type from the property that carries its wire name.
   /// </summary>
   [AttributeUsage(AttributeTargets.Property)]
   public class FilteredAsAttribute : Attribute {
      private readonly string mName;

      public FilteredAsAttribute(string name) {
         mName = name;
      }

      public string Name {
         get { return mName; }
      }
   }
}
