// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Mirror of Vmomi.Cluster.DasAdvancedRuntimeInfo that also nests the meta types for its inner
   /// HeartbeatDatastoreInfo class. DasFailoverLevelAdvancedRuntimeInfo derives from it and so
   /// inherits HeartbeatDatastoreInfo_.
   /// </summary>
   public class DasAdvancedRuntimeInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DasAdvancedRuntimeInfo);
      public DasAdvancedRuntimeInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdvancedRuntimeInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdvancedRuntimeInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The trailing underscore keeps the property apart from the nested class
      /// HeartbeatDatastoreInfo, because C# rejects a member named like a nested type of the same
      /// class. The path segment is still heartbeatDatastoreInfo.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfoArray HeartbeatDatastoreInfo_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfoArray(this._Provider, this._Path + this._Resolver + "heartbeatDatastoreInfo"); }
      }
      public class HeartbeatDatastoreInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         /// <summary>
         /// This private static field hides the outer class's MirroredType inside the nested class,
         /// so GetMyType and the root below report the nested server type, not the outer one.
         /// </summary>
         private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo);
         public HeartbeatDatastoreInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         /// <summary>
         /// Root for the nested type. Reading Datastore from it gives a Datastore node at "" +
         /// _Resolver + "datastore".
         /// </summary>
         public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdvancedRuntimeInfo.HeartbeatDatastoreInfo(MirroredType, ""); }
         }
         public global::VmomiSupport.MetaTypes.Vmomi.Datastore Datastore {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Datastore(this._Provider, this._Path + this._Resolver + "datastore"); }
         }
      }
      /// <summary>
      /// Array container for the nested type, returned by HeartbeatDatastoreInfo_. It has no
      /// indexer, so single elements cannot be reached through the outer chain.
      /// </summary>
      public class HeartbeatDatastoreInfoArray : global::VmomiSupport.PropertyContainer {
         public HeartbeatDatastoreInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class DasAdvancedRuntimeInfoArray : global::VmomiSupport.PropertyContainer {
      public DasAdvancedRuntimeInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
