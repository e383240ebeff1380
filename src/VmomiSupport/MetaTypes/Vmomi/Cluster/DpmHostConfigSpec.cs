// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Builds paths for DpmHostConfigSpec on top of ArrayUpdateSpec. Its only added member leads
   /// into the DpmHostConfigInfo builder.
   /// </summary>
   public class DpmHostConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.Option.ArrayUpdateSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DpmHostConfigSpec);
      public DpmHostConfigSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Reports this class's own MirroredType so that base code resolves DpmHostConfigSpec and not
      /// ArrayUpdateSpec.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigSpec(MirroredType, ""); }
      }
      /// <summary>
      /// Appends _Resolver and "info" to _Path. For example, the root from PropertyPath yields
      /// _Resolver + "info" under a DpmHostConfigInfo builder.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigInfo Info {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DpmHostConfigInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   public class DpmHostConfigSpecArray : global::VmomiSupport.PropertyContainer {
      public DpmHostConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Gives the count of the array path as an untyped PropertyPath.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
