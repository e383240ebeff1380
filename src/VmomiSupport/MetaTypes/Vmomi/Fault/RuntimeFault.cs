using System;

namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   /// <summary>
   /// Path builder for the base runtime fault; it adds no properties to MethodFault.
   /// </summary>
   public class RuntimeFault : MethodFault {
      private static System.Type MirroredType = typeof(global::QuabeVia.RuntimeFault);

      public RuntimeFault(System.Type pt, string pp) : base(pt, pp) {
      }

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static new RuntimeFault PropertyPath {
         get { return new RuntimeFault(MirroredType, string.Empty); }
      }
   }
}
