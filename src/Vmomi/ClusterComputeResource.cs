// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Managed-object proxy built on ComputeResource. Four properties are read through
   /// InvokePropertyGet and nine operations go through InvokeMethod. Each has a blocking form that
   /// casts the returned object and an Async form that takes a handler and returns the invocation
   /// object instead.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ClusterComputeResource : global::Vmomi.ComputeResource {
      /// <summary>
      /// Static shortcut to the MetaTypes path object for this type, the same object the getters
      /// below take their paths from.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource PropertyPath {
         get { return global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath; }
      }
      /// <summary>
      /// Protected internal, so outside this assembly only subclasses can create one.
      /// </summary>
      protected internal ClusterComputeResource() {
      }
      /// <summary>
      /// Reads configuration and casts it to Cluster.ConfigInfo. Null passes through the cast,
      /// while an object of another type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("configuration")]
      public global::Vmomi.Cluster.ConfigInfo GetConfiguration() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Configuration);
         return (global::Vmomi.Cluster.ConfigInfo)rv;
      }
      /// <summary>
      /// Handler form: returns the PropertyInvocation from InvokePropertyGet(h, ...) and casts
      /// nothing.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("configuration")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetConfiguration(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Configuration);
      }
      /// <summary>
      /// Same read-and-cast as GetConfiguration, on the recommendation path, into a
      /// RecommendationArray.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("recommendation")]
      public global::Vmomi.Cluster.RecommendationArray GetRecommendation() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Recommendation);
         return (global::Vmomi.Cluster.RecommendationArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("recommendation")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetRecommendation(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.Recommendation);
      }
      /// <summary>
      /// Same pattern on the drsFault path, cast to DrsFaultsArray.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("drsFault")]
      public global::Vmomi.Cluster.DrsFaultsArray GetDrsFault() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.DrsFault);
         return (global::Vmomi.Cluster.DrsFaultsArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("drsFault")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetDrsFault(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.DrsFault);
      }
      /// <summary>
      /// Same pattern on the actionHistory path, cast to ActionHistoryArray.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("actionHistory")]
      public global::Vmomi.Cluster.ActionHistoryArray GetActionHistory() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.ActionHistory);
         return (global::Vmomi.Cluster.ActionHistoryArray)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("actionHistory")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetActionHistory(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.PropertyPath.ActionHistory);
      }
      /// <summary>
      /// The four arguments go into the array in parameter order. resourcePool and license are
      /// marked optional but still take their slots as null, so the positions of the other
      /// arguments never shift.
      /// </summary>
      public global::Vmomi.Task AddHost(global::Vmomi.Host.ConnectSpec spec, bool asConnected, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool resourcePool, [global::QuabeVia.OptionalAttribute()]string license) {
         object[] args = new object[] {spec, asConnected, resourcePool, license};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.AddHost, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// Builds the same array as the blocking AddHost. h goes to InvokeMethod separately and is
      /// not part of the argument list.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddHost(global::Vmomi.Host.ConnectSpec spec, bool asConnected, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool resourcePool, [global::QuabeVia.OptionalAttribute()]string license, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec, asConnected, resourcePool, license};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.AddHost, args);
      }
      /// <summary>
      /// Same signature and argument layout as AddHost; only the descriptor differs, which makes
      /// the two easy to swap by mistake when editing.
      /// </summary>
      public global::Vmomi.Task AddHostWithAdminDisabled(global::Vmomi.Host.ConnectSpec spec, bool asConnected, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool resourcePool, [global::QuabeVia.OptionalAttribute()]string license) {
         object[] args = new object[] {spec, asConnected, resourcePool, license};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.AddHostWithAdminDisabled, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation AddHostWithAdminDisabled(global::Vmomi.Host.ConnectSpec spec, bool asConnected, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool resourcePool, [global::QuabeVia.OptionalAttribute()]string license, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {spec, asConnected, resourcePool, license};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.AddHostWithAdminDisabled, args);
      }
      /// <summary>
      /// host comes first and the optional resourcePool second. A null resourcePool still fills the
      /// second slot.
      /// </summary>
      public global::Vmomi.Task MoveHostInto(global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool resourcePool) {
         object[] args = new object[] {host, resourcePool};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.MoveHostInto, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MoveHostInto(global::Vmomi.HostSystem host, [global::QuabeVia.OptionalAttribute()]global::Vmomi.ResourcePool resourcePool, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host, resourcePool};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.MoveHostInto, args);
      }
      /// <summary>
      /// The whole HostSystemArray is sent as a single argument, so args has one element however
      /// many hosts it holds. An empty or null array is sent unchanged.
      /// </summary>
      public global::Vmomi.Task MoveInto(global::Vmomi.HostSystemArray host) {
         object[] args = new object[] {host};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.MoveInto, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation MoveInto(global::Vmomi.HostSystemArray host, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {host};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.MoveInto, args);
      }
      /// <summary>
      /// The blocking form returns nothing because it discards the value InvokeMethod gives back;
      /// the Async overload still returns its MethodInvocation.
      /// </summary>
      public void ApplyRecommendation(string key) {
         object[] args = new object[] {key};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.ApplyRecommendation, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ApplyRecommendation(string key, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {key};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.ApplyRecommendation, args);
      }
      /// <summary>
      /// Takes no arguments, so an empty array is sent. Like ApplyRecommendation, the blocking form
      /// discards the result.
      /// </summary>
      public void RefreshRecommendation() {
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.RefreshRecommendation, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RefreshRecommendation(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.RefreshRecommendation, args);
      }
      /// <summary>
      /// Unlike the Task-returning operations, this casts the result straight to
      /// DasAdvancedRuntimeInfo.
      /// </summary>
      public global::Vmomi.Cluster.DasAdvancedRuntimeInfo RetrieveDasAdvancedRuntimeInfo() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.RetrieveDasAdvancedRuntimeInfo, args);
         return (global::Vmomi.Cluster.DasAdvancedRuntimeInfo)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RetrieveDasAdvancedRuntimeInfo(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.RetrieveDasAdvancedRuntimeInfo, args);
      }
      /// <summary>
      /// Gets the TransitionalEVCManager proxy through a method call rather than a property read.
      /// The method shares its name with the type, so inside this class the type must be written
      /// fully qualified, as here; the bare name would resolve to the method.
      /// </summary>
      public global::Vmomi.Cluster.TransitionalEVCManager TransitionalEVCManager() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.TransitionalEVCManager, args);
         return (global::Vmomi.Cluster.TransitionalEVCManager)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation TransitionalEVCManager(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.ClusterComputeResource.TransitionalEVCManager, args);
      }
      /// <summary>
      /// CurrentFailoverLevel and NumVmotions are plain int without the Optional attribute, so an
      /// unset value reads 0. The other four are nullable or reference types and read null when
      /// unset.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Summary : global::Vmomi.ComputeResource.Summary {
         /// <summary>
         /// Hides the ComputeResource.Summary factory so the result is this nested type.
         /// </summary>
         public static new global::Vmomi.ClusterComputeResource.Summary NewInstance() {
            return (global::Vmomi.ClusterComputeResource.Summary)global::QuabeVia.DataObject.New(typeof(global::Vmomi.ClusterComputeResource.Summary));
         }
         protected int mCurrentFailoverLevel;
         protected global::Vmomi.Cluster.DasAdmissionControlInfo mAdmissionControlInfo;
         protected int mNumVmotions;
         protected int? mTargetBalance;
         protected int? mCurrentBalance;
         protected string mCurrentEVCModeKey;
         [global::QuabeVia.FilteredAsAttribute("currentFailoverLevel")]
         public int CurrentFailoverLevel {
            get { return this.mCurrentFailoverLevel; }
            set { this.mCurrentFailoverLevel = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("admissionControlInfo")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Cluster.DasAdmissionControlInfo AdmissionControlInfo {
            get { return this.mAdmissionControlInfo; }
            set { this.mAdmissionControlInfo = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("numVmotions")]
         public int NumVmotions {
            get { return this.mNumVmotions; }
            set { this.mNumVmotions = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("targetBalance")]
         [global::QuabeVia.OptionalAttribute()]
         public int? TargetBalance {
            get { return this.mTargetBalance; }
            set { this.mTargetBalance = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("currentBalance")]
         [global::QuabeVia.OptionalAttribute()]
         public int? CurrentBalance {
            get { return this.mCurrentBalance; }
            set { this.mCurrentBalance = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("currentEVCModeKey")]
         [global::QuabeVia.OptionalAttribute()]
         public string CurrentEVCModeKey {
            get { return this.mCurrentEVCModeKey; }
            set { this.mCurrentEVCModeKey = value; }
         }
      }
   }
   /// <summary>
   /// Wrapper over ManagedObjectArray. The ICollection constructor snapshots the collection through
   /// Enumerable.ToArray and throws ArgumentNullException on null.
   /// </summary>
   [System.Serializable]
   public class ClusterComputeResourceArray : global::QuabeVia.ManagedObjectArray {
      public ClusterComputeResourceArray() {
      }
      public ClusterComputeResourceArray(int capacity) : base(capacity) {
      }
      public ClusterComputeResourceArray(global::Vmomi.ClusterComputeResource[] c) : base(c) {
      }
      public ClusterComputeResourceArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator ClusterComputeResourceArray(global::Vmomi.ClusterComputeResource[] rhs) {
         return new ClusterComputeResourceArray(rhs);
      }
      /// <summary>
      /// Elements that came in as ManagedObject are type-checked only here. If a HostSystem was
      /// passed through the ICollection constructor, reading this[0] throws InvalidCastException.
      /// </summary>
      public new global::Vmomi.ClusterComputeResource this[int index] {
         get { return (global::Vmomi.ClusterComputeResource)GetElement(index); }
      }
      /// <summary>
      /// The (object) cast routes to the base Append. Without it this method would call itself.
      /// </summary>
      public void Append(global::Vmomi.ClusterComputeResource item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.ClusterComputeResource val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.ClusterComputeResource item) {
         Remove((object)item);
      }
   }
}
