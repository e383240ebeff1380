// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Extends PolicyOptionMetadata. The inherited Id and Parameter getters build their segments
   /// from this instance's _Path and _Provider, exactly as in the base.
   /// </summary>
   public class UserInputRequiredParameterMetadata : global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOptionMetadata {
      /// <summary>
      /// Hides the base class's private field. The override below returns this value rather than
      /// the PolicyOptionMetadata type.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.UserInputRequiredParameterMetadata);
      public UserInputRequiredParameterMetadata(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Distinct from PolicyOptionMetadata.PropertyPath. Only this root gives a chain that can
      /// reach UserInputParameter.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.UserInputRequiredParameterMetadata PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.UserInputRequiredParameterMetadata(MirroredType, ""); }
      }
      /// <summary>
      /// Returns the same mirror type as the inherited Parameter. The two paths differ only in
      /// their segment names, "userInputParameter" against "parameter".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ParameterMetadataArray UserInputParameter {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ParameterMetadataArray(this._Provider, this._Path + this._Resolver + "userInputParameter"); }
      }
   }
   /// <summary>
   /// Length-only wrapper, with no indexer and no mirrored type.
   /// </summary>
   public class UserInputRequiredParameterMetadataArray : global::VmomiSupport.PropertyContainer {
      public UserInputRequiredParameterMetadataArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
