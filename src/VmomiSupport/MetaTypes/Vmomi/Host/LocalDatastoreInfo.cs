// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class LocalDatastoreInfo : global::VmomiSupport.MetaTypes.Vmomi.Datastore.Info {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.LocalDatastoreInfo);
      public LocalDatastoreInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.LocalDatastoreInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.LocalDatastoreInfo(MirroredType, ""); }
      }
   }
   public class LocalDatastoreInfoArray : global::VmomiSupport.PropertyContainer {
      public LocalDatastoreInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
