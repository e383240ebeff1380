using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using Vmomi;
using VmomiSupport;
using InventoryTypes = VpxClientCommon.Util.Inventory.Types;

namespace VpxClientCommon
{
   /// <summary>
   /// The inventory tree: the entities under the roots given (InitTree, AddInventory), as the
   /// client's inventory holds them. TreeFilter names the types of entity shown; a container is
   /// also shown when an entity of those types lies below it. The folders a datacenter holds for
   /// its hosts, virtual machines, datastores and networks are not shown themselves: their
   /// contents hang from the datacenter, for the folders that fit the TreeStyle (Physical: hosts,
   /// Virtual: virtual machines, Datastores, Networks; any other style: all four). The tree
   /// follows the inventory's changes and keeps its selection (and, with check boxes, each
   /// entity's check state). Each node's Tag is its NodeInfo; the tree is told of each node added.
   /// A label edited (DoBeginEdit) renames the entity; a node, or a list's rows (DragEventData),
   /// dragged onto a node is told to OnDrop, the tree's DragObjects holding what is dragged; an
   /// entity the inventory loses is told to OnRemoveManagedObject.
   /// </summary>
   public class NavView : ViewData, VimNavView
   {
      public delegate void RemoveManagedObjectHandler(ManagedObject mo);
      public delegate void OnDragDropHandler(NavView navView, object draggedNode, TreeNode dropTargetTreeNode);

      public NavTree mTree;

      /// <summary>
      /// The splitter between the tree and the view beside it (placed by whoever holds both).
      /// </summary>
      public Splitter m_splitter;

      private TreeStyles mTreeStyle = TreeStyles.Unspecified;
      private TreeFilters mTreeFilter = TreeFilters.All;
      private Options mBehavior = Options.None;
      private bool mShowDomainSelector = true;
      private bool mSelectionOnlyMode;
      private bool mSerializable = true;
      private bool mAutoExpandAll;
      private bool mCanShowVMs = true;
      private bool mNeedsRefresh;
      // The thread that made the tree: before its handle exists, an update from another thread
      // (InvokeRequired is false then) waits for the handle rather than touch the tree.
      private readonly System.Threading.Thread mOwner = System.Threading.Thread.CurrentThread;

      private readonly List<ManagedEntity> mRoots = new List<ManagedEntity>();
      private readonly List<InventoryData> mInventories = new List<InventoryData>();
      private readonly Dictionary<ManagedObject, TreeNode> mNodes = new Dictionary<ManagedObject, TreeNode>();
      private readonly List<InventoryTypes> mHiddenTypes = new List<InventoryTypes>();

      public event EventHandler TreeStyleChanged;
      public event SelectionChangedEventHandler SelectionChanged;
      public event RemoveManagedObjectHandler OnRemoveManagedObject;
      public event OnDragDropHandler OnDrop;

      public NavView()
      {
         mTree = new NavTree(this);
         mTree.Name = "mTree";
         mTree.Dock = DockStyle.Fill;
         mTree.HideSelection = false;
         mTree.AfterSelect += new TreeViewEventHandler(OnAfterSelect);
         mTree.AfterLabelEdit += new NodeLabelEditEventHandler(OnAfterLabelEdit);
         mTree.ItemDrag += new ItemDragEventHandler(OnItemDrag);
         mTree.DragOver += new DragEventHandler(OnDragOver);
         mTree.DragDrop += new DragEventHandler(OnDragDrop);
         mTree.AllowDrop = true;
         Controls.Add(mTree);
         m_splitter = new Splitter();
         m_splitter.Dock = DockStyle.Left;
      }

      /// <summary>
      /// A tree placed in a view with no layout of its own stands at the view's left.
      /// </summary>
      public override void Init(Form main, Control parent, long styleEx)
      {
         base.Init(main, parent, styleEx);
         if (Dock == DockStyle.None && parent != null)
         {
            Dock = DockStyle.Left;
         }
      }

      #region Properties

      public TreeStyles TreeStyle
      {
         get { return mTreeStyle; }
         set
         {
            if (mTreeStyle == value)
            {
               return;
            }
            mTreeStyle = value;
            RefreshTree();
            if (TreeStyleChanged != null)
            {
               TreeStyleChanged(this, EventArgs.Empty);
            }
         }
      }

