// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Base class of UserInputRequiredParameterMetadata. Its Id and Parameter getters are inherited
   /// there and build the same segments from that instance's _Path.
   /// </summary>
   public class PolicyOptionMetadata : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.PolicyOptionMetadata);
      public PolicyOptionMetadata(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOptionMetadata PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.PolicyOptionMetadata(MirroredType, ""); }
      }
      /// <summary>
      /// A structured description mirror, matching PolicyMetadata.Id and ParameterMetadata.Id.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription Id {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ExtendedElementDescription(this._Provider, this._Path + this._Resolver + "id"); }
      }
      /// <summary>
      /// Shares the segment name "parameter" with PolicyOption.Parameter but returns
      /// ParameterMetadataArray. The members reachable below it therefore differ.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ParameterMetadataArray Parameter {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ParameterMetadataArray(this._Provider, this._Path + this._Resolver + "parameter"); }
      }
   }
   /// <summary>
   /// Length-only wrapper. PolicyMetadata.PossibleOption returns this type.
   /// </summary>
   public class PolicyOptionMetadataArray : global::VmomiSupport.PropertyContainer {
      public PolicyOptionMetadataArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
