using System;
using System.Collections.Generic;
using QuabeVia;
using Vmomi;

namespace VmomiSupport.Inventory {
   /// <summary>
   /// The inventory tree of one service: a node per entity, placed under the node of its parent.
   /// InventoryData fills it from the property collector; the queries here read it as it stands.
   /// </summary>
   public class Topology : Topology2, ManagedEntityTopology, IDisposable {
      internal readonly object SyncRoot = new object();
      private readonly Dictionary<ManagedObject, InventoryTreeNode> mNodes =
         new Dictionary<ManagedObject, InventoryTreeNode>();
      private readonly InventoryData mInventory;
      private Folder mRoot;
      private bool mConstructed;

      internal Topology(InventoryData inventory) {
         mInventory = inventory;
      }

      /// <summary>
      /// Raised after each batch of updates that added, changed or removed entities.
      /// </summary>
      public event TopologyChangeListener ChangeListeners;

      public event TopologyEventHandler TopologyEvent;

      /// <summary>
      /// Whether the whole inventory has been loaded.
      /// </summary>
      public bool Constructed {
         get { return mConstructed; }
      }

      /// <summary>
      /// The root folder.
      /// </summary>
      public Folder Root {
         get { return mRoot; }
         internal set { mRoot = value; }
      }

      public TopologyNode GetNode(ManagedObject entity) {
         return Find(entity);
      }

      public bool Exists(ManagedObject entity) {
         return Find(entity) != null;
      }

      public string NameOf(ManagedObject entity) {
         TopologyNode node = Find(entity);
         return node == null ? null : node.Name;
      }

      public ManagedEntity ParentOf(ManagedObject entity) {
         TopologyNode node = Find(entity);
         return node == null ? null : node.Parent;
      }

      /// <summary>
      /// The entities whose parent is entity; empty when it is not in the inventory.
      /// </summary>
      public IList<ManagedEntity> ChildrenOf(ManagedObject entity) {
         List<ManagedEntity> children = new List<ManagedEntity>();
         TopologyNode node = Find(entity);
         if (node != null) {
            foreach (TopologyNode child in node.Children) {
               children.Add(child.Entity);
            }
         }
         return children;
      }

      /// <summary>
      /// The kind of entity the folder holds besides folders; null when it holds only folders.
      /// </summary>
      public Type ChildTypeOf(Folder folder) {
         FolderNode node = Find(folder) as FolderNode;
         return node == null ? null : node.FolderType;
      }

      public int ChildCountOfType<T>(ManagedObject entity) where T : ManagedEntity {
         return ChildCountOfType<T>(entity, ContainmentType.Direct);
      }

      public int ChildCountOfType<T>(ManagedObject entity, ContainmentType containment) where T : ManagedEntity {
         return EntitiesOfType<T>(entity, containment).Count;
      }

      /// <summary>
      /// The entities of type T anywhere below entity, with the virtual machines of the pools and
      /// hosts below it (a compute resource's or pool's machines, whose parents are their folders).
      /// </summary>
      public IList<T> AllDescendentsOfType<T>(ManagedObject entity) where T : ManagedEntity {
         return EntitiesOfType<T>(entity, ContainmentType.Traversal);
      }

      /// <summary>
      /// The entities of type T below entity as containment says, in tree order.
      /// </summary>
      internal List<T> EntitiesOfType<T>(ManagedObject entity, ContainmentType containment) where T : ManagedEntity {
         List<T> found = new List<T>();
         InventoryTreeNode node = Find(entity);
         if (node == null) {
            return found;
         }
         Collect(node, containment, 0, found);
         if (containment == ContainmentType.Traversal) {
            List<ManagedObject> seen = new List<ManagedObject>();
            foreach (T t in found) {
               seen.Add(t);
            }
            List<InventoryTreeNode> below = new List<InventoryTreeNode>();
            below.Add(node);
            CollectNodes(node, below);
            foreach (InventoryTreeNode n in below) {
               if (n.Entity is ResourcePool || n.Entity is HostSystem) {
                  foreach (VirtualMachine vm in mInventory.VirtualMachinesOn(n.Entity)) {
                     if (vm is T && !seen.Contains(vm)) {
                        seen.Add(vm);
                        found.Add((T)(ManagedEntity)vm);
                     }
                  }
               }
            }
         }
         return found;
      }