      public TreeFilters TreeFilter
      {
         get { return mTreeFilter; }
         set
         {
            mTreeFilter = value;
            RefreshTree();
         }
      }

      public Options Behavior
      {
         get { return mBehavior; }
         set { mBehavior = value; }
      }

      public bool ShowDomainSelector
      {
         get { return mShowDomainSelector; }
         set { mShowDomainSelector = value; }
      }

      /// <summary>
      /// The tree is only used to pick an entity.
      /// </summary>
      public bool SelectionOnlyMode
      {
         get { return mSelectionOnlyMode; }
         set
         {
            mSelectionOnlyMode = value;
            mTree.IsSelectionOnly = value;
         }
      }

      public bool Serializable
      {
         get { return mSerializable; }
         set { mSerializable = value; }
      }

      public bool AutoExpandAll
      {
         get { return mAutoExpandAll; }
         set { mAutoExpandAll = value; }
      }

      /// <summary>
      /// False keeps virtual machines out of the tree, whatever the filter.
      /// </summary>
      public bool CanShowVMs
      {
         get { return mCanShowVMs; }
         set
         {
            mCanShowVMs = value;
            RefreshTree();
         }
      }

      public NavTree NavTree
      {
         get { return mTree; }
      }

      public TreeView NavTreeEx
      {
         get { return mTree; }
      }

      /// <summary>
      /// The entity of the selected node; setting it selects the node that shows the entity, if the
      /// tree shows it.
      /// </summary>
      public ManagedObject SelectedObject
      {
         get
         {
            return NavViewUtils.ToManagedObject(mTree.SelectedNode);
         }
         set
         {
            if (value == null)
            {
               if (mTree.SelectedNode != null)
               {
                  mTree.SelectedNode = null;
                  FireSelectionChanged();
               }
               return;
            }
            TreeNode node;
            if (!mNodes.TryGetValue(value, out node) && value.Service.Inventory.GetParent(value) is ComputeResource)
            {
               // A root pool and a host outside a cluster are shown by their compute resource's node.
               mNodes.TryGetValue(value.Service.Inventory.GetParent(value), out node);
            }
            if (node != null && mTree.SelectedNode != node)
            {
               mTree.SelectedNode = node;
            }
         }
      }

      public TreeNode SelectedNode
      {
         get { return mTree.SelectedNode; }
      }

      public NodeInfo InfoForSelectedNode
      {
         get
         {
            return mTree.SelectedNode != null ? mTree.SelectedNode.Tag as NodeInfo : null;
         }
      }

      #endregion

      #region Roots

      /// <summary>
      /// Shows the tree under root, in place of what the view showed.
      /// </summary>
      public void InitTree(ManagedEntity root)
      {
         Clear();
         AddInventory(root);
      }

      /// <summary>
      /// Adds the whole inventory of a connection, from its root folder.
      /// </summary>
      public void AddInventory(InventoryData inventory)
      {
         AddInventory(inventory.Root.ManagedObject);
      }

      public void AddInventory(ManagedEntity root)
      {
         if (root == null || mRoots.Contains(root))
         {
            return;
         }
         mRoots.Add(root);
         InventoryData inventory = root.Service.Inventory;
         if (!mInventories.Contains(inventory))
         {
            mInventories.Add(inventory);
            inventory.InventoryChangeListeners += new InventoryUpdatesHandler(OnInventoryChanged);
         }
         RefreshTree();
      }

      public void Clear()
      {
         foreach (InventoryData inventory in mInventories)
         {
            inventory.InventoryChangeListeners -= new InventoryUpdatesHandler(OnInventoryChanged);
         }
         mInventories.Clear();
         mRoots.Clear();
         bool hadSelection = mTree.SelectedNode != null;
         mTree.Nodes.Clear();
         mNodes.Clear();
         if (hadSelection)
         {
            FireSelectionChanged();
         }
      }

      #endregion

      #region Tree

