// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Both properties are typed leaves, DevicePath as string and IsHeadExtent as bool, so paths
   /// through this type end here.
   /// </summary>
   public class UnresolvedVmfsExtent : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.UnresolvedVmfsExtent);
      public UnresolvedVmfsExtent(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsExtent PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.UnresolvedVmfsExtent(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath DevicePath {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "devicePath", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath IsHeadExtent {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "isHeadExtent", typeof(bool)); }
      }
   }
   /// <summary>
   /// UnresolvedVmfsVolume.Extent returns this container, which offers only Length; single extents
   /// can't be indexed through it.
   /// </summary>
   public class UnresolvedVmfsExtentArray : global::VmomiSupport.PropertyContainer {
      public UnresolvedVmfsExtentArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
