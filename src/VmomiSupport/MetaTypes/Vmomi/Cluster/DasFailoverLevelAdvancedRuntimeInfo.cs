// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace VmomiSupport.MetaTypes.Vmomi.Cluster {
   /// <summary>
   /// Extends the DasAdvancedRuntimeInfo meta type, so a node here also offers
   /// HeartbeatDatastoreInfo_ from the base and adds slot and count leaves. Its GetMyType override
   /// replaces the base one, so the node reports Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.
   /// </summary>
   public class DasFailoverLevelAdvancedRuntimeInfo : global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasAdvancedRuntimeInfo {
      /// <summary>
      /// This class cannot see the base class's private MirroredType, so each class keeps and uses
      /// its own.
      /// </summary>
      private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo);
      public DasFailoverLevelAdvancedRuntimeInfo(System.Type pt, string pp) : base(pt, pp) {
      }
      protected override System.Type GetMyType() {
         return MirroredType;
      }
      /// <summary>
      /// Reached through this class's name, this root carries the derived mirrored type, whereas
      /// DasAdvancedRuntimeInfo.PropertyPath starts from the base type.
      /// </summary>
      public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo PropertyPath {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo(MirroredType, ""); }
      }
      /// <summary>
      /// The underscore keeps the property apart from the nested SlotInfo class, and the segment is
      /// slotInfo. It returns a single SlotInfo node, not SlotInfoArray.
      /// </summary>
      public global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo SlotInfo_ {
         get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo(this._Provider, this._Path + this._Resolver + "slotInfo"); }
      }
      /// <summary>
      /// totalSlots, usedSlots and unreservedSlots are non-nullable int leaves, unlike
      /// FailoverLevel in DasConfigInfo. For example, UsedSlots read from the root gives "" +
      /// _Resolver + "usedSlots".
      /// </summary>
      public global::QuabeVia.PropertyPath TotalSlots {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "totalSlots", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath UsedSlots {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "usedSlots", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath UnreservedSlots {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "unreservedSlots", typeof(int)); }
      }
      /// <summary>
      /// totalVms, totalHosts and totalGoodHosts follow the same int leaf form.
      /// </summary>
      public global::QuabeVia.PropertyPath TotalVms {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "totalVms", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath TotalHosts {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "totalHosts", typeof(int)); }
      }
      public global::QuabeVia.PropertyPath TotalGoodHosts {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "totalGoodHosts", typeof(int)); }
      }
      /// <summary>
      /// Nested meta type for the inner SlotInfo server class. Its own static MirroredType hides
      /// the outer one within it, so GetMyType here reports the nested type.
      /// </summary>
      public class SlotInfo : global::VmomiSupport.MetaTypes.Vmomi.DynamicData {
         private static System.Type MirroredType = typeof(global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo);
         public SlotInfo(System.Type pt, string pp) : base(pt, pp) {
         }
         protected override System.Type GetMyType() {
            return MirroredType;
         }
         public static global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo PropertyPath {
            get { return new global::VmomiSupport.MetaTypes.Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo(MirroredType, ""); }
         }
         /// <summary>
         /// numVcpus, cpuMHz and memoryMB are int leaves whose segments keep their mixed case
         /// exactly as written.
         /// </summary>
         public global::QuabeVia.PropertyPath NumVcpus {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "numVcpus", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath CpuMHz {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "cpuMHz", typeof(int)); }
         }
         public global::QuabeVia.PropertyPath MemoryMB {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "memoryMB", typeof(int)); }
         }
      }
      /// <summary>
      /// Array container for SlotInfo with only a length path. SlotInfo_ above returns a single
      /// node rather than this container.
      /// </summary>
      public class SlotInfoArray : global::VmomiSupport.PropertyContainer {
         public SlotInfoArray(System.Type pt, string pp) : base(pt, pp) {
         }
         public global::QuabeVia.PropertyPath Length {
            get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
         }
      }
   }
   public class DasFailoverLevelAdvancedRuntimeInfoArray : global::VmomiSupport.PropertyContainer {
      public DasFailoverLevelAdvancedRuntimeInfoArray(System.Type pt, string pp) : base(pt, pp) {
      }
      public global::QuabeVia.PropertyPath Length {
         get { return new global::QuabeVia.PropertyPath(this._Provider, this._Path + this._Resolver + "length"); }
      }
   }
}
