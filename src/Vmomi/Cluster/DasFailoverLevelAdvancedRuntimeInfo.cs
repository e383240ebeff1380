// Generated in the pattern of the Eam and Vsm bindings: server API types
// named by the client code, with the members that code uses.
namespace Vmomi.Cluster {
   /// <summary>
   /// Derives from DasAdvancedRuntimeInfo, so it also carries HeartbeatDatastoreInfo_, and adds one
   /// SlotInfo plus six slot, VM and host counts.
   /// </summary>
   [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
   [System.Serializable]
   public class DasFailoverLevelAdvancedRuntimeInfo : global::Vmomi.Cluster.DasAdvancedRuntimeInfo {
      /// <summary>
      /// Hides the base factory; it passes this derived Type, so the base class's factory would not
      /// return this subtype.
      /// </summary>
      public static new global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo NewInstance() {
         return (global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo));
      }
      /// <summary>
      /// The underscore again avoids a clash with the nested SlotInfo class; the attribute keeps
      /// "slotInfo".
      /// </summary>
      protected global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo mSlotInfo_;
      /// <summary>
      /// The counts are plain int with no Optional attribute, so an unset count reads 0 and cannot
      /// be told apart from a real 0.
      /// </summary>
      protected int mTotalSlots;
      protected int mUsedSlots;
      protected int mUnreservedSlots;
      protected int mTotalVms;
      /// <summary>
      /// Nothing here ties the counts together: setting TotalSlots to 4 and UsedSlots to 6 keeps
      /// both as given, and TotalGoodHosts is not checked against TotalHosts.
      /// </summary>
      protected int mTotalHosts;
      protected int mTotalGoodHosts;
      [global::QuabeVia.FilteredAsAttribute("slotInfo")]
      public global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo SlotInfo_ {
         get { return this.mSlotInfo_; }
         set { this.mSlotInfo_ = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("totalSlots")]
      public int TotalSlots {
         get { return this.mTotalSlots; }
         set { this.mTotalSlots = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("usedSlots")]
      public int UsedSlots {
         get { return this.mUsedSlots; }
         set { this.mUsedSlots = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("unreservedSlots")]
      public int UnreservedSlots {
         get { return this.mUnreservedSlots; }
         set { this.mUnreservedSlots = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("totalVms")]
      public int TotalVms {
         get { return this.mTotalVms; }
         set { this.mTotalVms = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("totalHosts")]
      public int TotalHosts {
         get { return this.mTotalHosts; }
         set { this.mTotalHosts = value; }
      }
      [global::QuabeVia.FilteredAsAttribute("totalGoodHosts")]
      public int TotalGoodHosts {
         get { return this.mTotalGoodHosts; }
         set { this.mTotalGoodHosts = value; }
      }
      /// <summary>
      /// One slot described by vCPU count, CPU in MHz and memory in MB; unlike
      /// HeartbeatDatastoreInfo it has no array class and is held singly through SlotInfo_.
      /// </summary>
      [global::QuabeVia.VmodlVersionAttribute("vim.version.version1")]
      [System.Serializable]
      public class SlotInfo : global::Vmomi.DynamicData {
         public static new global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo NewInstance() {
            return (global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo)global::QuabeVia.DataObject.New(typeof(global::Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo));
         }
         /// <summary>
         /// All three are int and stored as given, with no unit conversion: a MemoryMB of 2048
         /// reads back as 2048.
         /// </summary>
         protected int mNumVcpus;
         protected int mCpuMHz;
         protected int mMemoryMB;
         [global::QuabeVia.FilteredAsAttribute("numVcpus")]
         public int NumVcpus {
            get { return this.mNumVcpus; }
            set { this.mNumVcpus = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("cpuMHz")]
         public int CpuMHz {
            get { return this.mCpuMHz; }
            set { this.mCpuMHz = value; }
         }
         [global::QuabeVia.FilteredAsAttribute("memoryMB")]
         public int MemoryMB {
            get { return this.mMemoryMB; }
            set { this.mMemoryMB = value; }
         }
      }
   }
}
