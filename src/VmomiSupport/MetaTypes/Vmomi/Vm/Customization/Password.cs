// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Vm.Customization {
   /// <summary>
   /// Mirror of Customization.Password. Its two leaves are the only members it adds to what the
   /// DynamicData mirror supplies.
   /// </summary>
   public class Password : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Vm.Customization.Password);
      public Password(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Empty-path root; Password.PropertyPath.Value becomes "" + _Resolver + "value".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Password PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.Customization.Password(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath PlainText {
         // Typed as plain bool, not bool?, while Value is typed as string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "plainText", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath Value {
         // Builds only the path to the value; no password content passes through this class.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string)); }
      }
   }
   /// <summary>
   /// Length is the only member; its PropertyPath call omits the value type argument.
   /// </summary>
   public class PasswordArray : global::VmomiSupport.PropertyContainer {
      public PasswordArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
