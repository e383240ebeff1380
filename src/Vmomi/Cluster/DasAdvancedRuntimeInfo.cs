// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Runtime info holding an optional list of heartbeat datastores;
   /// DasFailoverLevelAdvancedRuntimeInfo derives from it, and the element type and its array are
   /// nested inside.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasAdvancedRuntimeInfo : global::Vmomi.DynamicData {
      public static new global::Vmomi.Cluster.DasAdvancedRuntimeInfo NewInstance() {
         return (global::Vmomi.Cluster.DasAdvancedRuntimeInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasAdvancedRuntimeInfo));
      }
      /// <summary>
      /// The trailing underscore is needed because C# forbids a member with the same name as the
      /// nested HeartbeatDatastoreInfo class; the attribute keeps "heartbeatDatastoreInfo" without
      /// it.
      /// </summary>
      protected global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfoArray mHeartbeatDatastoreInfo_;
      [global::QuabeVia.FilteredAsAttribute("heartbeatDatastoreInfo")]
      [global::QuabeVia.OptionalAttribute()]
      public global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfoArray HeartbeatDatastoreInfo_ {
         get { return this.mHeartbeatDatastoreInfo_; }
         set { this.mHeartbeatDatastoreInfo_ = value; }
      }
      /// <summary>
      /// Element type wrapping a single Datastore reference, which carries no Optional attribute.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class HeartbeatDatastoreInfo : global::Vmomi.DynamicData {
         /// <summary>
         /// The cast names the nested class in full, the same Type that is passed to
         /// DataObject.New.
         /// </summary>
         public static new global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo NewInstance() {
            return (global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo));
         }
         protected global::Vmomi.Datastore mDatastore;
         [global::QuabeVia.FilteredAsAttribute("datastore")]
         public global::Vmomi.Datastore Datastore {
            get { return this.mDatastore; }
            set { this.mDatastore = value; }
         }
      }
      /// <summary>
      /// Nested like its element, so callers write
      /// DasAdvancedRuntimeInfo.HeartbeatDatastoreInfoArray, as the field above does.
      /// </summary>
      [System.Serializable]
      public class HeartbeatDatastoreInfoArray : global::QuabeVia.ArrayObject {
         public HeartbeatDatastoreInfoArray() {
         }
         public HeartbeatDatastoreInfoArray(int capacity) : base(capacity) {
         }
         public HeartbeatDatastoreInfoArray(global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo[] c) : base(c) {
         }
         /// <summary>
         /// Lets a HeartbeatDatastoreInfo[] be assigned straight to HeartbeatDatastoreInfo_ through
         /// this conversion.
         /// </summary>
         public static implicit operator HeartbeatDatastoreInfoArray(global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo[] rhs) {
            return new HeartbeatDatastoreInfoArray(rhs);
         }
         public new global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo this[int index] {
            get { return (global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo)GetElement(index); }
         }
         public void Append(global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo item) {
            Append((object)item);
         }
         public void Insert(int index, global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo val) {
            // Cast to object so the base Insert runs; index checks are left to ArrayObject.
            Insert(index, (object)val);
         }
         public void Remove(global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo item) {
            Remove((object)item);
         }
      }
   }
}
