// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   /// <summary>
   /// Adds long-valued option paths on top of OptionType, mirroring IntOption member for member but
   /// with long leaves. GetMyType and the static root report Vmomi.Option.LongOption.
   /// LongOptionArray exposes only Length.
   /// </summary>
   public class LongOption : global::VmomiSupport.MetaTypes.Vmomi.Option.OptionType {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.LongOption);
      public LongOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.LongOption(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Min {
         // Min, Max and DefaultValue are non-nullable long leaves. From path P, Max yields P +
         // _Resolver + "max".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "min", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath Max {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "max", typeof(long)); }
      }
      public global::QuabeVia.PropertyPath DefaultValue {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultValue", typeof(long)); }
      }
   }
   public class LongOptionArray : global::VmomiSupport.PropertyContainer {
      public LongOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
