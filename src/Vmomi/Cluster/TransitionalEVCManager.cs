// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Managed-object proxy in which every member forwards to InvokeMethod or InvokePropertyGet with
   /// a descriptor from MetaTypes. Each call comes in two forms: a blocking one that casts the
   /// returned object, and an Async one that takes a handler and returns the invocation object.
   /// ClusterComputeResource.TransitionalEVCManager() is one source of instances.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class TransitionalEVCManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// Protected internal, so code outside this assembly can create one only through a subclass.
      /// </summary>
      protected internal TransitionalEVCManager() {
      }
      /// <summary>
      /// Reads evcState and casts it to EVCState. A null result stays null, while an object of
      /// another type throws InvalidCastException.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("evcState")]
      public global::Vmomi.Cluster.TransitionalEVCManager.EVCState GetEvcState() {
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.PropertyPath.EvcState);
         return (global::Vmomi.Cluster.TransitionalEVCManager.EVCState)rv;
      }
      /// <summary>
      /// Async form of the same read. It returns the PropertyInvocation from InvokePropertyGet(h,
      /// ...) and casts no value itself.
      /// </summary>
      [global::QuabeVia.PropertyAccessorAttribute("evcState")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetEvcState(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.PropertyPath.EvcState);
      }
      /// <summary>
      /// Wraps evcModeKey in a one-element array, and that array order is the argument order sent
      /// with the descriptor. The caller gets the Task object back, not a finished result.
      /// </summary>
      public global::Vmomi.Task ConfigureEVC(string evcModeKey) {
         object[] args = new object[] {evcModeKey};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.ConfigureEVC, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ConfigureEVC(string evcModeKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {evcModeKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.ConfigureEVC, args);
      }
      /// <summary>
      /// Same arguments and shape as ConfigureEVC; only the descriptor differs. Swapping the two
      /// descriptors would silently call the other operation.
      /// </summary>
      public global::Vmomi.Task CheckConfigureEVC(string evcModeKey) {
         object[] args = new object[] {evcModeKey};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.CheckConfigureEVC, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckConfigureEVC(string evcModeKey, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {evcModeKey};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.CheckConfigureEVC, args);
      }
      /// <summary>
      /// An empty argument array matches a descriptor that takes no parameters.
      /// </summary>
      public global::Vmomi.Task DisableEVC() {
         object[] args = new object[] {};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.DisableEVC, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation DisableEVC(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.DisableEVC, args);
      }
      /// <summary>
      /// cnxSpec is placed in the array as given, null included, with no check here.
      /// </summary>
      public global::Vmomi.Task CheckAddHost(global::Vmomi.Host.ConnectSpec cnxSpec) {
         object[] args = new object[] {cnxSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.CheckAddHost, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation CheckAddHost(global::Vmomi.Host.ConnectSpec cnxSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {cnxSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.Cluster.TransitionalEVCManager.CheckAddHost, args);
      }
      /// <summary>
      /// SupportedEVCMode lacks the Optional attribute that the other two members carry, so it is
      /// the one member this type treats as required.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class EVCState : global::Vmomi.DynamicData {
         public static new global::Vmomi.Cluster.TransitionalEVCManager.EVCState NewInstance() {
            return (global::Vmomi.Cluster.TransitionalEVCManager.EVCState)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.TransitionalEVCManager.EVCState));
         }
         protected global::Vmomi.EVCModeArray mSupportedEVCMode;
         protected string mCurrentEVCModeKey;
         protected global::Vmomi.Host.CpuIdInfoArray mGuaranteedCPUFeatures;
         [global::QuabeVia.FilteredAsAttribute("supportedEVCMode")]
         public global::Vmomi.EVCModeArray SupportedEVCMode {
            get { return this.mSupportedEVCMode; }
            set { this.mSupportedEVCMode = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("currentEVCModeKey")]
         [global::QuabeVia.OptionalAttribute()]
         public string CurrentEVCModeKey {
            get { return this.mCurrentEVCModeKey; }
            set { this.mCurrentEVCModeKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("guaranteedCPUFeatures")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Host.CpuIdInfoArray GuaranteedCPUFeatures {
            get { return this.mGuaranteedCPUFeatures; }
            set { this.mGuaranteedCPUFeatures = value; }
         }
      }
      /// <summary>
      /// Pairs an EVC mode key with a MethodFault and a host list. Only Host is marked optional.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class CheckResult : global::Vmomi.DynamicData {
         public static new global::Vmomi.Cluster.TransitionalEVCManager.CheckResult NewInstance() {
            return (global::Vmomi.Cluster.TransitionalEVCManager.CheckResult)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.TransitionalEVCManager.CheckResult));
         }
         /// <summary>
         /// Starts as an empty string rather than null, unlike the other reference fields here, so
         /// EvcModeKey reads null only if null is assigned.
         /// </summary>
         protected string mEvcModeKey = "";
         protected global::QuabeVia.MethodFault mError;
         protected global::Vmomi.HostSystemArray mHost;
         [global::QuabeVia.FilteredAsAttribute("evcModeKey")]
         public string EvcModeKey {
            get { return this.mEvcModeKey; }
            set { this.mEvcModeKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("error")]
         public global::QuabeVia.MethodFault Error {
            get { return this.mError; }
            set { this.mError = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("host")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.HostSystemArray Host {
            get { return this.mHost; }
            set { this.mHost = value; }
         }
      }
      /// <summary>
      /// Same typed-wrapper pattern. The (object) casts below keep Append, Insert and Remove from
      /// recursing into themselves.
      /// </summary>
      [System.Serializable]
      public class CheckResultArray : global::QuabeVia.ArrayObject {
         public CheckResultArray() {
         }
         public CheckResultArray(int capacity) : base(capacity) {
         }
         public CheckResultArray(global::Vmomi.Cluster.TransitionalEVCManager.CheckResult[] c) : base(c) {
         }
         public static implicit operator CheckResultArray(global::Vmomi.Cluster.TransitionalEVCManager.CheckResult[] rhs) {
            return new CheckResultArray(rhs);
         }
         public new global::Vmomi.Cluster.TransitionalEVCManager.CheckResult this[int index] {
            get { return (global::Vmomi.Cluster.TransitionalEVCManager.CheckResult)GetElement(index); }
         }
         public void Append(global::Vmomi.Cluster.TransitionalEVCManager.CheckResult item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Cluster.TransitionalEVCManager.CheckResult val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Cluster.TransitionalEVCManager.CheckResult item) {
            Remove((object)item);
         }
      }
   }
   /// <summary>
   /// Wrapper over ManagedObjectArray. The ICollection constructor copies through
   /// Enumerable.ToArray, so later changes to the collection never reach the array, and a null
   /// collection throws ArgumentNullException.
   /// </summary>
   [System.Serializable]
   public class TransitionalEVCManagerArray : global::QuabeVia.ManagedObjectArray {
      public TransitionalEVCManagerArray() {
      }
      public TransitionalEVCManagerArray(int capacity) : base(capacity) {
      }
      public TransitionalEVCManagerArray(global::Vmomi.Cluster.TransitionalEVCManager[] c) : base(c) {
      }
      public TransitionalEVCManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator TransitionalEVCManagerArray(global::Vmomi.Cluster.TransitionalEVCManager[] rhs) {
         return new TransitionalEVCManagerArray(rhs);
      }
      /// <summary>
      /// Elements from the ICollection constructor are typed only as ManagedObject. One that is not
      /// a TransitionalEVCManager fails here, on read, with InvalidCastException, not when it is
      /// added.
      /// </summary>
      public new global::Vmomi.Cluster.TransitionalEVCManager this[int index] {
         get { return (global::Vmomi.Cluster.TransitionalEVCManager)GetElement(index); }
      }
      public void Append(global::Vmomi.Cluster.TransitionalEVCManager item) {
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.Cluster.TransitionalEVCManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.Cluster.TransitionalEVCManager item) {
         Remove((object)item);
      }
   }
}
