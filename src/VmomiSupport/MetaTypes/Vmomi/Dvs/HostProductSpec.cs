// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Dvs {
   /// <summary>
   /// Gives typed paths to the two string leaves of the switch host product spec, productLineId and
   /// version, starting from an empty-path root built with the mirrored server type.
   /// </summary>
   public class HostProductSpec : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Dvs.HostProductSpec);
      public HostProductSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostProductSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Dvs.HostProductSpec(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ProductLineId {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "productLineId", typeof(string)); }
      }
      /// <summary>
      /// Same wire name and string tag as ProductSpec.Version; which server type the path belongs
      /// to depends only on the root it was started from.
      /// </summary>
      public global::QuabeVia.PropertyPath Version {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "version", typeof(string)); }
      }
   }
   /// <summary>
   /// Length is the only member, so no path can index into a single HostProductSpec entry.
   /// </summary>
   public class HostProductSpecArray : global::VmomiSupport.PropertyContainer {
      public HostProductSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
