using System;

namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Path builder for the base data object; it adds no properties.
   /// </summary>
   public class DynamicData : VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.DynamicData);

      public DynamicData(System.Type pt, string pp) : base(pt, pp) {
      }

      protected override System.Type GetMyType() {
         return MirroredType;
      }

      public static DynamicData PropertyPath {
         get { return new DynamicData(MirroredType, string.Empty); }
      }
   }
}
