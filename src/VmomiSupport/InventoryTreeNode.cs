using System;
using System.Collections.Generic;
using System.Linq;
using Vmomi;

namespace VmomiSupport {
   /// <summary>
   /// An inventory node as the views use it: its managed object, its parent and child nodes, and
   /// the events raised when its data changes or it leaves the inventory. The events are raised
   /// on the thread that applies the updates.
   /// </summary>
   public class InventoryTreeNode : TopologyNode {
      private readonly InventoryData mOwner;

      internal InventoryTreeNode(InventoryData owner, ManagedEntity entity) : base(entity) {
         mOwner = owner;
      }

      internal InventoryData Owner {
         get { return mOwner; }
      }

      /// <summary>
      /// Raised with the node after updates changed any of its values.
      /// </summary>
      public event InventoryNodeChangeHandler DataChangeListeners;

      /// <summary>
      /// Raised with the node and its custom field values after they change.
      /// </summary>
      public event QuabeVia.PropertyChangeListener<InventoryTreeNode, CustomFieldsManager.ValueArray> CustomValueChangeListeners;

      /// <summary>
      /// Raised with the node when it has left the inventory.
      /// </summary>
      public event InventoryNodeChangeHandler NodeRemovalListeners;

      public ManagedEntity ManagedObject {
         get { return Entity; }
      }

      public InventoryTreeNode ParentNode {
         get { return mParentNode; }
      }

      public int ChildCount {
         get {
            lock (mChildren) {
               return mChildren.Count;
            }
         }
      }

      public List<InventoryTreeNode> childNodes {
         get {
            // A pool's machines are its children too, as the hosts' tree shows them (their parent
            // is a folder).
            InventoryTreeNode[] machines = mOwner.MachineNodesIn(Entity);
            lock (mChildren) {
               return new List<InventoryTreeNode>(mChildren).Union(machines).ToList();
            }
         }
      }

      /// <summary>
      /// The node of the entity that the property at path holds, such as a datacenter's vmFolder.
      /// </summary>
      internal InventoryTreeNode NodeAt(string path) {
         ManagedEntity entity = Value<ManagedEntity>(path);
         return entity == null ? null : mOwner.GetNode(entity);
      }

      /// <summary>
      /// Called with the paths whose values an update changed, before DataChangeListeners are
      /// raised; nodes that announce single properties raise their own events here.
      /// </summary>
      internal virtual void OnValuesChanged(ICollection<string> paths) {
      }

      internal void RaiseDataChanged(ICollection<string> paths) {
         OnValuesChanged(paths);
         if (CustomValueChangeListeners != null && Changed(paths, "customValue")) {
            CustomValueChangeListeners(this, Value<CustomFieldsManager.ValueArray>("customValue"));
         }
         Raise(DataChangeListeners);
      }

      internal void RaiseRemoved() {
         Raise(NodeRemovalListeners);
      }

      /// <summary>
      /// Whether one of the paths is the property or lies within it or contains it.
      /// </summary>
      internal static bool Changed(ICollection<string> paths, string property) {
         foreach (string path in paths) {
            if (path == property || path.StartsWith(property + ".") || property.StartsWith(path + ".")) {
               return true;
            }
         }
         return false;
      }

      private void Raise(InventoryNodeChangeHandler listeners) {
         if (listeners != null) {
            listeners(this);
         }
      }
   }
}