      /// <summary>
      /// Builds the tree again from the inventory, keeping the selection and the expanded nodes
      /// where the entity is still shown. A tree that keeps its state (Serializable, not only for
      /// picking) always has a selection: an entity no longer shown (removed, or not of this tree
      /// style) hands it to the node that held it, else to the first node.
      /// </summary>
      public void RefreshTree()
      {
         ManagedObject selected = SelectedObject;
         ManagedObject selectedParent = mTree.SelectedNode == null ? null : NavViewUtils.ToManagedObject(mTree.SelectedNode.Parent);
         Dictionary<ManagedObject, TreeViewEx.CheckBoxStateEx> checks = new Dictionary<ManagedObject, TreeViewEx.CheckBoxStateEx>();
         List<ManagedObject> expanded = new List<ManagedObject>();
         foreach (KeyValuePair<ManagedObject, TreeNode> entry in mNodes)
         {
            if (mTree.CheckBoxesEx)
            {
               checks[entry.Key] = mTree.GetCheckBoxStateEx(entry.Value);
            }
            if (entry.Value.IsExpanded)
            {
               expanded.Add(entry.Key);
            }
         }
         mTree.BeginUpdate();
         try
         {
            mTree.Nodes.Clear();
            mNodes.Clear();
            foreach (ManagedEntity root in mRoots)
            {
               InventoryTreeNode node = root.Service.Inventory.GetNode(root);
               if (node != null)
               {
                  AddNode(mTree.Nodes, node);
               }
            }
            foreach (KeyValuePair<ManagedObject, TreeNode> entry in mNodes)
            {
               TreeViewEx.CheckBoxStateEx state;
               if (checks.TryGetValue(entry.Key, out state))
               {
                  mTree.SetCheckBoxStateEx(entry.Value, state);
               }
            }
            if (mAutoExpandAll)
            {
               mTree.ExpandAll();
            }
            else
            {
               foreach (TreeNode node in mTree.Nodes)
               {
                  node.Expand();
               }
            }
            foreach (ManagedObject entity in expanded)
            {
               TreeNode node;
               if (mNodes.TryGetValue(entity, out node))
               {
                  node.Expand();
               }
            }
         }
         finally
         {
            mTree.EndUpdate();
         }
         TreeNode keep;
         if (selected != null && mNodes.TryGetValue(selected, out keep))
         {
            mTree.SelectedNode = keep;
         }
         else if (mSerializable && !mSelectionOnlyMode && mTree.Nodes.Count > 0)
         {
            mTree.SelectedNode = selectedParent != null && mNodes.TryGetValue(selectedParent, out keep) ? keep : mTree.Nodes[0];
         }
         else if (selected != null)
         {
            FireSelectionChanged();
         }
         TakePendingObjects();
         OnTreeRefreshed();
      }

      /// <summary>
      /// The tree has been built again (its nodes are new).
      /// </summary>
      protected virtual void OnTreeRefreshed()
      {
      }

      /// <summary>
      /// A new entity's parent is expanded, and its name offered for editing, once the tree shows
      /// them (InventoryCommon's pending objects, set by the commands that make entities).
      /// </summary>
      private void TakePendingObjects()
      {
         if (mSelectionOnlyMode)
         {
            return;
         }
         TreeNode node;
         ManagedObject expand = Util.InventoryCommon.PendingExpandObject;
         if (expand != null && mNodes.TryGetValue(expand, out node))
         {
            Util.InventoryCommon.PendingExpandObject = null;
            node.Expand();
         }
         ManagedObject edit = Util.InventoryCommon.PendingEditObject;
         if (edit != null && mNodes.TryGetValue(edit, out node))
         {
            Util.InventoryCommon.PendingEditObject = null;
            node.EnsureVisible();
            mTree.SelectedNode = node;
            DoBeginEdit(node);
         }
      }

      private void AddNode(TreeNodeCollection into, TopologyNode node)
      {
         TreeNode treeNode = new TreeNode(Util.Helper.UnescapeSpecialCharacters(node.Name));
         NavNodeInfo info = new NavNodeInfo();
         info.Node = node;
         treeNode.Tag = info;
         into.Add(treeNode);
         mNodes[node.Entity] = treeNode;
         mTree.OnNodeAdded(treeNode);
         AddChildren(treeNode.Nodes, node);
      }

