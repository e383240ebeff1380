// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Extends the ComputeResource paths with cluster configuration, recommendations, DRS faults and
   /// action history, and adds handles for the cluster operations. Instance members such as Host,
   /// Datastore and Summary_ are inherited. The ReconfigureEx handle is static, so it is read
   /// through ComputeResource.
   /// </summary>
   public class ClusterComputeResource : global::VmomiSupport.MetaTypes.Vmomi.ComputeResource {
      private static System.Type MirroredType = typeof(global::Vmomi.ClusterComputeResource);
      /// <summary>
      /// Each handle starts as null and is assigned once in the static constructor below.
      /// </summary>
      public static readonly global::QuabeVia.MethodName AddHost = null;
      public static readonly global::QuabeVia.MethodName AddHostWithAdminDisabled = null;
      public static readonly global::QuabeVia.MethodName MoveHostInto = null;
      public static readonly global::QuabeVia.MethodName MoveInto = null;
      public static readonly global::QuabeVia.MethodName ApplyRecommendation = null;
      public static readonly global::QuabeVia.MethodName RefreshRecommendation = null;
      public static readonly global::QuabeVia.MethodName RetrieveDasAdvancedRuntimeInfo = null;
      /// <summary>
      /// This field holds a method handle. It is unrelated to the Cluster.TransitionalEVCManager
      /// meta type, which lives in another namespace.
      /// </summary>
      public static readonly global::QuabeVia.MethodName TransitionalEVCManager = null;
      public ClusterComputeResource(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource(MirroredType, ""); }
      }
      /// <summary>
      /// MirroredType is initialized before this body runs. Every entry passes the same name twice,
      /// as in the other static constructors.
      /// </summary>
      static ClusterComputeResource() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         AddHost = mnp["AddHost", "AddHost"];
         AddHostWithAdminDisabled = mnp["AddHostWithAdminDisabled", "AddHostWithAdminDisabled"];
         MoveHostInto = mnp["MoveHostInto", "MoveHostInto"];
         MoveInto = mnp["MoveInto", "MoveInto"];
         ApplyRecommendation = mnp["ApplyRecommendation", "ApplyRecommendation"];
         RefreshRecommendation = mnp["RefreshRecommendation", "RefreshRecommendation"];
         RetrieveDasAdvancedRuntimeInfo = mnp["RetrieveDasAdvancedRuntimeInfo", "RetrieveDasAdvancedRuntimeInfo"];
         TransitionalEVCManager = mnp["TransitionalEVCManager", "TransitionalEVCManager"];
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.ConfigInfo Configuration {
         // This returns Cluster.ConfigInfo, which is separate from the inherited ConfigurationEx.
         // That one returns ComputeResource.ConfigInfo under the segment "configurationEx".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.ConfigInfo(this._Provider, this._Path + this._Resolver + "configuration"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.RecommendationArray Recommendation {
         // Elements are chosen through RecommendationArray's indexer by the recommendation's Key.
         // For example, Recommendation[r].Key gives _Path + R + "recommendation" + QK(r.Key) + R +
         // "key".
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.RecommendationArray(this._Provider, this._Path + this._Resolver + "recommendation"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaultsArray DrsFault {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DrsFaultsArray(this._Provider, this._Path + this._Resolver + "drsFault"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.ActionHistoryArray ActionHistory {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.ActionHistoryArray(this._Provider, this._Path + this._Resolver + "actionHistory"); }
      }
      /// <summary>
      /// This nested type hides ComputeResource.Summary inside this class and inherits TotalCpu,
      /// TotalMemory and NumCpuCores. The inherited Summary_ still returns the base Summary meta
      /// type, so these cluster members are reached from this class's own PropertyPath root.
      /// </summary>
      public class Summary : global::VmomiSupport.MetaTypes.Vmomi.ComputeResource.Summary {
         private static System.Type MirroredType = typeof(global::Vmomi.ClusterComputeResource.Summary);
         public Summary(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.Summary PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.Summary(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath CurrentFailoverLevel {
            // Declared as int, while TargetBalance and CurrentBalance below are int?.
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentFailoverLevel", typeof(int)); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlInfo AdmissionControlInfo {
            // Returns a DasAdmissionControlInfo meta object, so chains continue into admission
            // control members.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdmissionControlInfo(this._Provider, this._Path + this._Resolver + "admissionControlInfo"); }
         }
         public global::QuabeVia.PropertyPath NumVmotions {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numVmotions", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath TargetBalance {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "targetBalance", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath CurrentBalance {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentBalance", typeof(int?)); }
         }
         public global::QuabeVia.PropertyPath CurrentEVCModeKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "currentEVCModeKey", typeof(string)); }
         }
      }
      /// <summary>
      /// This wrapper exposes only Length, with no indexer.
      /// </summary>
      public class SummaryArray : global::VmomiSupport.PropertyContainer {
         public SummaryArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class ClusterComputeResourceArray : global::VmomiSupport.PropertyContainer {
      public ClusterComputeResourceArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource this[global::Vmomi.ClusterComputeResource key] {
         // The cluster object itself goes to QK, as for other managed types.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
