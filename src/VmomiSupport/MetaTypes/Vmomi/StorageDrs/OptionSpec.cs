// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.StorageDrs {
   public class OptionSpec : global::VmomiSupport.MetaTypes.Vmomi.Option.ArrayUpdateSpec {
      private static System.Type MirroredType = typeof(global::Vmomi.StorageDrs.OptionSpec);
      public OptionSpec(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.OptionSpec PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.StorageDrs.OptionSpec(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValue Option {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValue(this._Provider, this._Path + this._Resolver + "option"); }
      }
   }
   public class OptionSpecArray : global::VmomiSupport.PropertyContainer {
      public OptionSpecArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