      private void AddChildren(TreeNodeCollection into, TopologyNode node)
      {
         bool datacenter = node.Entity is Datacenter;
         foreach (TopologyNode child in node.Children)
         {
            if (datacenter && child.Entity is Folder)
            {
               // The datacenter's own folders lend it their contents.
               if (StyleShows(NodeType(child.Entity)))
               {
                  AddChildren(into, child);
               }
            }
            else if (node.Entity is ComputeResource && child.Entity is ResourcePool)
            {
               // A compute resource stands for its root pool, whose contents hang from it.
               AddChildren(into, child);
            }
            else if (node.Entity is ComputeResource && !(node.Entity is ClusterComputeResource))
            {
               // A compute resource outside a cluster stands for its host.
            }
            else if (child.Entity is Vmomi.Dvs.DistributedVirtualPortgroup &&
                     node.Entity.Service.Inventory.Topology.DvsOf((Vmomi.Dvs.DistributedVirtualPortgroup)child.Entity) != null)
            {
               // A port group hangs from its switch.
            }
            else if (Shows(child))
            {
               AddNode(into, child);
            }
         }
         if (node.Entity is DistributedVirtualSwitch)
         {
            VmomiSupport.Inventory.Topology topology = node.Entity.Service.Inventory.Topology;
            foreach (Vmomi.Dvs.DistributedVirtualPortgroup portgroup in
                     topology.AllDescendentsOfType<Vmomi.Dvs.DistributedVirtualPortgroup>(topology.Root))
            {
               TopologyNode portgroupNode = topology.GetNode(portgroup);
               if (topology.DvsOf(portgroup) == node.Entity && portgroupNode != null && Shows(portgroupNode))
               {
                  AddNode(into, portgroupNode);
               }
            }
         }
         if (mTreeStyle == TreeStyles.Physical && node.Entity is ResourcePool)
         {
            // The hosts' tree shows no virtual machine folders: a machine hangs from its pool.
            InventoryData inventory = node.Entity.Service.Inventory;
            foreach (VirtualMachine vm in inventory.VirtualMachinesOn(node.Entity))
            {
               TopologyNode vmNode = inventory.Topology.GetNode(vm);
               if (vmNode != null && Shows(vmNode))
               {
                  AddNode(into, vmNode);
               }
            }
         }
      }

      /// <summary>
      /// Whether a node is in the tree: its type passes the filter, or a node below it does.
      /// </summary>
      private bool Shows(TopologyNode node)
      {
         InventoryTypes type = NodeType(node.Entity);
         if (mHiddenTypes.Contains(type))
         {
            return false;
         }
         if (Passes(type))
         {
            return true;
         }
         bool datacenter = node.Entity is Datacenter;
         foreach (TopologyNode child in node.Children)
         {
            if (datacenter && child.Entity is Folder && !StyleShows(NodeType(child.Entity)))
            {
               continue;
            }
            if (Shows(child))
            {
               return true;
            }
         }
         return false;
      }

      private bool Passes(InventoryTypes type)
      {
         if ((type == InventoryTypes.VirtualMachine || type == InventoryTypes.Template) && !mCanShowVMs)
         {
            return false;
         }
         TreeFilters bit = FilterOf(type);
         return bit != TreeFilters.None && (mTreeFilter & bit) != 0;
      }

      private bool StyleShows(InventoryTypes folderType)
      {
         switch (mTreeStyle)
         {
            case TreeStyles.Physical:
               return folderType == InventoryTypes.ComputeResourceFolder;
            case TreeStyles.Virtual:
               return folderType == InventoryTypes.VirtualMachineFolder;
            case TreeStyles.Datastores:
               return folderType == InventoryTypes.DatastoreFolder;
            case TreeStyles.Networks:
               return folderType == InventoryTypes.NetworkFolder;
            default:
               return true;
         }
      }