      private static void Collect<T>(TopologyNode node, ContainmentType containment, int depth, List<T> found)
            where T : ManagedEntity {
         foreach (TopologyNode child in node.Children) {
            bool counts = containment != ContainmentType.ChildOfDescendant || depth > 0;
            if (counts && child.Entity is T) {
               found.Add((T)child.Entity);
            }
            if (containment != ContainmentType.Direct) {
               Collect(child, containment, depth + 1, found);
            }
         }
      }

      private static void CollectNodes(TopologyNode node, List<InventoryTreeNode> found) {
         foreach (TopologyNode child in node.Children) {
            found.Add((InventoryTreeNode)child);
            CollectNodes(child, found);
         }
      }

      /// <summary>
      /// The resource pool of a virtual machine, or a pool itself.
      /// </summary>
      public ResourcePool ResourcePoolOf(ManagedObject entity) {
         return mInventory.ResourcePoolFor[entity];
      }

      /// <summary>
      /// The switch of a distributed port group.
      /// </summary>
      public DistributedVirtualSwitch DvsOf(Vmomi.Dvs.DistributedVirtualPortgroup portgroup) {
         DVPortgroupNode node = Find(portgroup) as DVPortgroupNode;
         return node == null ? null : node.Dvs;
      }

      public Vmomi.Dvs.DistributedVirtualPortgroupArray UplinkPortgroupsOf(DistributedVirtualSwitch dvs) {
         DVSNode node = Find(dvs) as DVSNode;
         return node == null ? null : node.UplinkPGs;
      }

      /// <summary>
      /// Forgets every node; the topology stays empty afterwards.
      /// </summary>
      public void Dispose() {
         lock (SyncRoot) {
            mNodes.Clear();
         }
      }

      // ---- filled by InventoryData

      internal InventoryTreeNode Find(ManagedObject entity) {
         if (entity == null) {
            return null;
         }
         lock (SyncRoot) {
            InventoryTreeNode node;
            return mNodes.TryGetValue(entity, out node) ? node : null;
         }
      }

      internal ICollection<InventoryTreeNode> Nodes {
         get {
            lock (SyncRoot) {
               return new List<InventoryTreeNode>(mNodes.Values);
            }
         }
      }

      internal void Add(InventoryTreeNode node) {
         mNodes[node.Entity] = node;
      }

      /// <summary>
      /// Takes the node out of the table and the tree; its children stay, without a parent node,
      /// until their own removal or a new parent comes.
      /// </summary>
      internal void Remove(InventoryTreeNode node) {
         mNodes.Remove(node.Entity);
         Place(node, null);
         lock (node.mChildren) {
            foreach (InventoryTreeNode child in node.mChildren) {
               child.mParentNode = null;
            }
            node.mChildren.Clear();
         }
      }

      /// <summary>
      /// Puts the node under the node of the parent its values name; true when that moved it.
      /// </summary>
      internal bool Relink(InventoryTreeNode node) {
         InventoryTreeNode parent = null;
         if (node.Parent != null) {
            mNodes.TryGetValue(node.Parent, out parent);
         }
         if (parent == node.mParentNode) {
            return false;
         }
         Place(node, parent);
         return true;
      }

      private static void Place(InventoryTreeNode node, InventoryTreeNode parent) {
         if (node.mParentNode != null) {
            lock (node.mParentNode.mChildren) {
               node.mParentNode.mChildren.Remove(node);
            }
         }
         node.mParentNode = parent;
         if (parent != null) {
            lock (parent.mChildren) {
               parent.mChildren.Add(node);
            }
         }
      }

      internal void RaiseChanged(TopologyChangeEventArgs args) {
         TopologyChangeListener listeners = ChangeListeners;
         if (listeners != null) {
            listeners(args);
         }
      }

      internal void MarkConstructed() {
         lock (SyncRoot) {
            mConstructed = true;
         }
         TopologyEventHandler handler = TopologyEvent;
         if (handler != null) {
            handler(this, new TopologyEventArgs(TopologyEventType.Loaded));
         }
      }
   }
}
