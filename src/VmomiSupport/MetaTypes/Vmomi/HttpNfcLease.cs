// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi {
   /// <summary>
   /// Derives directly from PropertyContainer rather than from ManagedEntity. It still uses a
   /// mirrored type, method names filled in by a static constructor, and a new path object on each
   /// property read.
   /// </summary>
   public class HttpNfcLease : global::VmomiSupport.PropertyContainer {
      private static System.Type MirroredType = typeof(global::Vmomi.HttpNfcLease);
      /// <summary>
      /// These stay null only until the static constructor runs; the initializers run first and the
      /// constructor body then overwrites them.
      /// </summary>
      public static readonly global::QuabeVia.MethodName Abort = null;
      public static readonly global::QuabeVia.MethodName Complete = null;
      public static readonly global::QuabeVia.MethodName Progress = null;
      public HttpNfcLease(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease(MirroredType, ""); }
      }
      /// <summary>
      /// One provider built from MirroredType fills all three names, and each lookup passes the
      /// same text twice.
      /// </summary>
      static HttpNfcLease() {
         global::QuabeVia.MethodNameProvider mnp = new global::QuabeVia.MethodNameProvider(MirroredType);
         Abort = mnp["Abort", "Abort"];
         Complete = mnp["Complete", "Complete"];
         Progress = mnp["Progress", "Progress"];
      }
      /// <summary>
      /// Typed as MethodFault, so the value read at "error" is a fault object rather than text.
      /// </summary>
      public global::QuabeVia.PropertyPath Error {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "error", typeof(global::QuabeVia.MethodFault)); }
      }
      /// <summary>
      /// Needs the trailing underscore because this class also declares a nested class named Info,
      /// and C# rejects two members with the same name. The wire name stays "info".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Info Info_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Info(this._Provider, this._Path + this._Resolver + "info"); }
      }
      /// <summary>
      /// Uses the wire name "state", and its value type is the State type nested in the mirrored
      /// Vmomi.HttpNfcLease.
      /// </summary>
      public global::QuabeVia.PropertyPath State_ {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "state", typeof(global::Vmomi.HttpNfcLease.State)); }
      }
      /// <summary>
      /// A nested data type that pairs a DatastoreKey leaf with a Hosts container. Info.HostMap
      /// reaches it through DatastoreLeaseInfoArray.
      /// </summary>
      public class DatastoreLeaseInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.HttpNfcLease.DatastoreLeaseInfo);
         public DatastoreLeaseInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DatastoreLeaseInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DatastoreLeaseInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DatastoreKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "datastoreKey", typeof(string)); }
         }
         /// <summary>
         /// HostInfoArray offers only Length, so a path through Hosts can count entries but can't
         /// select one.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.HostInfoArray Hosts {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.HostInfoArray(this._Provider, this._Path + this._Resolver + "hosts"); }
         }
      }
      /// <summary>
      /// Has no indexer, so paths through Info.HostMap stop at Length.
      /// </summary>
      public class DatastoreLeaseInfoArray : global::VmomiSupport.PropertyContainer {
         public DatastoreLeaseInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Every member is a leaf. Key is the value that DeviceUrlArray's indexer uses to address an
      /// element.
      /// </summary>
      public class DeviceUrl : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.HttpNfcLease.DeviceUrl);
         public DeviceUrl(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DeviceUrl PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DeviceUrl(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath DatastoreKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "datastoreKey", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath ImportKey {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "importKey", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath SslThumbprint {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sslThumbprint", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath TargetId {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "targetId", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Key {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "key", typeof(string)); }
         }
         /// <summary>
         /// Disk and FileSize are the nullable members (bool? and long?); every other leaf here is
         /// a string.
         /// </summary>
         public global::QuabeVia.PropertyPath Disk {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "disk", typeof(bool?)); }
         }
         public global::QuabeVia.PropertyPath FileSize {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "fileSize", typeof(long?)); }
         }
      }
      /// <summary>
      /// The only array in this file whose indexer takes an element value rather than a managed
      /// object.
      /// </summary>
      public class DeviceUrlArray : global::VmomiSupport.PropertyContainer {
         public DeviceUrlArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DeviceUrl this[global::Vmomi.HttpNfcLease.DeviceUrl key] {
            // Passes the element's Key string to QK, not the object itself, so two DeviceUrl
            // values with equal Key give the same path. A null key throws NullReferenceException
            // when .Key is read, before QK is reached.
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DeviceUrl(this._Provider, this._Path + QK(key.Key)); }
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Carries only two string leaves; its elements are reached through DatastoreLeaseInfo.Hosts.
      /// </summary>
      public class HostInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.HttpNfcLease.HostInfo);
         public HostInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.HostInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.HostInfo(MirroredType, ""); }
         }
         public global::QuabeVia.PropertyPath SslThumbprint {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "sslThumbprint", typeof(string)); }
         }
         public global::QuabeVia.PropertyPath Url {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "url", typeof(string)); }
         }
      }
      /// <summary>
      /// Offers only Length, so single HostInfo entries can't be selected through it.
      /// </summary>
      public class HostInfoArray : global::VmomiSupport.PropertyContainer {
         public HostInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// The lease's info payload. DeviceUrl and HostMap lead into the array types above, and
      /// Entity leads into the ManagedEntity meta type.
      /// </summary>
      public class Info : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.HttpNfcLease.Info);
         public Info(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Info PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.Info(MirroredType, ""); }
         }
         /// <summary>
         /// The return type is written fully qualified. Inside Info the simple name DeviceUrl finds
         /// this property before the sibling class of the same name.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DeviceUrlArray DeviceUrl {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DeviceUrlArray(this._Provider, this._Path + this._Resolver + "deviceUrl"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity Entity {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.ManagedEntity(this._Provider, this._Path + this._Resolver + "entity"); }
         }
         /// <summary>
         /// The property is named HostMap but returns DatastoreLeaseInfoArray, so its elements are
         /// DatastoreLeaseInfo containers.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DatastoreLeaseInfoArray HostMap {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease.DatastoreLeaseInfoArray(this._Provider, this._Path + this._Resolver + "hostMap"); }
         }
         /// <summary>
         /// Declared as int, not int?, unlike the nullable leaves in DeviceUrl.
         /// </summary>
         public global::QuabeVia.PropertyPath LeaseTimeout {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "leaseTimeout", typeof(int)); }
         }
      }
      /// <summary>
      /// Offers only Length and no indexer.
      /// </summary>
      public class InfoArray : global::VmomiSupport.PropertyContainer {
         public InfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// A top-level array whose indexer is keyed by the lease object.
   /// </summary>
   public class HttpNfcLeaseArray : global::VmomiSupport.PropertyContainer {
      public HttpNfcLeaseArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease this[global::Vmomi.HttpNfcLease key] {
         // Hands the whole lease object to QK, while DeviceUrlArray passes key.Key instead.
         get { return new global::VmomiSupport.MetaTypes.Vmomi.HttpNfcLease(this._Provider, this._Path + QK(key)); }
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
