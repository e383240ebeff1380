using QuabeVia;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// A vApp: its summary, its state and its networks.
   /// </summary>
   public class VirtualAppNode : ResourcePoolNode, VirtualAppNode3 {
      internal VirtualAppNode(InventoryData inventory, VirtualApp vapp) : base(inventory, vapp) {
      }

      /// <summary>
      /// Raised with the vApp's networks when they change.
      /// </summary>
      public event PropertyChangeListener<VirtualAppNode, NetworkArray> NetworksChangeListeners;

      public new VirtualApp ManagedObject {
         get { return (VirtualApp)Entity; }
      }

      public VirtualApp.Summary vAppSummary {
         get { return Value<VirtualApp.Summary>("summary"); }
      }

      public bool IsVAppRunning {
         get {
            VirtualApp.Summary summary = vAppSummary;
            return summary != null && summary.VAppState == VirtualApp.VAppState.started;
         }
      }

      public Vmomi.Ext.ManagedByInfo ManagedBy {
         get { return Value<Vmomi.Ext.ManagedByInfo>("vAppConfig.managedBy"); }
      }

      /// <summary>
      /// The vApp this vApp is in (the nearest one above it), null when it is in none.
      /// </summary>
      public VirtualAppNode ParentVAppNode {
         get { return NearestVApp(ParentNode); }
      }

      /// <summary>
      /// The first vApp among node and the resource pools above it, null when there is none.
      /// </summary>
      internal static VirtualAppNode NearestVApp(InventoryTreeNode node) {
         for (; node is ResourcePoolNode; node = node.ParentNode) {
            if (node is VirtualAppNode) {
               return (VirtualAppNode)node;
            }
         }
         return null;
      }

      internal override void OnValuesChanged(System.Collections.Generic.ICollection<string> paths) {
         if (NetworksChangeListeners != null && Changed(paths, "network")) {
            NetworksChangeListeners(this, Value<NetworkArray>("network"));
         }
      }
   }
}
