// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Action {
   public class SendEmailAction : global::VmomiSupport.MetaTypes.Vmomi.Action.Action {
      private static System.Type MirroredType = typeof(global::Vmomi.Action.SendEmailAction);
      public SendEmailAction(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Action.SendEmailAction PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Action.SendEmailAction(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ToList {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "toList", typeof(string)); }
      }
   }
   public class SendEmailActionArray : global::VmomiSupport.PropertyContainer {
      public SendEmailActionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