      private static TreeFilters FilterOf(InventoryTypes type)
      {
         switch (type)
         {
            case InventoryTypes.Datacenter: return TreeFilters.Datacenters;
            case InventoryTypes.DatacenterFolder: return TreeFilters.DatacenterFolders;
            case InventoryTypes.VirtualMachineFolder: return TreeFilters.VirtualMachineFolders;
            case InventoryTypes.ComputeResourceFolder: return TreeFilters.ComputeResourceFolders;
            case InventoryTypes.DatastoreFolder: return TreeFilters.DatastoreFolders;
            case InventoryTypes.NetworkFolder: return TreeFilters.NetworkFolders;
            case InventoryTypes.StandAloneComputeResource:
            case InventoryTypes.Cluster: return TreeFilters.ComputeResources;
            case InventoryTypes.HostSystem: return TreeFilters.HostSystems;
            case InventoryTypes.VirtualMachine: return TreeFilters.VirtualMachines;
            case InventoryTypes.Template: return TreeFilters.Templates;
            case InventoryTypes.ResourcePool: return TreeFilters.ResourcePools;
            case InventoryTypes.VirtualApp: return TreeFilters.VirtualApps;
            case InventoryTypes.Datastore: return TreeFilters.Datastores;
            case InventoryTypes.Network: return TreeFilters.Networks;
            case InventoryTypes.DistributedVirtualSwitch: return TreeFilters.DistributedVirtualSwitches;
            case InventoryTypes.DVPortGroup: return TreeFilters.DVPortGroup;
            case InventoryTypes.StoragePod: return TreeFilters.StoragePods;
            default: return TreeFilters.None;
         }
      }

      public InventoryTypes NodeType(TreeNode node)
      {
         return NodeType(NavViewUtils.ToManagedObject(node));
      }

      private static InventoryTypes NodeType(ManagedObject entity)
      {
         return VpxClientCommon.Util.Inventory.GetTypeUsingLocalInfo(entity);
      }

      public TreeNode GetNode(ManagedObject entity)
      {
         TreeNode node;
         return entity != null && mNodes.TryGetValue(entity, out node) ? node : null;
      }

      public void SetTreeFilter(TreeFilters filter)
      {
         TreeFilter = filter;
      }

      /// <summary>
      /// Whether entities of the entity's type are shown by this view (and its tree style).
      /// </summary>
      public bool EntityTypePotentiallyBelongsInView(ManagedObject entity)
      {
         InventoryTypes type = NodeType(entity);
         return !mHiddenTypes.Contains(type) && Passes(type) && StyleHolds(type);
      }

      /// <summary>
      /// Whether the tree style holds entities of the type: a datacenter is in each, the others
      /// under the folders of their kind (the hosts' tree holds the machines too).
      /// </summary>
      private bool StyleHolds(InventoryTypes type)
      {
         switch (type)
         {
            case InventoryTypes.Datacenter:
            case InventoryTypes.DatacenterFolder:
               return true;
            case InventoryTypes.VirtualMachine:
            case InventoryTypes.Template:
            case InventoryTypes.VirtualApp:
               return StyleShows(InventoryTypes.VirtualMachineFolder) || StyleShows(InventoryTypes.ComputeResourceFolder);
            case InventoryTypes.Datastore:
            case InventoryTypes.StoragePod:
               return StyleShows(InventoryTypes.DatastoreFolder);
            case InventoryTypes.Network:
            case InventoryTypes.DistributedVirtualSwitch:
            case InventoryTypes.DVPortGroup:
               return StyleShows(InventoryTypes.NetworkFolder);
            case InventoryTypes.VirtualMachineFolder:
            case InventoryTypes.DatastoreFolder:
            case InventoryTypes.NetworkFolder:
               return StyleShows(type);
            default:
               return StyleShows(InventoryTypes.ComputeResourceFolder);
         }
      }

      public void ExpandNodeIfRepresented(ManagedObject entity)
      {
         TreeNode node = GetNode(entity);
         if (node != null)
         {
            node.Expand();
         }
      }

      public bool ShowingType(InventoryTypes type)
      {
         return !mHiddenTypes.Contains(type);
      }

      public void ShowType(InventoryTypes type, bool visibility)
      {
         if (visibility)
         {
            mHiddenTypes.Remove(type);
         }
         else if (!mHiddenTypes.Contains(type))
         {
            mHiddenTypes.Add(type);
         }
         RefreshTree();
      }

      #endregion

      #region Selection, renaming and dragging

      /// <summary>
      /// The entity selected, whether or not the tree has the focus: the views and toolbars beside
      /// the tree ask for it while the focus is on them.
      /// </summary>
      public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         ManagedObject selected = SelectedObject;
         if (selected == null)
         {
            return null;
         }
         ArrayList list = new ArrayList(1);
         list.Add(selected);
         return list;
      }

