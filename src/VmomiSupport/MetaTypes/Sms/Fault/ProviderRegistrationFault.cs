// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sms.Fault {
   public class ProviderRegistrationFault : global::VmomiSupport.MetaTypes.Vmomi.Fault.MethodFault {
      private static System.Type MirroredType = typeof(global::Sms.Fault.ProviderRegistrationFault);
      public ProviderRegistrationFault(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sms.Fault.ProviderRegistrationFault PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sms.Fault.ProviderRegistrationFault(MirroredType, ""); }
      }
   }
   public class ProviderRegistrationFaultArray : global::VmomiSupport.PropertyContainer {
      public ProviderRegistrationFaultArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
