// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Mirrors the server's parameter metadata as property paths rather than values. Each member
   /// getter returns a fresh object whose path extends this instance's _Path, so nothing is cached
   /// or shared between calls.
   /// </summary>
   public class ParameterMetadata : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      /// <summary>
      /// Each mirror class holds its own private copy of this field. GetMyType hands it to the
      /// base, so the value must name the server type this class stands for.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ParameterMetadata);
      public ParameterMetadata(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Root of every chain: the provider argument is the mirrored type itself and the path is
      /// empty. So ParameterMetadata.PropertyPath.Optional builds "" + _Resolver + "optional".
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ParameterMetadata PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ParameterMetadata(MirroredType, ""); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription Id {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription(this._Provider, this._Path + this._Resolver + "id"); }
      }
      public global::QuabeVia.PropertyPath Type {
         // The third argument records the element type expected at the path. Here it is
         // System.Type, not a string holding a type name.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "type", typeof(System.Type)); }
      }
      public global::QuabeVia.PropertyPath Optional {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "optional", typeof(bool)); }
      }
   }
   public class ParameterMetadataArray : global::VmomiSupport.PropertyContainer {
      public ParameterMetadataArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Length is built without an element type argument, unlike the typed leaves of the element
      /// class.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
