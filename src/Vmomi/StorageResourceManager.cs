// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   /// <summary>
   /// Each remote operation comes in two forms. The blocking form returns a typed result; the async
   /// form takes a handler and returns the invocation object. Both pack their parameters into an
   /// object array in declared order and pass it to InvokeMethod with the operation's descriptor
   /// from the metatype.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class StorageResourceManager : global::QuabeVia.ManagedObject {
      /// <summary>
      /// The constructor is protected internal, so callers outside this assembly get a manager back
      /// from the server rather than creating one with new.
      /// </summary>
      protected internal StorageResourceManager() {
      }
      /// <summary>
      /// The arguments travel by position: pod, spec, then modify boxed as a bool, so reordering
      /// the array changes which value fills which slot. The result is cast to Task, whose GetInfo
      /// then reports state, progress, error and result.
      /// </summary>
      public global::Vmomi.Task ConfigureStorageDrsForPod(global::Vmomi.StoragePod pod, global::Vmomi.StorageDrs.ConfigSpec spec, bool modify) {
         object[] args = new object[] {pod, spec, modify};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ConfigureStorageDrsForPod, args);
         return (global::Vmomi.Task)rv;
      }
      /// <summary>
      /// This builds the same three-element array as the blocking form. Any change to the parameter
      /// list or its order has to be made in both overloads.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ConfigureStorageDrsForPod(global::Vmomi.StoragePod pod, global::Vmomi.StorageDrs.ConfigSpec spec, bool modify, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pod, spec, modify};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ConfigureStorageDrsForPod, args);
      }
      /// <summary>
      /// Several keys go in one call as a single argument. args holds one element, the StringArray
      /// itself, not its individual strings.
      /// </summary>
      public global::Vmomi.Task ApplyRecommendation(global::QuabeVia.StringArray key) {
         object[] args = new object[] {key};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ApplyRecommendation, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ApplyRecommendation(global::QuabeVia.StringArray key, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {key};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ApplyRecommendation, args);
      }
      /// <summary>
      /// Unlike ApplyRecommendation, this form takes one plain string key and a pod, so args is
      /// {pod, key}.
      /// </summary>
      public global::Vmomi.Task ApplyRecommendationToPod(global::Vmomi.StoragePod pod, string key) {
         object[] args = new object[] {pod, key};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ApplyRecommendationToPod, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ApplyRecommendationToPod(global::Vmomi.StoragePod pod, string key, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pod, key};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ApplyRecommendationToPod, args);
      }
      /// <summary>
      /// The InvokeMethod result is dropped and the method returns void. The blocking form gives
      /// the caller nothing to track.
      /// </summary>
      public void RefreshRecommendation(global::Vmomi.StoragePod pod) {
         object[] args = new object[] {pod};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.RefreshRecommendation, args);
      }
      /// <summary>
      /// Unlike the void blocking form, this overload returns the invocation object, so the caller
      /// can follow the call's completion.
      /// </summary>
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RefreshRecommendation(global::Vmomi.StoragePod pod, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {pod};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.RefreshRecommendation, args);
      }
      /// <summary>
      /// This takes a Datastore rather than a StoragePod. The spec is the IORMConfigSpec below,
      /// whose nullable fields can be left unset instead of being forced to false or 0.
      /// </summary>
      public global::Vmomi.Task ConfigureDatastoreIORM(global::Vmomi.Datastore datastore, global::Vmomi.StorageResourceManager.IORMConfigSpec spec) {
         object[] args = new object[] {datastore, spec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ConfigureDatastoreIORM, args);
         return (global::Vmomi.Task)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation ConfigureDatastoreIORM(global::Vmomi.Datastore datastore, global::Vmomi.StorageResourceManager.IORMConfigSpec spec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {datastore, spec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.ConfigureDatastoreIORM, args);
      }
      /// <summary>
      /// This is the only operation here that returns data rather than a Task. The result is cast
      /// straight to StoragePlacementResult, so a result of another type throws
      /// InvalidCastException.
      /// </summary>
      public global::Vmomi.StorageDrs.StoragePlacementResult RecommendDatastores(global::Vmomi.StorageDrs.StoragePlacementSpec storageSpec) {
         object[] args = new object[] {storageSpec};
         object rv = InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.RecommendDatastores, args);
         return (global::Vmomi.StorageDrs.StoragePlacementResult)rv;
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation RecommendDatastores(global::Vmomi.StorageDrs.StoragePlacementSpec storageSpec, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {storageSpec};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.StorageResourceManager.RecommendDatastores, args);
      }
      /// <summary>
      /// This is the type StoragePod.GetPodStorageDrsEntry casts its result to. StorageDrsConfig is
      /// not marked optional while the three arrays are, yet all four fields start null on a new
      /// instance until something sets them.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class PodStorageDrsEntry : global::Vmomi.DynamicData {
         /// <summary>
         /// As with the other data types, the new modifier hides the inherited NewInstance and
         /// returns this nested type cast from DataObject.New.
         /// </summary>
         public static new global::Vmomi.StorageResourceManager.PodStorageDrsEntry NewInstance() {
            return (global::Vmomi.StorageResourceManager.PodStorageDrsEntry)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageResourceManager.PodStorageDrsEntry));
         }
         protected global::Vmomi.StorageDrs.ConfigInfo mStorageDrsConfig;
         /// <summary>
         /// These three are the array wrapper types from Cluster. Being optional, each can be null,
         /// so a reader has to check for null before indexing.
         /// </summary>
         protected global::Vmomi.Cluster.RecommendationArray mRecommendation;
         protected global::Vmomi.Cluster.DrsFaultsArray mDrsFault;
         protected global::Vmomi.Cluster.ActionHistoryArray mActionHistory;
         [global::QuabeVia.FilteredAsAttribute("storageDrsConfig")]
         public global::Vmomi.StorageDrs.ConfigInfo StorageDrsConfig {
            get { return this.mStorageDrsConfig; }
            set { this.mStorageDrsConfig = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("recommendation")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Cluster.RecommendationArray Recommendation {
            get { return this.mRecommendation; }
            set { this.mRecommendation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("drsFault")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Cluster.DrsFaultsArray DrsFault {
            get { return this.mDrsFault; }
            set { this.mDrsFault = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("actionHistory")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.Cluster.ActionHistoryArray ActionHistory {
            get { return this.mActionHistory; }
            set { this.mActionHistory = value; }
         }
      }
      /// <summary>
      /// Limit is a long?, so null and 0 are different values: null means no limit was given, and 0
      /// is an explicit limit of zero. Shares is an optional reference and is null when absent.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IOAllocationInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.StorageResourceManager.IOAllocationInfo NewInstance() {
            return (global::Vmomi.StorageResourceManager.IOAllocationInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageResourceManager.IOAllocationInfo));
         }
         protected long? mLimit;
         protected global::Vmomi.SharesInfo mShares;
         [global::QuabeVia.FilteredAsAttribute("limit")]
         [global::QuabeVia.OptionalAttribute()]
         public long? Limit {
            get { return this.mLimit; }
            set { this.mLimit = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("shares")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.SharesInfo Shares {
            get { return this.mShares; }
            set { this.mShares = value; }
         }
      }
      /// <summary>
      /// Neither option is marked optional, yet both fields are references and start null on a new
      /// instance. Nothing here fills them in.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IOAllocationOption : global::Vmomi.DynamicData {
         public static new global::Vmomi.StorageResourceManager.IOAllocationOption NewInstance() {
            return (global::Vmomi.StorageResourceManager.IOAllocationOption)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageResourceManager.IOAllocationOption));
         }
         protected global::Vmomi.Option.LongOption mLimitOption;
         protected global::Vmomi.SharesOption mSharesOption;
         [global::QuabeVia.FilteredAsAttribute("limitOption")]
         public global::Vmomi.Option.LongOption LimitOption {
            get { return this.mLimitOption; }
            set { this.mLimitOption = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sharesOption")]
         public global::Vmomi.SharesOption SharesOption {
            get { return this.mSharesOption; }
            set { this.mSharesOption = value; }
         }
      }
      /// <summary>
      /// The info type uses plain bool and int, so a new instance reads Enabled false and
      /// CongestionThreshold 0. Those defaults can't be told apart from values that were actually
      /// set.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IORMConfigInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.StorageResourceManager.IORMConfigInfo NewInstance() {
            return (global::Vmomi.StorageResourceManager.IORMConfigInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageResourceManager.IORMConfigInfo));
         }
         protected bool mEnabled;
         protected int mCongestionThreshold;
         [global::QuabeVia.FilteredAsAttribute("enabled")]
         public bool Enabled {
            get { return this.mEnabled; }
            set { this.mEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("congestionThreshold")]
         public int CongestionThreshold {
            get { return this.mCongestionThreshold; }
            set { this.mCongestionThreshold = value; }
         }
      }
      /// <summary>
      /// This is the spec counterpart of IORMConfigInfo, using bool? and int? marked optional. For
      /// example, setting Enabled to true and leaving CongestionThreshold null gives a spec in
      /// which only Enabled carries a value.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class IORMConfigSpec : global::Vmomi.DynamicData {
         public static new global::Vmomi.StorageResourceManager.IORMConfigSpec NewInstance() {
            return (global::Vmomi.StorageResourceManager.IORMConfigSpec)global::QuabeVia.DataObject.New(typeof(global::Vmomi.StorageResourceManager.IORMConfigSpec));
         }
         protected bool? mEnabled;
         protected int? mCongestionThreshold;
         [global::QuabeVia.FilteredAsAttribute("enabled")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Enabled {
            get { return this.mEnabled; }
            set { this.mEnabled = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("congestionThreshold")]
         [global::QuabeVia.OptionalAttribute()]
         public int? CongestionThreshold {
            get { return this.mCongestionThreshold; }
            set { this.mCongestionThreshold = value; }
         }
      }
   }
   /// <summary>
   /// This wraps StorageResourceManager handles the same way StoragePodArray wraps pods: it has the
   /// same four constructors and typed accessors over ManagedObjectArray.
   /// </summary>
   [System.Serializable]
   public class StorageResourceManagerArray : global::QuabeVia.ManagedObjectArray {
      public StorageResourceManagerArray() {
      }
      public StorageResourceManagerArray(int capacity) : base(capacity) {
      }
      public StorageResourceManagerArray(global::Vmomi.StorageResourceManager[] c) : base(c) {
      }
      /// <summary>
      /// The collection is copied by Enumerable.ToArray, so later changes to c aren't reflected,
      /// and a null c throws ArgumentNullException.
      /// </summary>
      public StorageResourceManagerArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator StorageResourceManagerArray(global::Vmomi.StorageResourceManager[] rhs) {
         return new StorageResourceManagerArray(rhs);
      }
      /// <summary>
      /// The cast throws InvalidCastException if an element isn't a StorageResourceManager. The
      /// indexer is read only.
      /// </summary>
      public new global::Vmomi.StorageResourceManager this[int index] {
         get { return (global::Vmomi.StorageResourceManager)GetElement(index); }
      }
      public void Append(global::Vmomi.StorageResourceManager item) {
         // The object cast binds the call to the base Append rather than to this method, which
         // would otherwise call itself forever. Insert and Remove below follow the same pattern.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.StorageResourceManager val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.StorageResourceManager item) {
         Remove((object)item);
      }
   }
}
