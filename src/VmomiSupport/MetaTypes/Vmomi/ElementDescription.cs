// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// ElementDescription mirrors Vmomi.ElementDescription as a chain of property paths. Each member
   /// returns a new object whose path is this object's path plus one more step, so nothing here
   /// stores or reads data.
   /// </summary>
   public class ElementDescription : global::VmomiSupport.MetaTypes.Vmomi.Description {
      private static System.Type MirroredType = typeof(global::Vmomi.ElementDescription);
      public ElementDescription(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ElementDescription PropertyPath {
         // The empty path makes this the root of a chain, so PropertyPath.Key builds "" +
         // _Resolver + "key" and is typed as string.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(MirroredType, ""); }
      }
      public global::QuabeVia.PropertyPath Key {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
      }
   }
   public class ElementDescriptionArray : global::VmomiSupport.PropertyContainer {
      public ElementDescriptionArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// The element path is QK of the element's Key appended directly to _Path, with no _Resolver
      /// in between, so elements are addressed by their Key value.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ElementDescription this[global::Vmomi.ElementDescription key] {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ElementDescription(this._Provider, this._Path + QK(key.Key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
