// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Fault {
   public class HostCommunication : global::VmomiSupport.MetaTypes.Vmomi.Fault.RuntimeFault {
      private static System.Type MirroredType = typeof(global::Vmomi.Fault.HostCommunication);
      public HostCommunication(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Fault.HostCommunication PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Fault.HostCommunication(MirroredType, ""); }
      }
   }
   public class HostCommunicationArray : global::VmomiSupport.PropertyContainer {
      public HostCommunicationArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
