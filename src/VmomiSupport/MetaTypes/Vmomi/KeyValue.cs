// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Uses the same path scheme as KeyAnyValue, but Value is typed string. PropertyPath gives a
   /// root with MirroredType as provider and an empty path, so PropertyPath.Key ends up as the
   /// empty path, then _Resolver, then "key".
   /// </summary>
   public class KeyValue : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.KeyValue);
      public KeyValue(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.KeyValue PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValue(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Value {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(string)); }
      }
   }
   public class KeyValueArray : global::VmomiSupport.PropertyContainer {
      public KeyValueArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path depends only on the pair's Key and not on its Value, so pairs that differ
      /// only in Value yield the same path.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.KeyValue this[global::Vmomi.KeyValue key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyValue(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // Length is built with the two-argument PropertyPath constructor, so no value type is
         // attached, unlike the field paths above.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
