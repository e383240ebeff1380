// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   public class StringOption : global::VmomiSupport.MetaTypes.Vmomi.Option.OptionType {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.StringOption);
      public StringOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.StringOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.StringOption(MirroredType, ""); }
      }
   }
   public class StringOptionArray : global::VmomiSupport.PropertyContainer {
      public StringOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
