using System;

namespace VmomiSupport.MetaTypes {
   /// <summary>
   /// Path to a string array property.
   /// </summary>
   public class StringArray : VmomiSupport.PropertyContainer {
      public StringArray(Type pt, string pp) : base(pt, pp) {
      }

      protected override Type GetMyType() {
         return typeof(QuabeVia.StringArray);
      }
   }
}
