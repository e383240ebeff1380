// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sms.Fault {
   public class IncorrectUsernamePassword : global::VmomiSupport.MetaTypes.Sms.Fault.ProviderRegistrationFault {
      private static System.Type MirroredType = typeof(global::Sms.Fault.IncorrectUsernamePassword);
      public IncorrectUsernamePassword(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sms.Fault.IncorrectUsernamePassword PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sms.Fault.IncorrectUsernamePassword(MirroredType, ""); }
      }
   }
   public class IncorrectUsernamePasswordArray : global::VmomiSupport.PropertyContainer {
      public IncorrectUsernamePasswordArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
