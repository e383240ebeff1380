// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Adds an Info member to the ArrayUpdateSpec path builder. That member is typed as
   /// DrsVmConfigInfo so that chained members come from that type.
   /// </summary>
   public class DrsVmConfigSpec : global::VmomiSupport.MetaTypes.Vmomi.Option.ArrayUpdateSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DrsVmConfigSpec);
      public DrsVmConfigSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Returns DrsVmConfigSpec's own private MirroredType. Without this override, base code would
      /// see the type stored in ArrayUpdateSpec.
      /// </summary>
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigSpec(MirroredType, ""); }
      }
      /// <summary>
      /// Returns a new DrsVmConfigInfo builder at _Path + _Resolver + "info". This instance is left
      /// as it was.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigInfo Info {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsVmConfigInfo(this._Provider, this._Path + this._Resolver + "info"); }
      }
   }
   public class DrsVmConfigSpecArray : global::VmomiSupport.PropertyContainer {
      public DrsVmConfigSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Length adds "length" after _Resolver and gives no value type.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
