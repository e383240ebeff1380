// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Host {
   /// <summary>
   /// Mixes leaf paths, single meta types and array containers. It also defines three nested meta
   /// types for nested server data (DatastoreInfo, NetworkInfo and LicenseInfo), each with a
   /// matching array container. The outer getters build the nested types from this object's
   /// _Provider and extended path. For example, ConnectInfo.PropertyPath.License.Evaluation yields
   /// the resolver text, "license", the resolver again, then "evaluation".
   /// </summary>
   public class ConnectInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Host.ConnectInfo);
      public ConnectInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo(MirroredType, ""); }
      }
      /// <summary>
      /// Returns the nested array container, so only the length of the datastore list can be
      /// addressed from here, not the Summary inside each DatastoreInfo.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.DatastoreInfoArray Datastore {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.DatastoreInfoArray(this._Provider, this._Path + this._Resolver + "datastore"); }
      }
      /// <summary>
      /// The segment is "host", but the type is the Host Summary meta type, so members read on it
      /// continue from the path ending in "host".
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Host.Summary Host {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.Summary(this._Provider, this._Path + this._Resolver + "host"); }
      }
      /// <summary>
      /// bool?, so the recorded value type admits null.
      /// </summary>
      public global::QuabeVia.PropertyPath InDasCluster {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "inDasCluster", typeof(bool?)); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.LicenseInfo License {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.LicenseInfo(this._Provider, this._Path + this._Resolver + "license"); }
      }
      public global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.NetworkInfoArray Network {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.NetworkInfoArray(this._Provider, this._Path + this._Resolver + "network"); }
      }
      public global::QuabeVia.PropertyPath ServerIp {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "serverIp", typeof(string)); }
      }
      /// <summary>
      /// Returns the Vm namespace's array container, so again only the length of the VM list is
      /// reachable.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Vm.SummaryArray Vm {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Vm.SummaryArray(this._Provider, this._Path + this._Resolver + "vm"); }
      }
      /// <summary>
      /// Nested meta type. Its private MirroredType hides the outer field of the same name, so
      /// GetMyType and PropertyPath inside it use the nested server type ConnectInfo.DatastoreInfo.
      /// </summary>
      public class DatastoreInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.ConnectInfo.DatastoreInfo);
         public DatastoreInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// A separate root: chains started here begin with an empty path and do not include
         /// "datastore", unlike paths reached through the outer type.
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.DatastoreInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.DatastoreInfo(MirroredType, ""); }
         }
         /// <summary>
         /// The segment "summary" leads to the Datastore namespace's Summary meta type.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore.Summary Summary {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
         }
      }
      public class DatastoreInfoArray : global::VmomiSupport.PropertyContainer {
         public DatastoreInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Same shape as DatastoreInfo. It mirrors the nested network server type, and its Summary
      /// member leads to the Network namespace's Summary.
      /// </summary>
      public class NetworkInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.ConnectInfo.NetworkInfo);
         public NetworkInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.NetworkInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.NetworkInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Network.Summary Summary {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Network.Summary(this._Provider, this._Path + this._Resolver + "summary"); }
         }
      }
      public class NetworkInfoArray : global::VmomiSupport.PropertyContainer {
         public NetworkInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
      /// <summary>
      /// Groups three licence-related parts, each typed from the LicenseManager namespace. The
      /// outer License member reaches it as a single object rather than through a container.
      /// </summary>
      public class LicenseInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Host.ConnectInfo.LicenseInfo);
         public LicenseInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.LicenseInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Host.ConnectInfo.LicenseInfo(MirroredType, ""); }
         }
         /// <summary>
         /// The member and the segment are both "license", so a chain through the outer License
         /// member holds "license" twice, with the resolver between them.
         /// </summary>
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseInfo License {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicenseInfo(this._Provider, this._Path + this._Resolver + "license"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.EvaluationInfo Evaluation {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.EvaluationInfo(this._Provider, this._Path + this._Resolver + "evaluation"); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicensableResourceInfo Resource {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.LicenseManager.LicensableResourceInfo(this._Provider, this._Path + this._Resolver + "resource"); }
         }
      }
      public class LicenseInfoArray : global::VmomiSupport.PropertyContainer {
         public LicenseInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   /// <summary>
   /// Container for lists of ConnectInfo that exposes only Length.
   /// </summary>
   public class ConnectInfoArray : global::VmomiSupport.PropertyContainer {
      public ConnectInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
