// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   public class OptionType : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.OptionType);
      public OptionType(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.OptionType PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionType(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath ValueIsReadonly {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "valueIsReadonly", typeof(bool?)); }
      }
   }
   public class OptionTypeArray : global::VmomiSupport.PropertyContainer {
      public OptionTypeArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