      /// <summary>
      /// Whether two contexts are of the same connection and hold the same data.
      /// </summary>
      public static bool AreEquivalent(VimContext a, VimContext b)
      {
         return Util.Helper.AreEquivalent(a, b);
      }

      /// <summary>
      /// Renames the selected entity (Edit > Rename) by editing its label, while the tree has the
      /// focus; otherwise the caller asks its other view.
      /// </summary>
      public override bool DoRename()
      {
         if (mTree.SelectedNode == null || !mTree.Focused)
         {
            return false;
         }
         DoBeginEdit(mTree.SelectedNode);
         return true;
      }

      /// <summary>
      /// Removes the selected entity (Edit > Remove), while the tree has the focus, as the tree's
      /// context menu removes one of its kind; otherwise the caller asks its other view. The root
      /// folder and a distributed switch's uplink port group are not removed.
      /// </summary>
      public override bool DoRemove()
      {
         ManagedObject selected = SelectedObject;
         if (selected == null || !mTree.Focused || mSelectionOnlyMode ||
             selected == selected.Service.Inventory.Root.ManagedObject)
         {
            return false;
         }
         ArrayList entities = new ArrayList(1);
         entities.Add(selected);
         if (selected is VirtualMachine)
         {
            VpxClient.Common.UiCommands.VirtualMachine.RemoveMulti(entities, false);
         }
         else if (selected is VirtualApp)
         {
            VpxClient.Common.UiCommands.VirtualApp.RemoveFromInventory((VirtualApp)selected);
         }
         else if (selected is Vmomi.Dvs.DistributedVirtualPortgroup)
         {
            Vmomi.Dvs.DistributedVirtualPortgroup portgroup = (Vmomi.Dvs.DistributedVirtualPortgroup)selected;
            if (Util.Helper.IsUplinkPortGroup(portgroup))
            {
               return false;
            }
            Util.Helper.DestroyDvPortGroups(new List<Vmomi.Dvs.DistributedVirtualPortgroup>(new[] { portgroup }));
         }
         else if (selected is Network)
         {
            // The network menu's Remove takes distributed port groups only.
            return false;
         }
         else if (selected is Datastore)
         {
            VpxClient.Common.UiCommands.Datastore.RemoveMulti(entities);
         }
         else if (selected is HostSystem || (selected is ComputeResource && !(selected is ClusterComputeResource)))
         {
            // A host outside a cluster is its compute resource's node, which removes it.
            VpxClient.Common.UiCommands.HostSystem.Remove(entities);
         }
         else
         {
            VpxClient.Common.Util.Helper.DestroyManagedEntity(entities);
         }
         return true;
      }

      /// <summary>
      /// Lets the user edit the node's label; the new name renames its entity.
      /// </summary>
      public void DoBeginEdit(TreeNode node)
      {
         if (node == null)
         {
            return;
         }
         mTree.LabelEdit = true;
         if (!node.IsEditing)
         {
            node.BeginEdit();
         }
      }

      private void OnAfterLabelEdit(object sender, NodeLabelEditEventArgs e)
      {
         mTree.LabelEdit = false;
         Vmomi.ManagedEntity entity = NavViewUtils.ToManagedObject(e.Node) as Vmomi.ManagedEntity;
         if (e.Label == null || entity == null)
         {
            e.CancelEdit = true;
            return;
         }
         string name = e.Label.Trim();
         string message = string.Empty;
         // The tree shows the name the server gives once the rename is done.
         e.CancelEdit = true;
         if (name == Util.Helper.UnescapeSpecialCharacters(entity.Service.Inventory.Topology.NameOf(entity)))
         {
            return;
         }
         if (!Util.Helper.ValidateEntityName(name, entity.GetType(), entity, ref message))
         {
            Util.Dialogs.ShowError(message);
            return;
         }
         try
         {
            TaskMonitor.Watch(entity.Rename(Util.Helper.EscapeSpecialCharacters(name)));
         }
         catch (Exception ex)
         {
            Util.Dialogs.ShowException(ex);
         }
      }

      private void OnItemDrag(object sender, ItemDragEventArgs e)
      {
         TreeNode node = e.Item as TreeNode;
         if (node != null && !mSelectionOnlyMode && NavViewUtils.ToManagedObject(node) != null)
         {
            mTree.DragObjects.Add(NavViewUtils.ToManagedObject(node));
            mTree.DoDragDrop(node, DragDropEffects.Move);
         }
      }

