// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Sps.Profile {
   /// <summary>
   /// Supplies path building and seven operation names for the server ComplianceManager; like the
   /// other manager types here, it has no member paths, only names and an array wrapper.
   /// </summary>
   public class ComplianceManager : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Sps.Profile.ComplianceManager);
      /// <summary>
      /// Each of the seven fields is null from its initializer until the static constructor assigns
      /// it; C# guarantees that happens before code outside the class can read any of them.
      /// </summary>
      public static readonly global::QuabeVia.MethodName CheckStorageProfileCompliance = null;
      public static readonly global::QuabeVia.MethodName CheckComplianceForVmDisk = null;
      public static readonly global::QuabeVia.MethodName QueryComplianceStatusForVmDisk = null;
      public static readonly global::QuabeVia.MethodName CheckRollupCompliance = null;
      public static readonly global::QuabeVia.MethodName QueryRollupComplianceStatus = null;
      public static readonly global::QuabeVia.MethodName QueryMatchingDatastore = null;
      public static readonly global::QuabeVia.MethodName QueryMatchingStoragePod = null;
      public ComplianceManager(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager(MirroredType, ""); }
      }
      /// <summary>
      /// One MethodNameProvider built for MirroredType serves all seven lookups, each with the
      /// operation name given as both index arguments; adding an operation takes a new readonly
      /// field here plus a line in this constructor.
      /// </summary>
      static ComplianceManager() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         CheckStorageProfileCompliance = mnp["CheckStorageProfileCompliance", "CheckStorageProfileCompliance"];
         CheckComplianceForVmDisk = mnp["CheckComplianceForVmDisk", "CheckComplianceForVmDisk"];
         QueryComplianceStatusForVmDisk = mnp["QueryComplianceStatusForVmDisk", "QueryComplianceStatusForVmDisk"];
         CheckRollupCompliance = mnp["CheckRollupCompliance", "CheckRollupCompliance"];
         QueryRollupComplianceStatus = mnp["QueryRollupComplianceStatus", "QueryRollupComplianceStatus"];
         QueryMatchingDatastore = mnp["QueryMatchingDatastore", "QueryMatchingDatastore"];
         QueryMatchingStoragePod = mnp["QueryMatchingStoragePod", "QueryMatchingStoragePod"];
      }
   }
   public class ComplianceManagerArray : global::VmomiSupport.PropertyContainer {
      public ComplianceManagerArray(System.Type pt, string pp) : base(pt, pp) {
      }
      /// <summary>
      /// Builds a new ComplianceManager container for the given element on each read, sharing this
      /// array's provider type and extending its path with QK(key).
      /// </summary>
      public global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager this[global::Sps.Profile.ComplianceManager key] {
         get { return new global::VmomiSupport.MetaTypes.Sps.Profile.ComplianceManager(this._Provider, this._Path + QK(key)); }
      }
      /// <summary>
      /// Untyped, like every array Length here.
      /// </summary>
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
