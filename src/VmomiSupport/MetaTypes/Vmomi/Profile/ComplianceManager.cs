// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Profile {
   /// <summary>
   /// Each instance holds a provider type and a path string; the members shown here only build new
   /// path objects or hold method names resolved for the mirrored type.
   /// </summary>
   public class ComplianceManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.Profile.ComplianceManager);
      /// <summary>
      /// These fields start as null, and the static constructor below replaces all three. Accessing
      /// any static member runs that constructor first, so callers never see the null.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CheckCompliance = null;
      public static readonly global::QuabeVia.MethodName QueryComplianceStatus = null;
      public static readonly global::QuabeVia.MethodName QueryExpressionMetadata = null;
      public ComplianceManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager PropertyPath {
         // This is the root entry point. Every read builds a new instance with MirroredType as the
         // provider and an empty path, so chained members start from the empty string.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager(MirroredType, ""); }
      }
      static ComplianceManager() {
         // Static field initializers run before this body, so MirroredType is already set when the
         // provider is built. Each indexer lookup passes the same name twice.
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CheckCompliance = mnp["CheckCompliance", "CheckCompliance"];
         QueryComplianceStatus = mnp["QueryComplianceStatus", "QueryComplianceStatus"];
         QueryExpressionMetadata = mnp["QueryExpressionMetadata", "QueryExpressionMetadata"];
      }
   }
   public class ComplianceManagerArray : global::VmomiSupport.PropertyContainer {
      public ComplianceManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager this[global::Vmomi.Profile.ComplianceManager key] {
         // The QK(key) text joins the path directly, with no _Resolver before it, unlike the named
         // members. The result is a ComplianceManager wrapper, so its method names and members can
         // follow.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Profile.ComplianceManager(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         // This builds _Path + _Resolver + "length" as an untyped leaf path.
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
