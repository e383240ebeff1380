// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Extends the element-description path node with a catalog key prefix leaf and an argument
   /// collection. It inherits its remaining members from ElementDescription and replaces only
   /// GetMyType, so the base sees the extended mirrored type. The array class reaches elements by
   /// key through QK or exposes their count.
   /// </summary>
   public class ExtendedElementDescription : global::VmomiSupport.MetaTypes.Vmomi.ElementDescription {
      private static System.Type MirroredType = typeof(global::Vmomi.ExtendedElementDescription);
      public ExtendedElementDescription(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath MessageCatalogKeyPrefix {
         // Leaf typed as string; the member name is appended after _Resolver like every named
         // member here.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "messageCatalogKeyPrefix", typeof(string)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray MessageArg {
         // Returns a KeyAnyValueArray container instead of a leaf, so the arguments can be
         // navigated further with whatever that type exposes.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.KeyAnyValueArray(this._Provider, this._Path + this._Resolver + "messageArg"); }
      }
   }
   public class ExtendedElementDescriptionArray : global::VmomiSupport.PropertyContainer {
      public ExtendedElementDescriptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription this[global::Vmomi.ExtendedElementDescription key] {
         // Uses the key's Key property as input to QK; the argument type is the mirrored server
         // type, not this path type.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
