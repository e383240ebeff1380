// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   /// <summary>
   /// Adds bool-valued option paths on top of whatever OptionType already offers; BoolOption
   /// inherits from it. GetMyType and the static root are replaced so both report
   /// Vmomi.Option.BoolOption. BoolOptionArray provides only Length.
   /// </summary>
   public class BoolOption : global::VmomiSupport.MetaTypes.Vmomi.Option.OptionType {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.BoolOption);
      public BoolOption(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.BoolOption(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Supported {
         // Supported and DefaultValue are plain bool leaves. From path P they yield P + _Resolver
         // + "supported" and P + _Resolver + "defaultValue".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "supported", typeof(bool)); }
      }
      public global::QuabeVia.PropertyPath DefaultValue {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "defaultValue", typeof(bool)); }
      }
   }
   public class BoolOptionArray : global::VmomiSupport.PropertyContainer {
      /// <summary>
      /// Like the other option arrays, this has no element indexer.
      /// </summary>
      public BoolOptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
