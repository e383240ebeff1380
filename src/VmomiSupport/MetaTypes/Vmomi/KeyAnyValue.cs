// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Each getter builds a fresh wrapper or PropertyPath whose path is this one's _Path, then
   /// _Resolver, then the server field name, so nothing is cached or shared between calls.
   /// </summary>
   public class KeyAnyValue : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.KeyAnyValue);
      public KeyAnyValue(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValue PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValue(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::QuabeVia.PropertyPath Value {
         // The value path is typed object, unlike KeyValue's string value, so code reading it must
         // not assume a string.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "value", typeof(object)); }
      }
   }
   public class KeyAnyValueArray : global::VmomiSupport.PropertyContainer {
      public KeyAnyValueArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Unlike the field getters, the indexer appends the result of QK for the element's Key
      /// straight onto _Path with no _Resolver; a null key throws when its Key is read.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValue this[global::Vmomi.KeyAnyValue key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValue(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
