// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Host {
   /// <summary>
   /// Plain data holder: each property reads and writes only its own protected field, with no
   /// checks or conversion, so a value set is read back unchanged and an unset reference field
   /// reads as null. Each property is paired by FilteredAsAttribute with a lower-camel name, and
   /// Host is the only one here without OptionalAttribute.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class ConnectInfo : global::Vmomi.DynamicData {
      /// <summary>
      /// The new modifier hides the base type's static NewInstance, so callers get a typed
      /// ConnectInfo without casting. The instance comes from DataObject.New for this exact type,
      /// and the cast would throw InvalidCastException if that call returned any other type.
      /// </summary>
      public static new global::Vmomi.Host.ConnectInfo NewInstance() {
         return (global::Vmomi.Host.ConnectInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ConnectInfo));
      }
      protected global::Vmomi.Host.ConnectInfo.DatastoreInfoArray mDatastore;
      protected global::Vmomi.Host.Summary mHost;
      /// <summary>
      /// Nullable so the value has three states: null means it was never set, which is kept apart
      /// from an explicit false.
      /// </summary>
      protected bool? mInDasCluster;
      protected global::Vmomi.Host.ConnectInfo.LicenseInfo mLicense;
      protected global::Vmomi.Host.ConnectInfo.NetworkInfoArray mNetwork;
      protected string mServerIp;
      /// <summary>
      /// This field's type comes from the Vm namespace, unlike the nested array types used for
      /// datastores and networks.
      /// </summary>
      protected global::Vmomi.Vm.SummaryArray mVm;
      [global::QuabeVia.FilteredAsAttribute("datastore")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ConnectInfo.DatastoreInfoArray Datastore {
         get { return this.mDatastore; }
         set { this.mDatastore = value; }
      }
      /// <summary>
      /// The only property of ConnectInfo with no OptionalAttribute; the setter still accepts null,
      /// and nothing here enforces a value.
      /// </summary>
      [global::QuabeVia.FilteredAsAttribute("host")]
      public global::Vmomi.Host.Summary Host {
         get { return this.mHost; }
         set { this.mHost = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("inDasCluster")]
      [global::QuabeVia.OptionalAttribute()]
      public bool? InDasCluster {
         get { return this.mInDasCluster; }
         set { this.mInDasCluster = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("license")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ConnectInfo.LicenseInfo License {
         get { return this.mLicense; }
         set { this.mLicense = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("network")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Host.ConnectInfo.NetworkInfoArray Network {
         get { return this.mNetwork; }
         set { this.mNetwork = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("serverIp")]
      [global::QuabeVia.OptionalAttribute()]
      public string ServerIp {
         get { return this.mServerIp; }
         set { this.mServerIp = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("vm")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Vm.SummaryArray Vm {
         get { return this.mVm; }
         set { this.mVm = value; }
      }
      /// <summary>
      /// Wraps a single Datastore.Summary and mirrors NetworkInfo below. Being nested, its full
      /// name is ConnectInfo.DatastoreInfo, which keeps it apart from the Datastore namespace's own
      /// types.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DatastoreInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.ConnectInfo.DatastoreInfo NewInstance() {
            return (global::Vmomi.Host.ConnectInfo.DatastoreInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ConnectInfo.DatastoreInfo));
         }
         protected global::Vmomi.Datastore.Summary mSummary;
         [global::QuabeVia.FilteredAsAttribute("summary")]
         public global::Vmomi.Datastore.Summary Summary {
            get { return this.mSummary; }
            set { this.mSummary = value; }
         }
      }
      /// <summary>
      /// Typed wrapper over ArrayObject. The base holds elements as objects, and this class adds a
      /// typed read-only indexer and typed Append, Insert and Remove.
      /// </summary>
      [System.Serializable]
      public class DatastoreInfoArray : global::QuabeVia.ArrayObject {
         public DatastoreInfoArray() {
         }
         public DatastoreInfoArray(int capacity) : base(capacity) {
         }
         public DatastoreInfoArray(global::Vmomi.Host.ConnectInfo.DatastoreInfo[] c) : base(c) {
         }
         /// <summary>
         /// Lets a plain array be assigned straight to the Datastore property. For example,
         /// info.Datastore = new[] { d1, d2 } builds a two-element wrapper through the array
         /// constructor just above.
         /// </summary>
         public static implicit operator DatastoreInfoArray(global::Vmomi.Host.ConnectInfo.DatastoreInfo[] rhs) {
            return new DatastoreInfoArray(rhs);
         }
         /// <summary>
         /// Hides the base indexer and casts the element GetElement returns. A null element comes
         /// back as null, and an element of another type throws InvalidCastException here rather
         /// than when it was stored.
         /// </summary>
         public new global::Vmomi.Host.ConnectInfo.DatastoreInfo this[int index] {
            get { return (global::Vmomi.Host.ConnectInfo.DatastoreInfo)GetElement(index); }
         }
         /// <summary>
         /// The cast to object is required. Without it, overload resolution inside this class would
         /// pick this same method again and recurse until the stack overflows; with it, only the
         /// base's object-taking overload applies.
         /// </summary>
         public void Append(global::Vmomi.Host.ConnectInfo.DatastoreInfo item) {
            Append((object)item);
         }
         /// <summary>
         /// Same reason for the object cast as in Append; the index goes through unchanged.
         /// </summary>
         public void Insert(int index, global::Vmomi.Host.ConnectInfo.DatastoreInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.ConnectInfo.DatastoreInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Same shape as DatastoreInfo, but the one Summary field holds a Network.Summary.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class NetworkInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.ConnectInfo.NetworkInfo NewInstance() {
            return (global::Vmomi.Host.ConnectInfo.NetworkInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ConnectInfo.NetworkInfo));
         }
         protected global::Vmomi.Network.Summary mSummary;
         [global::QuabeVia.FilteredAsAttribute("summary")]
         public global::Vmomi.Network.Summary Summary {
            get { return this.mSummary; }
            set { this.mSummary = value; }
         }
      }
      /// <summary>
      /// Same pattern as DatastoreInfoArray: the implicit conversion, the cast indexer, and object
      /// casts in the mutators to reach the base overloads.
      /// </summary>
      [System.Serializable]
      public class NetworkInfoArray : global::QuabeVia.ArrayObject {
         public NetworkInfoArray() {
         }
         public NetworkInfoArray(int capacity) : base(capacity) {
         }
         public NetworkInfoArray(global::Vmomi.Host.ConnectInfo.NetworkInfo[] c) : base(c) {
         }
         public static implicit operator NetworkInfoArray(global::Vmomi.Host.ConnectInfo.NetworkInfo[] rhs) {
            return new NetworkInfoArray(rhs);
         }
         public new global::Vmomi.Host.ConnectInfo.NetworkInfo this[int index] {
            get { return (global::Vmomi.Host.ConnectInfo.NetworkInfo)GetElement(index); }
         }
         /// <summary>
         /// The object cast routes to the base overload; without it, this method would call itself.
         /// </summary>
         public void Append(global::Vmomi.Host.ConnectInfo.NetworkInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Host.ConnectInfo.NetworkInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Host.ConnectInfo.NetworkInfo item) {
            Remove((object)item);
         }
      }
      /// <summary>
      /// Shares its simple name with the LicenseManager type. Inside this class the bare name
      /// LicenseInfo would resolve to the nested class itself, so the global:: qualification on the
      /// field and property types is what makes them refer to LicenseManager's type.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class LicenseInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Host.ConnectInfo.LicenseInfo NewInstance() {
            return (global::Vmomi.Host.ConnectInfo.LicenseInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Host.ConnectInfo.LicenseInfo));
         }
         /// <summary>
         /// None of the three properties below carries OptionalAttribute; all three start as null
         /// until set.
         /// </summary>
         protected global::Vmomi.LicenseManager.LicenseInfo mLicense;
         protected global::Vmomi.LicenseManager.EvaluationInfo mEvaluation;
         protected global::Vmomi.LicenseManager.LicensableResourceInfo mResource;
         [global::QuabeVia.FilteredAsAttribute("license")]
         public global::Vmomi.LicenseManager.LicenseInfo License {
            get { return this.mLicense; }
            set { this.mLicense = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("evaluation")]
         public global::Vmomi.LicenseManager.EvaluationInfo Evaluation {
            get { return this.mEvaluation; }
            set { this.mEvaluation = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("resource")]
         public global::Vmomi.LicenseManager.LicensableResourceInfo Resource {
            get { return this.mResource; }
            set { this.mResource = value; }
         }
      }
   }
}
