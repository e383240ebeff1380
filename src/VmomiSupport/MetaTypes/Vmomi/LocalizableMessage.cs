// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Builds navigable property paths over a localizable message and over lists of them. The static
   /// PropertyPath property yields a root node bound to the mirrored client type with an empty path
   /// string. Each member getter returns a fresh node whose path is the current _Path, then
   /// _Resolver, then a lower-camel name such as "key". The getters change no state, so a chain
   /// like LocalizableMessage.PropertyPath.Arg can be rebuilt or reused freely.
   /// </summary>
   public class LocalizableMessage : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.LocalizableMessage);
      public LocalizableMessage(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         // Key and Message end in string-typed leaves. Arg instead returns a KeyAnyValueArray
         // container, so the path can be extended past it: from a node whose _Path is P, Arg
         // yields P + _Resolver + "arg".
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray Arg {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "arg"); }
      }
      public global::QuabeVia.PropertyPath Message {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "message", typeof(string)); }
      }
   }
   public class LocalizableMessageArray : global::VmomiSupport.PropertyContainer {
      public LocalizableMessageArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage this[global::Vmomi.LocalizableMessage key] {
         // Element selection skips _Resolver and appends QK(key.Key) straight onto _Path. A null
         // key argument throws NullReferenceException when Key is read, before QK is reached.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.LocalizableMessage(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
