// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   /// <summary>
   /// Adds int-valued option paths on top of OptionType. Min, Max and DefaultValue each append
   /// _Resolver and a lower-camel name and end in int leaves. IntOptionArray exposes only Length.
   /// </summary>
   public class IntOption : global::VmomiSupport.MetaTypes.Vmomi.Option.OptionType {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.IntOption);
      public IntOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.IntOption(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Min {
         // LongOption uses the same three names typed long, so the leaf type, not the name, tells
         // the two apart. From path P, Min yields P + _Resolver + "min".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "min", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath Max {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "max", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath DefaultValue {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultValue", typeof(int)); }
      }
   }
   public class IntOptionArray : global::VmomiSupport.PropertyContainer {
      public IntOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