      private void OnDragOver(object sender, DragEventArgs e)
      {
         TreeNode target = mTree.GetNodeAt(mTree.PointToClient(new Point(e.X, e.Y)));
         e.Effect = target != null && DraggedObject(e.Data) != null ? DragDropEffects.Move : DragDropEffects.None;
      }

      private void OnDragDrop(object sender, DragEventArgs e)
      {
         TreeNode target = mTree.GetNodeAt(mTree.PointToClient(new Point(e.X, e.Y)));
         object dragged = DraggedObject(e.Data);
         if (target != null && dragged != null && dragged != target && OnDrop != null)
         {
            // A list's rows are handed on as the tree's own drag hands on its objects.
            VpxClient.DragEventData rows = e.Data as VpxClient.DragEventData;
            if (rows != null)
            {
               mTree.DragObjects.Clear();
               mTree.DragObjects.AddRange(rows.Objects);
            }
            OnDrop(this, dragged, target);
         }
      }

      /// <summary>
      /// What is dragged: a node of a tree, a node of the inventory, or an entity.
      /// </summary>
      private static object DraggedObject(System.Windows.Forms.IDataObject data)
      {
         foreach (Type type in new[] { typeof(TreeNode), typeof(InventoryTreeNode), typeof(ManagedObject) })
         {
            foreach (string format in data.GetFormats())
            {
               object value = data.GetData(format);
               if (type.IsInstanceOfType(value))
               {
                  return value;
               }
            }
         }
         return null;
      }

      private void TellRemoved(InventoryTreeNode[] removedNodes)
      {
         RemoveManagedObjectHandler handler = OnRemoveManagedObject;
         if (handler == null)
         {
            return;
         }
         foreach (InventoryTreeNode node in removedNodes)
         {
            if (node != null && node.ManagedObject != null)
            {
               handler(node.ManagedObject);
            }
         }
      }

      #endregion

      #region Events

      private void OnAfterSelect(object sender, TreeViewEventArgs e)
      {
         FireSelectionChanged();
      }

      private void FireSelectionChanged()
      {
         if (SelectionChanged != null)
         {
            SelectionChanged(this);
         }
      }

      /// <summary>
      /// The inventory changed (on the thread that applies the server's updates): the tree is
      /// built again on the view's thread.
      /// </summary>
      private void OnInventoryChanged(InventoryData inventory, InventoryTreeNode[] changedNodes, InventoryTreeNode[] removedNodes)
      {
         if (removedNodes != null && removedNodes.Length > 0 && OnRemoveManagedObject != null)
         {
            if (InvokeRequired)
            {
               if (IsHandleCreated)
               {
                  BeginInvoke(new MethodInvoker(delegate { TellRemoved(removedNodes); }));
               }
            }
            else
            {
               TellRemoved(removedNodes);
            }
         }
         if (!InvokeRequired && (IsHandleCreated || System.Threading.Thread.CurrentThread == mOwner))
         {
            RefreshTree();
         }
         else if (IsHandleCreated)
         {
            BeginInvoke(new MethodInvoker(RefreshTree));
         }
         else
         {
            mNeedsRefresh = true;
         }
      }

      protected override void OnHandleCreated(EventArgs e)
      {
         base.OnHandleCreated(e);
         if (mNeedsRefresh)
         {
            mNeedsRefresh = false;
            RefreshTree();
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            Clear();
         }
         base.Dispose(disposing);
      }

      #endregion

      /// <summary>
      /// What the view keeps for each node of its tree.
      /// </summary>
      internal class NavNodeInfo : NodeInfo
      {
         private bool mIsConnected;
         private string mSupplementalText;
         private TopologyNode mNode;
         private object mPerfViewInfo;

         public bool IsConnected
         {
            get { return mIsConnected; }
            set { mIsConnected = value; }
         }

         public string SupplementalText
         {
            get { return mSupplementalText; }
            set { mSupplementalText = value; }
         }

         public TopologyNode Node
         {
            get { return mNode; }
            set { mNode = value; }
         }

         public object PerfViewInfo
         {
            get { return mPerfViewInfo; }
            set { mPerfViewInfo = value; }
         }
      }
   }
}
