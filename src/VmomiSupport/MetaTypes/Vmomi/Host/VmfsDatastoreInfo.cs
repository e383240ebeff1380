// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class VmfsDatastoreInfo : global::VmomiSupport.MetaTypes.Vmomi.Datastore.Info {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.VmfsDatastoreInfo);
      public VmfsDatastoreInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsDatastoreInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsVolume Vmfs {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.VmfsVolume(this._Provider, this._Path + this._Resolver + "vmfs"); }
      }
   }
   public class VmfsDatastoreInfoArray : global::VmomiSupport.PropertyContainer {
      public VmfsDatastoreInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
