// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Mirrors Vmomi.Profile.ComplianceProfile, and GetMyType reports that mirrored server type to
   /// the base class for every path built from this object.
   /// </summary>
   public class ComplianceProfile : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ComplianceProfile);
      public ComplianceProfile(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceProfile PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceProfile(MirroredType, ""); }
      }
      /// <summary>
      /// Returns a container rather than one Expression, so callers get Length but no per-element
      /// accessor; the path is this path, then _Resolver, then "expression".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ExpressionArray Expression {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ExpressionArray(this._Provider, this._Path + this._Resolver + "expression"); }
      }
   }
   /// <summary>
   /// Has no GetMyType override, so nothing here reports a mirrored type for the container; only
   /// its Length path is exposed.
   /// </summary>
   public class ComplianceProfileArray : global::VmomiSupport.PropertyContainer {
      public ComplianceProfileArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
