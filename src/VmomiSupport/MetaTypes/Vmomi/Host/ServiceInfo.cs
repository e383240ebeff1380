// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   public class ServiceInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ServiceInfo);
      public ServiceInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceInfo(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceArray Service {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ServiceArray(this._Provider, this._Path + this._Resolver + "service"); }
      }
   }
   public class ServiceInfoArray : global::VmomiSupport.PropertyContainer {
      public ServiceInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
