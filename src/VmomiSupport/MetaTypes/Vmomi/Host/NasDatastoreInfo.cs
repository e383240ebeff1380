// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class NasDatastoreInfo : global::VmomiSupport.MetaTypes.Vmomi.Datastore.Info {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.NasDatastoreInfo);
      public NasDatastoreInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.NasDatastoreInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NasDatastoreInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.NasVolume Nas {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.NasVolume(this._Provider, this._Path + this._Resolver + "nas"); }
      }
   }
   public class NasDatastoreInfoArray : global::VmomiSupport.PropertyContainer {
      public NasDatastoreInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
