using System;

namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   /// <summary>
   /// Path builder for the base fault; it adds no properties.
   /// </summary>
   public class MethodFault : VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::QuabeVia.MethodFault);

      public MethodFault(System.Type pt, string pp) : base(pt, pp) {
      }

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static MethodFault PropertyPath {
         get { return new MethodFault(MirroredType, string.Empty); }
      }
   }
}
