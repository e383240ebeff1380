// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Option {
   /// <summary>
   /// Builds paths over a key/value option and over lists of them. The static root and each getter
   /// extend _Path with _Resolver and a name. Key is a string leaf and Value an object leaf.
   /// OptionValueArray selects one value by its Key and also offers Length.
   /// </summary>
   public class OptionValue : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Option.OptionValue);
      public OptionValue(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValue PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValue(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Value {
         // Typed as object, so the leaf has no fixed value type.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(object)); }
      }
   }
   public class OptionValueArray : global::VmomiSupport.PropertyContainer {
      public OptionValueArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValue this[global::Vmomi.Option.OptionValue key] {
         // Appends QK(key.Key) to _Path without _Resolver. Two client values with equal Key
         // therefore produce the same path, and a null key throws NullReferenceException.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Option.OptionValue(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
