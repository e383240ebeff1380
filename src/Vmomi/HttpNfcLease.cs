// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi {
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class HttpNfcLease : global::QuabeVia.ManagedObject {
      /// <summary>
      /// As with HostSystem, the constructor is protected internal, so outside this assembly only
      /// subclasses can construct a lease.
      /// </summary>
      protected internal HttpNfcLease() {
      }
      public void Abort([global::QuabeVia.OptionalAttribute()]global::QuabeVia.MethodFault fault) {
         // fault is Optional. Abort(null) sends the one-element array {null}.
         object[] args = new object[] {fault};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Abort, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Abort([global::QuabeVia.OptionalAttribute()]global::QuabeVia.MethodFault fault, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {fault};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Abort, args);
      }
      public void Complete() {
         // Complete passes an empty array and drops the result.
         object[] args = new object[] {};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Complete, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Complete(global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Complete, args);
      }
      public void Progress(int percent) {
         // percent is boxed as given. No range check happens here, so values such as -1 or 150
         // pass through unchanged.
         object[] args = new object[] {percent};
         InvokeMethod(global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Progress, args);
      }
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.MethodInvocation Progress(int percent, global::QuabeVia.MethodInvocationReturnHandler h) {
         object[] args = new object[] {percent};
         return InvokeMethod(h, global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Progress, args);
      }
      [global::QuabeVia.PropertyAccessorAttribute("error")]
      public global::QuabeVia.MethodFault GetError() {
         // GetError casts to MethodFault, and a null result stays null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.PropertyPath.Error);
         return (global::QuabeVia.MethodFault)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("error")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetError(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.PropertyPath.Error);
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      public global::Vmomi.HttpNfcLease.Info GetInfo() {
         // The path member is Info_, with an underscore, because the nested class named Info
         // already takes that name; the accessor attribute still says "info".
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.PropertyPath.Info_);
         return (global::Vmomi.HttpNfcLease.Info)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("info")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetInfo(global::QuabeVia.PropertyInvocationReturnHandler h) {
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.PropertyPath.Info_);
      }
      [global::QuabeVia.PropertyAccessorAttribute("state")]
      public global::Vmomi.HttpNfcLease.State GetState() {
         // This cast unboxes to the State enum. Unlike the reference-type getters, a null result
         // throws NullReferenceException here instead of returning null.
         object rv = InvokePropertyGet(global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.PropertyPath.State_);
         return (global::Vmomi.HttpNfcLease.State)rv;
      }
      [global::QuabeVia.PropertyAccessorAttribute("state")]
      [global::QuabeVia.AsyncAttribute()]
      public global::QuabeVia.PropertyInvocation GetState(global::QuabeVia.PropertyInvocationReturnHandler h) {
         // The async version uses the same State_ path and returns the invocation object, not the
         // enum value.
         return InvokePropertyGet(h, global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.PropertyPath.State_);
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DatastoreLeaseInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.HttpNfcLease.DatastoreLeaseInfo NewInstance() {
            return (global::Vmomi.HttpNfcLease.DatastoreLeaseInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.HttpNfcLease.DatastoreLeaseInfo));
         }
         /// <summary>
         /// DatastoreKey is required and starts as "", while Hosts starts as null.
         /// </summary>
         protected string mDatastoreKey = "";
         protected global::Vmomi.HttpNfcLease.HostInfoArray mHosts;
         [global::QuabeVia.FilteredAsAttribute("datastoreKey")]
         public string DatastoreKey {
            get { return this.mDatastoreKey; }
            set { this.mDatastoreKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hosts")]
         public global::Vmomi.HttpNfcLease.HostInfoArray Hosts {
            get { return this.mHosts; }
            set { this.mHosts = value; }
         }
      }
      [System.Serializable]
      public class DatastoreLeaseInfoArray : global::QuabeVia.ArrayObject {
         public DatastoreLeaseInfoArray() {
         }
         public DatastoreLeaseInfoArray(int capacity) : base(capacity) {
         }
         public DatastoreLeaseInfoArray(global::Vmomi.HttpNfcLease.DatastoreLeaseInfo[] c) : base(c) {
         }
         public static implicit operator DatastoreLeaseInfoArray(global::Vmomi.HttpNfcLease.DatastoreLeaseInfo[] rhs) {
            return new DatastoreLeaseInfoArray(rhs);
         }
         public new global::Vmomi.HttpNfcLease.DatastoreLeaseInfo this[int index] {
            // The indexer has no setter; elements change only through the typed Append, Insert and
            // Remove below.
            get { return (global::Vmomi.HttpNfcLease.DatastoreLeaseInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.HttpNfcLease.DatastoreLeaseInfo item) {
            // The object cast sends the call to the ArrayObject overload; without it, this method
            // would recurse into itself.
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.HttpNfcLease.DatastoreLeaseInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.HttpNfcLease.DatastoreLeaseInfo item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class DeviceUrl : global::Vmomi.DynamicData {
         public static new global::Vmomi.HttpNfcLease.DeviceUrl NewInstance() {
            return (global::Vmomi.HttpNfcLease.DeviceUrl)global::QuabeVia.DataObject.New(typeof(global::Vmomi.HttpNfcLease.DeviceUrl));
         }
         /// <summary>
         /// DatastoreKey, SslThumbprint and TargetId are Optional and start as null, while the
         /// required ImportKey, Url and Key start as "". Unlike DatastoreLeaseInfo.DatastoreKey,
         /// this DatastoreKey can therefore be null.
         /// </summary>
         protected string mDatastoreKey;
         protected string mImportKey = "";
         protected string mSslThumbprint;
         protected string mTargetId;
         protected string mUrl = "";
         protected string mKey = "";
         /// <summary>
         /// Disk and FileSize are nullable, so null marks them as not set.
         /// </summary>
         protected bool? mDisk;
         /// <summary>
         /// FileSize is long? so it can hold sizes past int.MaxValue (2147483647); for example 5
         /// GiB is 5368709120.
         /// </summary>
         protected long? mFileSize;
         [global::QuabeVia.FilteredAsAttribute("datastoreKey")]
         [global::QuabeVia.OptionalAttribute()]
         public string DatastoreKey {
            get { return this.mDatastoreKey; }
            set { this.mDatastoreKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("importKey")]
         public string ImportKey {
            get { return this.mImportKey; }
            set { this.mImportKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("sslThumbprint")]
         [global::QuabeVia.OptionalAttribute()]
         public string SslThumbprint {
            get { return this.mSslThumbprint; }
            set { this.mSslThumbprint = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("targetId")]
         [global::QuabeVia.OptionalAttribute()]
         public string TargetId {
            get { return this.mTargetId; }
            set { this.mTargetId = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("key")]
         public string Key {
            get { return this.mKey; }
            set { this.mKey = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("disk")]
         [global::QuabeVia.OptionalAttribute()]
         public bool? Disk {
            get { return this.mDisk; }
            set { this.mDisk = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("fileSize")]
         [global::QuabeVia.OptionalAttribute()]
         public long? FileSize {
            get { return this.mFileSize; }
            set { this.mFileSize = value; }
         }
      }
      [System.Serializable]
      public class DeviceUrlArray : global::QuabeVia.ArrayObject {
         public DeviceUrlArray() {
         }
         public DeviceUrlArray(int capacity) : base(capacity) {
         }
         public DeviceUrlArray(global::Vmomi.HttpNfcLease.DeviceUrl[] c) : base(c) {
         }
         public static implicit operator DeviceUrlArray(global::Vmomi.HttpNfcLease.DeviceUrl[] rhs) {
            return new DeviceUrlArray(rhs);
         }
         public new global::Vmomi.HttpNfcLease.DeviceUrl this[int index] {
            get { return (global::Vmomi.HttpNfcLease.DeviceUrl)GetElement(index); }
         }
         public void Append(global::Vmomi.HttpNfcLease.DeviceUrl item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.HttpNfcLease.DeviceUrl val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.HttpNfcLease.DeviceUrl item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HostInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.HttpNfcLease.HostInfo NewInstance() {
            return (global::Vmomi.HttpNfcLease.HostInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.HttpNfcLease.HostInfo));
         }
         /// <summary>
         /// SslThumbprint is Optional and starts as null, while the required Url starts as "".
         /// </summary>
         protected string mSslThumbprint;
         protected string mUrl = "";
         [global::QuabeVia.FilteredAsAttribute("sslThumbprint")]
         [global::QuabeVia.OptionalAttribute()]
         public string SslThumbprint {
            get { return this.mSslThumbprint; }
            set { this.mSslThumbprint = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("url")]
         public string Url {
            get { return this.mUrl; }
            set { this.mUrl = value; }
         }
      }
      [System.Serializable]
      public class HostInfoArray : global::QuabeVia.ArrayObject {
         public HostInfoArray() {
         }
         public HostInfoArray(int capacity) : base(capacity) {
         }
         public HostInfoArray(global::Vmomi.HttpNfcLease.HostInfo[] c) : base(c) {
         }
         public static implicit operator HostInfoArray(global::Vmomi.HttpNfcLease.HostInfo[] rhs) {
            return new HostInfoArray(rhs);
         }
         public new global::Vmomi.HttpNfcLease.HostInfo this[int index] {
            // The indexer casts each element from GetElement to HostInfo and offers no setter.
            get { return (global::Vmomi.HttpNfcLease.HostInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.HttpNfcLease.HostInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.HttpNfcLease.HostInfo val) {
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.HttpNfcLease.HostInfo item) {
            Remove((object)item);
         }
      }
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class Info : global::Vmomi.DynamicData {
         public static new global::Vmomi.HttpNfcLease.Info NewInstance() {
            return (global::Vmomi.HttpNfcLease.Info)global::QuabeVia.DataObject.New(typeof(global::Vmomi.HttpNfcLease.Info));
         }
         /// <summary>
         /// DeviceUrl and HostMap are Optional arrays that stay null unless set. An empty array is
         /// not the same as null.
         /// </summary>
         protected global::Vmomi.HttpNfcLease.DeviceUrlArray mDeviceUrl;
         /// <summary>
         /// Entity is typed as the base ManagedEntity, so it can hold a HostSystem or any other
         /// ManagedEntity subclass.
         /// </summary>
         protected global::Vmomi.ManagedEntity mEntity;
         protected global::Vmomi.HttpNfcLease.DatastoreLeaseInfoArray mHostMap;
         /// <summary>
         /// LeaseTimeout is a required plain int, so an Info that was never filled in reports 0.
         /// </summary>
         protected int mLeaseTimeout;
         [global::QuabeVia.FilteredAsAttribute("deviceUrl")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.HttpNfcLease.DeviceUrlArray DeviceUrl {
            get { return this.mDeviceUrl; }
            set { this.mDeviceUrl = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("entity")]
         public global::Vmomi.ManagedEntity Entity {
            get { return this.mEntity; }
            set { this.mEntity = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("hostMap")]
         [global::QuabeVia.OptionalAttribute()]
         public global::Vmomi.HttpNfcLease.DatastoreLeaseInfoArray HostMap {
            get { return this.mHostMap; }
            set { this.mHostMap = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("leaseTimeout")]
         public int LeaseTimeout {
            get { return this.mLeaseTimeout; }
            set { this.mLeaseTimeout = value; }
         }
      }
      /// <summary>
      /// The implicit values are initializing = 0, error = 1, ready = 2 and done = 3. Reordering
      /// the members would change them.
      /// </summary>
      public enum State {
         initializing,
         error,
         ready,
         done,
      }
   }
   [System.Serializable]
   public class HttpNfcLeaseArray : global::QuabeVia.ManagedObjectArray {
      public HttpNfcLeaseArray() {
      }
      public HttpNfcLeaseArray(int capacity) : base(capacity) {
      }
      public HttpNfcLeaseArray(global::Vmomi.HttpNfcLease[] c) : base(c) {
      }
      /// <summary>
      /// Enumerable.ToArray copies c, and a null c throws ArgumentNullException. Members that are
      /// not HttpNfcLease objects pass this point and fail only when the indexer casts them.
      /// </summary>
      public HttpNfcLeaseArray(global::System.Collections.Generic.ICollection<global::QuabeVia.ManagedObject> c) : base(global::System.Linq.Enumerable.ToArray(c)) {
      }
      public static implicit operator HttpNfcLeaseArray(global::Vmomi.HttpNfcLease[] rhs) {
         return new HttpNfcLeaseArray(rhs);
      }
      public new global::Vmomi.HttpNfcLease this[int index] {
         // A null element is returned as null; any other ManagedObject that is not an HttpNfcLease
         // throws InvalidCastException.
         get { return (global::Vmomi.HttpNfcLease)GetElement(index); }
      }
      public void Append(global::Vmomi.HttpNfcLease item) {
         // The object cast picks the base Append; without it, the call would bind back to this
         // overload.
         Append((object)item);
      }
      public void Insert(int index, global::Vmomi.HttpNfcLease val) {
         Insert(index, (object)val);
      }
      public void Remove(global::Vmomi.HttpNfcLease item) {
         Remove((object)item);
      }
   }
}
