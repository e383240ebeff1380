/*
 * Hosts a navigation tree (NavView), a property pane (PropView) and a toolbar inside one
 * main-application view, wires their events together, and routes selection, history, context
 * menus, rename, remove and drag-and-drop through them. Init builds the child views once;
 * OnFirstVimContext and the VimContext setter then root the tree at the inventory and pick a tree
 * style from a view-type key carried in the context. Init reads the service through VimContext, so
 * a context must be stored before Init runs; the setter stores it before falling back to
 * OnFirstVimContext. Drops on the tree are dispatched by dragged and target entity type to move,
 * migrate, relocate or network-reconfigure commands, after fault-tolerance checks that can prune
 * the shared drag list and ask for confirmation. A nested traverser steps through prop-view
 * content and then through tree nodes in pre-order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VpxClientCommon;
using VpxClientCommon.Util;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using QuabeVia;
using VmomiSupport.Inventory;
using VmomiSupport;
using Vmomi;
using Vmomi.Core;
using VpxClient.Common.Localization;
using VpxClient.Common;
using VpxClient.Home;
using VpxClient.DVS;
using VpxClient.Cluster.ClusterProperties.DAS;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient
{
   using Common.Util;
   /// <summary>
   /// The main inventory view, contains all common functions of navview and propview.
   /// </summary>
   public class InventoryView : ViewData, VimInventoryView
   {
      /// <summary>
      /// Property id under which the view type travels in the context data; VimContextSpec requests
      /// it and the VimContext setter reads it back with the same key.
      /// </summary>
      public const string KEY_VIEWTYPE = "ViewtypeKey";

      /// <summary>
      /// Stays null until Init runs, and Init and OnFirstVimContext use that null as their "not yet
      /// built" test.
      /// </summary>
      private NavView _navView;
      /// <summary>
      /// Created in Init and tied to the nav view; filtering, CanRemove and Selectable are answered
      /// by it alone.
      /// </summary>
      private PropView _propView;
      /// <summary>
      /// Built in InitializeComponent; its visibility and height decide the top dock padding of
      /// this view.
      /// </summary>
      private Toolbars.InventoryToolbarContainer _toolbarContainer;
      /// <summary>
      /// Defaults to VI_MAIN_INVENTORY on each context set and is replaced by the key's value when
      /// present; it picks the tree style and is recorded with each history entry.
      /// </summary>
      private EvteTo.CustomControls.ViewID _viewType;

      /// <summary>
      /// Read-only view of the view type taken from the most recent context.
      /// </summary>
      public EvteTo.CustomControls.ViewID InventoryViewType
      {
         get { return _viewType; }
      }

      /// <summary>
      /// Creates the toolbar container and reads most layout and accessibility values from the
      /// class's resource set; the fixed top padding of 32 only holds until DoResetDockPadding
      /// recomputes it from the toolbar height.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(InventoryView));
         _toolbarContainer = new Toolbars.InventoryToolbarContainer();
         this.SuspendLayout();
         // 
         // m_toolbarContainer
         // 
         _toolbarContainer.AccessibleDescription = resources.GetString("m_toolbarContainer.AccessibleDescription");
         _toolbarContainer.AccessibleName = resources.GetString("m_toolbarContainer.AccessibleName");
         _toolbarContainer.Active = false;
         _toolbarContainer.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("m_toolbarContainer.Anchor")));
         _toolbarContainer.AutoArrangeButtons = true;
         _toolbarContainer.AutoScroll = ((bool)(resources.GetObject("m_toolbarContainer.AutoScroll")));
         _toolbarContainer.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("m_toolbarContainer.AutoScrollMargin")));
         _toolbarContainer.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("m_toolbarContainer.AutoScrollMinSize")));
         _toolbarContainer.BackColor = System.Drawing.SystemColors.Control;
         _toolbarContainer.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("m_toolbarContainer.BackgroundImage")));
         _toolbarContainer.BorderColor = System.Drawing.SystemColors.ControlDark;
         _toolbarContainer.BorderStyle = System.Windows.Forms.BorderStyle.None;
         _toolbarContainer.BottomSeparator = true;
         _toolbarContainer.ButtonsStartPosition = new System.Drawing.Point(4, 2);
         _toolbarContainer.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TO_LeftOfButton;
         _toolbarContainer.CanHideToolbar = true;
         _toolbarContainer.CanShowButtonsTextOptions = true;
         _toolbarContainer.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("m_toolbarContainer.Dock")));
         _toolbarContainer.Enabled = ((bool)(resources.GetObject("m_toolbarContainer.Enabled")));
         _toolbarContainer.Font = ((System.Drawing.Font)(resources.GetObject("m_toolbarContainer.Font")));
         _toolbarContainer.GapBetweenButtons = 2;
         _toolbarContainer.HasBorder = false;
         _toolbarContainer.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("m_toolbarContainer.ImeMode")));
         _toolbarContainer.LeftSeparator = false;
         _toolbarContainer.Location = ((System.Drawing.Point)(resources.GetObject("m_toolbarContainer.Location")));
         _toolbarContainer.Name = "m_toolbarContainer";
         _toolbarContainer.RightSeparator = false;
         _toolbarContainer.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("m_toolbarContainer.RightToLeft")));
         _toolbarContainer.Size = ((System.Drawing.Size)(resources.GetObject("m_toolbarContainer.Size")));
         _toolbarContainer.SlidingBtnText = "";
         _toolbarContainer.StyleEx = 0L;
         _toolbarContainer.TabIndex = ((int)(resources.GetObject("m_toolbarContainer.TabIndex")));
         _toolbarContainer.TabStyleButtons = false;
         _toolbarContainer.TopSeparator = false;
         _toolbarContainer.ViewID = EvteTo.CustomControls.ViewID.VI_MAIN_INVENTORY;
         _toolbarContainer.ViewType = EvteTo.CustomControls.ViewType.VIEW_TOOLBAR;
         _toolbarContainer.Visible = ((bool)(resources.GetObject("m_toolbarContainer.Visible")));
         // 
         // main_inventory_view
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(_toolbarContainer);
         this.DockPadding.Top = 32;
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "InventoryView";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ViewID = EvteTo.CustomControls.ViewID.VI_MAIN_INVENTORY_NAME_ID;
         this.Views.Add(_toolbarContainer);
         this.ViewType = EvteTo.CustomControls.ViewType.VIEW_MAINAPP;
         this.ResumeLayout(false);
      }

      /// <summary>
      /// Constructor
      /// </summary>
      public InventoryView()
         : base()
      {
         // This call is required by the Windows.Forms Form Designer.
         InitializeComponent();

         //remember to set this.Name
         this.Name = "MainInventory";
      }

      /// <summary>
      /// Get the list of properties that must be fetched as a single spec on
      /// the first VimContext.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         // Returns a spec holding only the view-type id, so the first context carries no
         // managed-object properties, just the key.
         get
         {
            // Override the default implementation that fetches all props of
            // the ManagedObject. We don't need any props on Inventory but we
            // still want the Viewtype key passed to us as the part of VimContext.
            DynamicPropertySpecImpl desiredPropSpec = new DynamicPropertySpecImpl();
            // Registered with the ViewID type so the setter can read it back through
            // Properties<ViewID>.
            desiredPropSpec.AddPropertyId(typeof(EvteTo.CustomControls.ViewID), KEY_VIEWTYPE);
            return desiredPropSpec;
         }
      }

      /// <summary>
      /// Makes sure the child views exist, marks the tree serializable for multi-host inventories,
      /// then roots the tree at the inventory root.
      /// </summary>
      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         if (_navView == null)
         {
            // Builds the child views lazily; the setter can reach this method before anyone calls
            // Init, and Init returns at once if the nav view already exists.
            Init(this.TopLevelControl as Form, this.Parent, 0);
         }
         // A single-host inventory leaves Serializable false, and the VimContext setter reads that
         // flag to force the Physical style.
         if (!this.mVimContext.Service.Inventory.IsSingleHost)
         {
            this._navView.Serializable = true;
         }
         // With no inventory root the tree is left empty and InitTree is not called.
         if (this.mVimContext.Service.Inventory.Root == null)
         {
            return;
         }
         VmomiSupport.Service serviceInstance = this.mVimContext.Service;
         // The root is passed as a ManagedEntity, which InitTree builds the tree beneath.
         _navView.InitTree((ManagedEntity)serviceInstance.Inventory.Root.ManagedObject);
      }

      #region VimComponent
      /// <summary>
      /// Initialize UI with VimContext.
      /// </summary>
      public override VimContext VimContext
      {
         // A null context or a context without a service is ignored, so the previous context stays
         // in effect.
         set
         {
            if (value == null || value.Service == null)
               return;
            this.mVimContext = value;
            // Reset before every read so a context without the key does not inherit the previous
            // view type.
            _viewType = EvteTo.CustomControls.ViewID.VI_MAIN_INVENTORY;
            if (value.Data != null)
            {
               try
               {
                  // When the key is missing the lookup can throw; the catch only traces and leaves
                  // the default in place.
                  _viewType = value.Data.Properties<EvteTo.CustomControls.ViewID>(
                     KEY_VIEWTYPE);
               }
               catch (Exception ex)
               {
                  this.Log.Trace("Inventory View does not have ViewType set! NavView will set viewtype to default!");
               }
            }
            // On the first call OnFirstVimContext builds and roots the views; afterwards the nav
            // view is handed the new context directly.
            if (_navView == null)
            {
               //This should never happen
               this.OnFirstVimContext();
            }
            else
            {
               _navView.VimContext = value;
            }

            // Non-serializable trees, which OnFirstVimContext leaves for single-host inventories,
            // always show the Physical style whatever the view type.
            if (!_navView.Serializable)
            {
               _navView.TreeStyle = TreeStyles.Physical;
            }
            else
            {
               //only execute the rest if the user wants to switch view types
               //if they click on a link to switch back to the main inventory list,
               //we don't switch to that view.
               if (_viewType != EvteTo.CustomControls.ViewID.VI_MAIN_INVENTORY)
               {
                  // The boolean result is not needed here; unmatched view types simply leave the
                  // current style alone.
                  this.SetNavViewTreeStyle();
               }
            }

            // Cleared first so the flag reflects only the values of this context and not of an
            // earlier one.
            this.AllowContextChildOverwrite(false);
            // We only allow Overwriting if atleast one of the objects in the value is ManagedObject
            if (this.mVimContext != null && this.mVimContext.Data != null)
            {
               // Scans the context values and turns overwriting on at the first ManagedObject; a
               // context of only non-managed values leaves it off.
               for (int index = 0; index < this.mVimContext.Data.Values.Length; index++)
               {
                  if (this.mVimContext.Data.Values[index] is ManagedObject)
                  {
                     this.AllowContextChildOverwrite(true);
                     break;
                  }
               }
            }
         }

         // The setter stores into mVimContext, and reading goes through the base implementation.
         get
         {
            return base.VimContext;
         }
      }

      /// <summary>
      /// Set the NavView Tree Style based on the view type.
      /// Only change the TreeStyle if the new one is different
      /// </summary>
      private bool SetNavViewTreeStyle()
      {
         // Four view types map to styles: VMONLY to Physical, VMTEMPLATEONLY to Virtual,
         // DATASTORESONLY to Datastores and NETWORKSONLY to Networks; each branch also marks the
         // tree serializable.
         if (_viewType == EvteTo.CustomControls.ViewID.VI_MAIN_INVENTORY_VMONLY)
         {
            this._navView.Serializable = true;
            if (_navView.TreeStyle != TreeStyles.Physical)
            {
               _navView.TreeStyle = TreeStyles.Physical;
            }
            return true;
         }
         else if (_viewType == EvteTo.CustomControls.ViewID.VI_MAIN_INVENTORY_VMTEMPLATEONLY)
         {
            this._navView.Serializable = true;
            if (_navView.TreeStyle != TreeStyles.Virtual)
            {
               _navView.TreeStyle = TreeStyles.Virtual;
            }
            return true;
         }
         else if (_viewType == EvteTo.CustomControls.ViewID.VI_MAIN_INVENTORY_DATASTORESONLY)
         {
            this._navView.Serializable = true;
            if (_navView.TreeStyle != TreeStyles.Datastores)
            {
               _navView.TreeStyle = TreeStyles.Datastores;
            }
            return true;
         }
         else if (_viewType == EvteTo.CustomControls.ViewID.VI_MAIN_INVENTORY_NETWORKSONLY)
         {
            this._navView.Serializable = true;
            if (_navView.TreeStyle != TreeStyles.Networks)
            {
               _navView.TreeStyle = TreeStyles.Networks;
            }
            return true;
         }
         // Any other view type, including VI_MAIN_INVENTORY, leaves both style and Serializable
         // untouched and reports false.
         return false;
      }

      /// <summary>
      /// The types of entity the main tree shows in a tree style (the view shown).
      /// </summary>
      private static TreeFilters TreeFilterOf(TreeStyles style)
      {
         // Every listed style includes datacenters and datacenter folders so the containers above
         // each subtree stay visible.
         TreeFilters datacenters = TreeFilters.Datacenters | TreeFilters.DatacenterFolders;
         // For example Datastores yields Datacenters, DatacenterFolders, DatastoreFolders,
         // Datastores and StoragePods, with no VirtualMachines or HostSystems bits, which steers
         // OnDragDrop to the root datastore folder.
         switch (style)
         {
            // Physical combines the compute hierarchy with the VMs and templates under it, so it
            // carries both the VirtualMachines and HostSystems bits.
            case TreeStyles.Physical:
               return datacenters | TreeFilters.ComputeResourceFolders | TreeFilters.ComputeResources |
                  TreeFilters.HostSystems | TreeFilters.ResourcePools | TreeFilters.VirtualApps |
                  TreeFilters.VirtualMachines | TreeFilters.Templates;
            case TreeStyles.Virtual:
               return datacenters | TreeFilters.VirtualMachineFolders | TreeFilters.VirtualApps |
                  TreeFilters.VirtualMachines | TreeFilters.Templates;
            case TreeStyles.Datastores:
               return datacenters | TreeFilters.DatastoreFolders | TreeFilters.Datastores | TreeFilters.StoragePods;
            case TreeStyles.Networks:
               return datacenters | TreeFilters.NetworkFolders | TreeFilters.Networks |
                  TreeFilters.DistributedVirtualSwitches | TreeFilters.DVPortGroup;
            default:
               // Any style not listed shows every entity type.
               return TreeFilters.All;
         }
      }

      /// <summary>
      /// Init.
      /// </summary>
      public override void Init( Form main, Control parent, long styleEx )
      {
         // Makes Init callable repeatedly; only the first call builds the views and subscribes the
         // handlers.
         if ( this._navView != null )
            return;

         // The toolbar is initialised before the nav view so it exists when selection events start
         // reaching it.
         _toolbarContainer.Init( null, this, 0 );

         _navView = new NavView();
         // With the constructor's name this becomes "MainInventory.NavView".
         _navView.Name = this.Name + ".NavView";
         // The tree's filter names the types its style shows; the views beside the tree read it
         // (a datacenter's Datastores and Networks tabs, the folder a folder dropped on a
         // datacenter goes to), so it follows the style before they are told of the change.
         _navView.TreeStyleChanged += delegate { _navView.TreeFilter = TreeFilterOf(_navView.TreeStyle); };
         // Reads the service through VimContext, so a context must already be stored when Init
         // runs; the "expAll" user option turns on automatic expansion.
         _navView.AutoExpandAll = this.VimContext.Service.UserOptions.IsSpecified("expAll");

         // Routes right-clicks in the tree to OnShowingContextMenu, which picks a menu by node
         // type.
         _navView.NavTree.ShowingContextMenu += new EvteTo.CustomControls.TreeContextMenuEventHandler(OnShowingContextMenu);

         _navView.ViewID = EvteTo.CustomControls.ViewID.VI_MAIN_NAV_ID;
         _navView.ViewType = EvteTo.CustomControls.ViewType.VIEW_MAINAPP;
         _navView.HasBorder = true;
         _navView.ShowDomainSelector = false;
         _navView.Behavior = Options.ShowDCNodes | Options.ShowVMNodes;
         // Removal lets this view drop perf charts and consoles, and drops go through the
         // type-based dispatch below.
         _navView.OnRemoveManagedObject += new NavView.RemoveManagedObjectHandler(OnManagedObjectRemovedFromNavView);
         _navView.OnDrop += new NavView.OnDragDropHandler(OnDragDropInNavView);
         // The nav view is initialised with serialize, label-edit and timeout-in-init styles
         // before the prop view is created.
         _navView.Init(main, this, ViewStyle.VIEW_SERIALIZE | ViewStyle.VIEW_EDITLABEL | ViewStyle.VIEW_TIMEOUT_IN_INIT);

         // Create propview

         _propView = new PropView();
         // The prop view gets the main property id and a sunken border, and must be initialised
         // before the nav view's PostInit.
         _propView.ViewID = EvteTo.CustomControls.ViewID.VI_MAIN_PROPERTY_ID;
         _propView.ViewType = EvteTo.CustomControls.ViewType.VIEW_MAINAPP;
         _propView.Init(main, this, ViewStyle.VIEW_SUNKENBORDER | ViewStyle.VIEW_BORDER);

         // Init must have come before complete
         _navView.PostInit();

         // Add the views to our list of controls and views

         Controls.AddRange(new Control[] 
         { 
            _propView, 
            _navView.m_splitter, 
            _navView 
         }
               );

         // Registering both children in Views lets the ViewData base include them when it forwards
         // view notifications.
         Views.Add(_navView);
         Views.Add(_propView);

         // Associates the prop pane with the tree so its content can be driven from the tree
         // selection.
         _propView.AssociatedNavView = _navView;
         // Every tree selection updates this view's history and toolbar and also the main window's
         // history navigation toolbar.
         _navView.SelectionChanged += new SelectionChangedEventHandler( this.SelectionChanged );
         _navView.SelectionChanged += new SelectionChangedEventHandler( Globals.TheApp.MainView.HistoryNavToolbar.OnSelectionChanged );

         // A content change in the prop pane is treated as a selection change, while a view change
         // only refreshes the toolbar.
         _propView.ContentChanged += new EvteTo.CustomControls.ContentChangedEventHandler( this.OnContentChanged );
         _propView.ViewChanged +=new EvteTo.CustomControls.ViewChangedEventHandler(this.OnViewChanged);

         // Publishes this tree globally; whichever instance runs Init last is the one stored.
         Globals.TheNavView = _navView;
      }

      private void OnDragDropInNavView(NavView navView, object draggedNode, TreeNode dropTargetTreeNode)
      {
         // The dragged item can arrive as an InventoryTreeNode, a plain TreeNode or a
         // ManagedObject, and each is reduced to its managed object.
         ManagedObject dragObj = null;
         if (draggedNode is InventoryTreeNode)
         {
            dragObj = (draggedNode as InventoryTreeNode).ManagedObject;
         }
         else if (draggedNode is TreeNode)
         {
            dragObj = (draggedNode as TreeNode).ToManagedObject();
         }
         else if (draggedNode is ManagedObject)
         {
            dragObj = (ManagedObject)draggedNode;
         }
         // Anything that does not resolve to a managed object ends the drop silently.
         if (dragObj == null)
         {
            return;
         }

         // The target is read from the data node behind the tree node the item was dropped on.
         TopologyNode dropTargetDataNode = dropTargetTreeNode.ToDataNode();
         ManagedObject dropTarget = dropTargetDataNode.Entity;

         // Only the first dragged object's type picks a branch, while most branches act on the
         // whole DragObjects list; the folder and datacenter test comes first, so a VM dropped on
         // a folder is moved rather than migrated.
         try
         {
            if (dragObj is ManagedEntity)
            {
               if (dropTarget is Folder || dropTarget is Datacenter)
               {
                  DragDropOnFolderOrDC(navView, dragObj, dropTarget);
                  return;
               }
            }
            // Clusters are excluded here, so dragging a cluster onto anything other than a folder
            // or datacenter does nothing.
            if (dragObj is ComputeResource && !(dragObj is ClusterComputeResource))
            {
               DragDropStandaloneComputeResource(navView.NavTree.DragObjects, dropTarget);
               return;
            }
            if (dragObj is VirtualMachine)
            {
               DragDropVMs(dragObj, dropTarget, navView);
               return;
            }
            if (dragObj is ResourcePool)
            {
               DragDropResourcePools(navView.NavTree.DragObjects, dropTarget);
               return;
            }
            if (dragObj is HostSystem)
            {
               DragDropHosts(navView.NavTree.DragObjects, dragObj, dropTarget);
               return;
            }
         }
         catch (Exception err)
         {
            // Exceptions from any command or check are shown to the user instead of escaping the
            // drop handler.
            Dialogs.ShowException(err);
         }
      }

      private static void DragDropOnFolderOrDC(NavView navView, ManagedObject draggedObj, ManagedObject dropTarget)
      {
         // Works on the tree's own DragObjects list, so the items added here and the VMs removed
         // by the migration check change that shared list.
         ArrayList dragObjects = navView.NavTree.DragObjects;
         // A drop without a recorded multi-selection still moves the single dragged object.
         if (dragObjects.Count == 0)
         {
            dragObjects.Add(draggedObj);
         }
         // Only the first dragged object is tested; a rejected host stops the whole drop with a
         // maintenance-mode error.
         if (draggedObj is HostSystem && !IsDragDropAllowed(draggedObj as HostSystem))
         {
            Dialogs.ShowError(Resource.GetString("vpxClient.NavTree.HostMaintenanceMode"), Resource.GetString("Common.Util.Error"));
            return;
         }
         // Dragging a switch also drags its port groups: every port group in the switch's
         // datacenter whose DvsOf is the switch is appended so they move together.
         if (draggedObj is DistributedVirtualSwitch)
         {
            InventoryData inv = draggedObj.Service.Inventory;
            Topology topology = inv.Topology;
            Datacenter dc = inv.DatacenterFor[draggedObj as ManagedEntity];
            ICollection<Vmomi.Dvs.DistributedVirtualPortgroup> dvpgs = VmomiSupport.Inventory.Utils.AllDescendentsOfType<Vmomi.Dvs.DistributedVirtualPortgroup>(dc);
            foreach (Vmomi.Dvs.DistributedVirtualPortgroup dvpg in dvpgs)
            {
               if (topology.DvsOf(dvpg) == draggedObj)
               {
                  dragObjects.Add(dvpg);
               }
            }
         }
         // The check can remove VMs from dragObjects and may ask the user; a false result cancels
         // the move.
         if (CheckIfMigrateAllowed((ManagedEntity)dropTarget, dragObjects))
         {
            // Folders receive the entities directly; datacenters go through OnDragDrop, which can
            // redirect a single folder to a root folder.
            if (dropTarget is Folder)
            {
               VpxClient.Common.UiCommands.Folder.MoveInto(dropTarget as Folder, ConvertToManagedEntityArray(dragObjects));
               return;
            }
            OnDragDrop(navView, ConvertToManagedEntityArray(dragObjects), (Datacenter)dropTarget);
         }
      }

      private static bool IsDragDropAllowed(HostSystem host)
      {
         // Returns false only when all hold: the node exists, its parent is a cluster node, the
         // host is not notResponding and it is not in maintenance mode. A standalone host, or a
         // clustered host in maintenance mode, is allowed.
         HostSystemNode node = (HostSystemNode)host.Service.Inventory.GetNode(host);
         if (node != null && node.ParentNode is ClusterNode && node.ConnectionState != HostSystem.ConnectionState.notResponding && !Helper.HostInMaintenanceMode(host))
         {
            return false;
         }
         return true;
      }

      private static void DragDropStandaloneComputeResource(ArrayList entities, ManagedObject dropTarget)
      {
         // Only a cluster accepts a standalone compute resource; any other target leaves the drop
         // without effect.
         if (dropTarget is ClusterComputeResource)
         {
            HostSystemArray hosts = new HostSystemArray();
            // Each entry is cast to ComputeResource, and the host behind it is what gets moved
            // into the cluster.
            foreach (ComputeResource cr in entities)
            {
               HostSystem host = cr.Service.Inventory.HostFor[cr];
               if (host != null)
               {
                  hosts.Append(host);
               }
               else
               {
                  // A compute resource without a host is traced and skipped, so the others still
                  // move.
                  QuabeVia.Utils.Log.Trace(string.Format("ComputeResource {0} missing child HostSystem found during drag'n'drop", cr.ToString()));
               }
            }
            // The hosts collected above are moved into the cluster as one command.
            VpxClient.Common.UiCommands.Cluster.MoveInto((ClusterComputeResource)dropTarget, hosts);
         }
      }

      private void DragDropVMs(ManagedObject draggedObj, ManagedObject dropTarget, NavView navView)
      {
         // Every entry of DragObjects is cast to VirtualMachine, so this path expects a VM-only
         // drag list.
         VirtualMachineArray vms = new VirtualMachineArray();
         foreach (VirtualMachine vm in navView.NavTree.DragObjects)
         {
            vms.Append(vm);
         }
         // On a compute resource, only the first dragged VM is compared with its current owner:
         // the same one means a move into the root pool, a different one means a migration with no
         // pool.
         if (dropTarget is ComputeResource)
         {
            if (dropTarget == draggedObj.Service.Inventory.ComputeResourceFor[draggedObj as VirtualMachine])
            {
               if (dropTarget is ClusterComputeResource)
               {
                  // A cluster's root pool may be missing, in which case nothing is moved.
                  var node = (ClusterNode)dropTarget.Service.Inventory.GetNode(dropTarget);
                  ResourcePoolNode rootResPool = node.RootResourcePool;
                  if (rootResPool != null)
                  {
                     MoveIntoResourcePool(navView.NavTree.DragObjects, rootResPool.ManagedObject);
                  }
               }
               else if (dropTarget is ComputeResource)
               {
                  var node = (ComputeResourceNode)dropTarget.Service.Inventory.GetNode(dropTarget);
                  MoveIntoResourcePool(navView.NavTree.DragObjects, node.RootResourcePool.ManagedObject);
               }
               return;
            }
            else
            {
               // Passes null as the pool, leaving its choice to the migrate command.
               VpxClient.Common.UiCommands.VirtualMachine.Migrate(vms, (ComputeResource)dropTarget, null);
               return;
            }
         }
         else if (dropTarget is ResourcePool)
         {
            // Pool targets go through MoveIntoResourcePool, which splits the list into pool moves
            // and migrations.
            MoveIntoResourcePool(navView.NavTree.DragObjects, dropTarget);
            return;
         }
         else if (dropTarget is HostSystem)
         {
            // A host target migrates all dragged VMs to that host with no pool given.
            VpxClient.Common.UiCommands.Cluster.MigrateHost(vms, (HostSystem)dropTarget, null);
            return;
         }
         if (dropTarget is Network)
         {
            // A network target reconfigures the VMs' networking; a datastore target relocates
            // their storage; other target types do nothing.
            DragDropVMsOnNetwork(dropTarget, navView);
            return;
         }
         else if (dropTarget is Datastore)
         {
            VpxClient.Common.UiCommands.VirtualMachine.RelocateDatastore(vms, dropTarget as Datastore);
         }
      }

      private static void DragDropVMsOnNetwork(ManagedObject dropTarget, NavView navView)
      {
         // One filter spec per VM lets a single RetrieveContents call gather the networks of every
         // VM's host.
         ReconfigureVmNetworking hostReconfigureHelper = new ReconfigureVmNetworking();
         VirtualMachineArray selectedVms = new VirtualMachineArray();
         PropertyCollector.FilterSpecArray filterSpecArray = null;
         filterSpecArray = new PropertyCollector.FilterSpecArray();
         foreach (VirtualMachine vm in navView.NavTree.DragObjects)
         {
            selectedVms.Append(vm);
            filterSpecArray.Append(CreateFilterSpec(vm));
         }
         PropertyCollector.ObjectContentArray objContentArr = dropTarget.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray);
         // The prompt appears only when some host lacks the target network, because of the
         // short-circuit; answering No cancels, and Yes or a clean check continues.
         if (!ProcessObjectContents(objContentArr, dropTarget as Network) && MessageBox.Show(Resource.GetString("DragDropVmOnNetworkWarning"), Resource.GetString("Warning"), MessageBoxButtons.YesNo) == DialogResult.No)
         {
            return;
         }
         // Errors are reported once the mass reconfigure finishes, through
         // OnMassReconfigureCompleted.
         hostReconfigureHelper.OnMassReconfigureCompleted += OnMassReconfigureCompleted;
         // The source network is the tree's selected object when it is a Network and null
         // otherwise; the drop target is the destination.
         hostReconfigureHelper.MassReconfigureVmNetworking(selectedVms, false, navView.SelectedObject as Network, dropTarget as Network);
      }

      private static void DragDropResourcePools(ArrayList pools, ManagedObject dropTarget)
      {
         // Clusters and standalone compute resources redirect the drop to their root pool; any
         // other target is passed on and ignored there unless it is a pool.
         if (dropTarget is ClusterComputeResource)
         {
            var node = (ClusterNode)dropTarget.Service.Inventory.GetNode(dropTarget);
            ResourcePoolNode rootResPool = node.RootResourcePool;
            // A cluster without a known root pool leaves the pools where they are.
            if (rootResPool != null)
            {
               MoveIntoResourcePool(pools, rootResPool.ManagedObject);
            }
         }
         else if (dropTarget is ComputeResource)
         {
            var node = (ComputeResourceNode)dropTarget.Service.Inventory.GetNode(dropTarget);
            MoveIntoResourcePool(pools, node.RootResourcePool.ManagedObject);
         }
         else
         {
            MoveIntoResourcePool(pools, dropTarget);
         }
      }

      private void DragDropHosts(ArrayList hosts, ManagedObject draggedObj, ManagedObject dropTarget)
      {
         // Hosts only move into a cluster; every other target is ignored. Each entry of the list
         // is cast to HostSystem.
         if (dropTarget is ClusterComputeResource)
         {
            HostSystemArray hostArray = new HostSystemArray();
            foreach (HostSystem host in hosts)
            {
               hostArray.Append(host);
            }
            VpxClient.Common.UiCommands.Cluster.MoveInto((ClusterComputeResource)dropTarget, hostArray);
         }
      }

      private static PropertyCollector.FilterSpec CreateFilterSpec(VirtualMachine vm)
      {
         // Starts at the VM and follows its summary.runtime.host path, so the results include the
         // VM's host.
         PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();
         PropertyCollector.ObjectSpec objSpec = PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = vm;
         filterSpec.ObjectSet.Append(objSpec);
         PropertyCollector.TraversalSpec vmTraversalSpec = PropertyCollector.TraversalSpec.NewInstance();
         vmTraversalSpec.Type = typeof(VirtualMachine);
         vmTraversalSpec.Path = MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary.Runtime.Host;
         objSpec.SelectSet.Append(vmTraversalSpec);
         // The only property collected is the host's network list, which ProcessObjectContents
         // compares against the target.
         filterSpec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(
             new PropertyPath[] {
                        MetaTypes.Vmomi.HostSystem.PropertyPath.Network});
         return filterSpec;
      }

      private static bool ProcessObjectContents(PropertyCollector.ObjectContentArray ocArr, Network destNw)
      {
         // Returns false at the first host whose network list lacks the destination and true
         // otherwise; hosts without a network value and an empty result both count as passing. For
         // VMs on hosts A and B where only A has the network, the result is false.
         foreach (PropertyCollector.ObjectContent oc in ocArr)
         {
            if (oc.Obj is HostSystem)
            {
               foreach (DynamicProperty dp in oc.PropSet)
               {
                  if (dp.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Network &&
                      dp.Val != null &&
                      !((dp.Val as NetworkArray).Contains(destNw)))
                  {
                     return false;
                  }
               }
            }
         }
         return true;
      }

      private static void OnMassReconfigureCompleted(System.Text.StringBuilder errors)
      {
         // A null or empty builder means every VM reconfigured, and nothing is shown.
         if (errors != null && errors.Length != 0)
         {
            Dialogs.ShowError(errors.ToString(), Resource.GetString("Common.Util.Error"));
         }
      }

      private static void OnDragDrop(VpxClientCommon.NavView navView, ManagedEntityArray draggedEntities, Datacenter dropTargetDC)
      {
         // dragObj is set only for a single entity, so a multi-selection of folders always takes
         // the datacenter branch.
         ManagedObject dragObj = null;
         ManagedObject dropTarget = dropTargetDC;
         if (draggedEntities.Count == 1)
         {
            dragObj = draggedEntities[0];
         }
         // A lone folder dropped on a datacenter goes into the datacenter root folder matching the
         // tree filter, tested in the order VMs, hosts, datastores, networks. The Physical filter
         // contains both VirtualMachines and HostSystems, so VMs win and the folder goes to the
         // root VM folder.
         if (dragObj is Folder)
         {
            var node = (DatacenterNode)dropTargetDC.Service.Inventory.GetNode(dropTargetDC);
            // Without a data node for the datacenter the folder stays put.
            if (node != null)
            {
               if ((navView.TreeFilter & TreeFilters.VirtualMachines) != 0)
               {
                  dropTarget = node.RootVirtualMachineFolder.ManagedObject;
               }
               else if ((navView.TreeFilter & TreeFilters.HostSystems) != 0)
               {
                  dropTarget = node.RootComputeResourceFolder.ManagedObject;
               }
               else if ((navView.TreeFilter & TreeFilters.Datastores) != 0)
               {
                  dropTarget = node.RootDatastoreFolder.ManagedObject;
               }
               else if ((navView.TreeFilter & TreeFilters.Networks) != 0)
               {
                  dropTarget = node.RootNetworkFolder.ManagedObject;
               }
               VpxClient.Common.UiCommands.Folder.MoveInto((Folder)dropTarget, draggedEntities);
            }
         }
         else
         {
            // Everything else moves into the datacenter itself with all dragged entities.
            VpxClient.Common.UiCommands.Datacenter.MoveInto(dropTarget as Datacenter, draggedEntities);
         }
      }

      private static void MoveIntoResourcePool(ArrayList dragObjects, ManagedObject dropObj)
      {
         // A target that is not a pool is ignored, which DragDropResourcePools relies on for
         // non-pool targets.
         ResourcePool pool = dropObj as ResourcePool;
         if (pool == null)
         {
            return;
         }
         // The target pool's compute resource decides, below, which entities are plain moves and
         // which need a migration.
         ComputeResource computeResource = pool.Service.Inventory.ComputeResourceFor[pool];
         // The fault-tolerance check can remove secondaries from dragObjects or be cancelled by
         // the user, and a false result stops here.
         if (!CheckVmMigration(pool, dragObjects))
         {
            return;
         }
         ManagedEntityArray poolEntities = new ManagedEntityArray();
         VirtualMachineArray vms = new VirtualMachineArray();
         // Each entry is cast to ManagedEntity; VMs are judged by their current pool, pools by
         // themselves, and any other type trips a debug assert and is skipped.
         foreach (ManagedEntity entity in dragObjects)
         {
            ResourcePool resPool;
            if (entity is VirtualMachine)
            {
               resPool = entity.Service.Inventory.ResourcePoolFor[entity as VirtualMachine];
            }
            else if (entity is ResourcePool)
            {
               resPool = entity as ResourcePool;
            }
            else
            {
               VpxDebug.Assert(false);
               continue;
            }
            ComputeResource computeRes = resPool.Service.Inventory.ComputeResourceFor[resPool];
            // Same compute resource means a plain move into the pool; a VM from another compute
            // resource needs a migration; a pool from another compute resource is left out.
            // Example: VM1 already under cluster C moves into pool P of C, while VM2 from host H
            // is migrated to C with P.
            if (computeRes == computeResource)
            {
               poolEntities.Append(entity);
            }
            else if (entity is VirtualMachine)
            {
               vms.Append(entity as VirtualMachine);
            }
         }
         // Both commands can run for one drop, moves first and migrations after.
         if (poolEntities.Count > 0)
         {
            VpxClient.Common.UiCommands.ResourcePool.MoveInto(pool, poolEntities);
         }
         if (vms.Count > 0)
         {
            VpxClient.Common.UiCommands.VirtualMachine.Migrate(vms, computeResource, pool);
         }
      }

      private static bool CheckIfMigrateAllowed(ManagedEntity entity, ArrayList objectsToMigrate)
      {
         // A datacenter target has its own rules, which also remove VMs from other datacenters;
         // every other target uses the general check.
         if (entity is Datacenter)
         {
            return CheckVMsDragDropToDatacenter((Datacenter)entity, objectsToMigrate);
         }
         else
         {
            return CheckVmMigration(entity, objectsToMigrate);
         }
      }

      private static bool CheckVmMigration(ManagedEntity entity, ArrayList objectsToMigrate)
      {
         // Only VMs take part; a list without VMs passes without any dialog.
         VirtualMachineArray vmsToMigrate = ConvertToVmArray(objectsToMigrate);
         if (vmsToMigrate.Count == 0)
         {
            // there are no VMs to migrate
            return true;
         }
         // The editor is loaded with the VM set before primary and secondary roles are queried.
         IVmFaultToleranceEditorImpl ftEditor = new IVmFaultToleranceEditorImpl();
         ftEditor.Initialize(vmsToMigrate);
         bool proceed = true;
         bool atLeastOneSecondaryMigrated = false;
         bool unmigratedPriSecVmsExist = false;
         VirtualMachine primaryVm = null;
         VirtualMachine secondaryVm = null;
         VirtualMachine vmToMigrate = null;
         string entityType = "";
         // VirtualApp is tested before ResourcePool so it gets its own label; any other type
         // leaves the label empty in the messages.
         if (entity is VirtualApp)
         {
            entityType = Resource.GetString("Inventory.VirtualApp");
         }
         else if (entity is ResourcePool)
         {
            entityType = Resource.GetString("Inventory.ResourcePool");
         }
         else if (entity is Vmomi.Folder || entity is Vmomi.Datacenter)
         {
            entityType = Resource.GetString("Inventory.FolderDatacenter");
         }
         else
         {
            VpxDebug.Assert(true, "Invalid Entity type received in InventoryView.CheckVmMigration()" + entity.GetType().ToString());
         }
         // The loop walks the caller's list, so removals made here are seen by the caller when it
         // carries out the move.
         for (int i = 0; i < objectsToMigrate.Count; i++)
         {
            if (objectsToMigrate.Count == 0)
            {
               // no VMs left to migrate
               break;
            }
            vmToMigrate = objectsToMigrate[i] as VirtualMachine;
            // Non-VM entries stay in the list untouched.
            if (vmToMigrate == null)
            {
               continue;
            }
            // A VM already in the target pool keeps its placement, so it is not checked.
            if (entity is ResourcePool)
            {
               if (entity.Equals(vmToMigrate.Service.Inventory.ResourcePoolFor[vmToMigrate]))
               {
                  //vmToMigrate won't change it's resource pool, no need to verify against FT
                  continue;
               }
            }
            if (ftEditor.IsSecondaryVm(vmToMigrate))
            {
               primaryVm = ftEditor.GetPrimaryVm(vmToMigrate);
               // A secondary whose primary is not being moved is removed; the index steps back so
               // the next item is not skipped. For [S, X] with S removed at i = 0, i becomes -1
               // and the next pass reads X at 0.
               if (primaryVm == null || !objectsToMigrate.Contains(primaryVm))
               {
                  atLeastOneSecondaryMigrated = true;
                  objectsToMigrate.Remove(vmToMigrate);
                  i--;
               }
            }
            //PRIMARY (ONLY 1 SECONDARY EXISTS)
            else if (ftEditor.IsPrimaryVm(vmToMigrate))
            {
               // A primary is checked against its first secondary only; if that secondary is not
               // being moved, a warning is raised below.
               secondaryVm = ftEditor.GetSecondaryVMs(vmToMigrate)[0];
               if (secondaryVm == null || !objectsToMigrate.Contains(secondaryVm))
               {
                  unmigratedPriSecVmsExist = true;
               }
            }
         }
         // Once secondaries were dropped, a non-empty remainder gets a Yes/No warning defaulting
         // to No; an empty list gets an error and stops.
         if (atLeastOneSecondaryMigrated)
         {
            if (objectsToMigrate.Count > 0)
            {
               string warningMessage = "";
               string warningCaption = Resource.GetString("VMMigration.MigrateWarningCaption");
               if (unmigratedPriSecVmsExist)
               {
                  warningMessage = string.Format(Resource.GetString("VMMigration.MigratePrimarySecondaryVM"), entityType);
                  // The warning already covered primaries, so the flag is cleared to avoid a
                  // second prompt below.
                  unmigratedPriSecVmsExist = false;
               }
               else
               {
                  warningMessage = string.Format(Resource.GetString("VMMigration.MigrateSecondaryVM"), entityType);
               }
               DialogResult result =
                  Dialogs.ShowWarning(
                  warningMessage,
                  warningCaption, MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
               if (result == DialogResult.No)
               {
                  proceed = false;
               }
            }
            else
            {
               proceed = false;
               Dialogs.ShowError(
                  string.Format(Resource.GetString("VMMigration.MigrateSecondaryError"), entityType),
                  Resource.GetString("Common.Util.MigrateErrorCaption"));
            }
         }
         // Primaries moved without their secondary get their own Yes/No warning, defaulting to No,
         // unless the user has already declined.
         if (proceed == true)
         {
            if (unmigratedPriSecVmsExist)
            {
               DialogResult result =
                  Dialogs.ShowWarning(
                  string.Format(Resource.GetString("VMMigration.MigratePrimaryVM"),
                  entityType),
                  Resource.GetString("VMMigration.MigrateWarningCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
               if (result == DialogResult.No)
               {
                  proceed = false;
               }
            }
         }
         // True means the caller should continue with the list as it now stands, possibly shorter
         // than before.
         return proceed;
      }

      private static bool CheckVMsDragDropToDatacenter(Datacenter dc, ArrayList dropObjects)
      {
         // Missing arguments refuse the move without any dialog.
         if (dc == null || dropObjects == null)
         {
            return false;
         }

         // A drop with no VMs passes unchecked.
         VirtualMachineArray vmsToMigrate = ConvertToVmArray(dropObjects);
         if (vmsToMigrate.Count == 0)
         {
            // there are no VMs to migrate
            return true;
         }
         IVmFaultToleranceEditorImpl ftEditor = new IVmFaultToleranceEditorImpl();
         ftEditor.Initialize(vmsToMigrate);
         bool proceed = true;
         bool vmsDragDroppedOutOfDC = false;
         bool atLeastOneSecondaryDragDroppedInDC = false;
         bool unmovedPFTVmsExist = false;
         VirtualMachine vm = null;
         // Walks the caller's list, removing entries and stepping the index back so the next item
         // is not skipped.
         for (int i = 0; i < dropObjects.Count; i++)
         {
            if (dropObjects.Count == 0)
            {
               // no VMs left to migrate
               break;
            }
            vm = dropObjects[i] as VirtualMachine;
            // A non-VM entry clears every flag and proceed, so the method returns false with no
            // dialog; a list that mixes VMs with other types is refused.
            if (vm == null)
            {
               VpxDebug.Assert(true, "Invalid object type in InventoryView.CheckVMsDragDropToDatacenter()");
               unmovedPFTVmsExist = vmsDragDroppedOutOfDC = proceed = false;
               break;
            }
            // VMs from another datacenter are removed and flagged; they cannot be moved into this
            // one.
            if (!dc.Equals(vm.Service.Inventory.DatacenterFor[vm]))
            {
               dropObjects.Remove(vm);
               i--;
               vmsDragDroppedOutOfDC = true;
               continue;
            }
            // Secondaries are removed and flagged; primaries stay but raise a warning.
            if (ftEditor.IsSecondaryVm(vm))
            {
               dropObjects.Remove(vm);
               i--;
               atLeastOneSecondaryDragDroppedInDC = true;
               continue;
            }
            if (ftEditor.IsPrimaryVm(vm))
            {
               unmovedPFTVmsExist = true;
            }
         }
         // Three states: null reports nothing, true shows an error and refuses, false warns and
         // asks.
         bool? terminateMoveAction = null;
         string warningMessage = "";
         // Cases are tested in order: other-datacenter VMs together with secondaries, secondaries
         // alone, other-datacenter VMs alone, primaries alone. In the first three an emptied list
         // is an error; otherwise a warning is chosen, with a primary variant when primaries
         // remain. Example: [VM from another datacenter, secondary S] leaves the list empty,
         // giving the combined error.
         if (vmsDragDroppedOutOfDC == true && atLeastOneSecondaryDragDroppedInDC != false)
         {
            if (dropObjects.Count == 0)
            {
               warningMessage = Resource.GetString("VMMigration.DragDropCombinedError");
               terminateMoveAction = true;
            }
            else
            {
               if (unmovedPFTVmsExist)
               {
                  warningMessage = Resource.GetString("VMMigration.DragDropCombinedPrimaryDCWarning");
               }
               else
               {
                  warningMessage = Resource.GetString("VMMigration.DragDropCombinedDCWarning");
               }
               terminateMoveAction = false;
            }
         }
         else if (atLeastOneSecondaryDragDroppedInDC == true)
         {
            if (dropObjects.Count == 0)
            {
               warningMessage = Resource.GetString("VMMigration.DragDropSecondaryDCError");
               terminateMoveAction = true;
            }
            else
            {
               if (unmovedPFTVmsExist)
               {
                  warningMessage = Resource.GetString("VMMigration.DragDropPrimaryAndSecondaryDCWarning");
               }
               else
               {
                  warningMessage = string.Format(Resource.GetString("VMMigration.DragDropSecondaryDCWarning"));
               }
               terminateMoveAction = false;
            }
         }
         else if(vmsDragDroppedOutOfDC == true)
         {
            if (dropObjects.Count == 0)
            {
               warningMessage = Resource.GetString("VMMigration.DragDropOutOfDCError");
               terminateMoveAction = true;
            }
            else
            {
               if (unmovedPFTVmsExist)
               {
                  warningMessage = Resource.GetString("VMMigration.DragDropOutOfAndPrimaryDCWarning");
               }
               else
               {
                  warningMessage = Resource.GetString("VMMigration.DragDropOutOfDCWarning");
               }
               terminateMoveAction = false;
            }
         }
         else if (unmovedPFTVmsExist == true)
         {
            // Primaries alone use the general primary warning with the datacenter label.
            warningMessage = string.Format(Resource.GetString("VMMigration.MigratePrimaryVM"), Resource.GetString("Inventory.Datacenter"));
            terminateMoveAction = false;
         }
         if (terminateMoveAction == true)
         {
            Dialogs.ShowError(
               warningMessage,
               Resource.GetString("Common.Util.MigrateErrorCaption"));
            proceed = false;
         }
         else if (terminateMoveAction == false)
         {
            // Yes/No defaulting to No; only an explicit Yes keeps proceed true.
            DialogResult result =
               Dialogs.ShowWarning(
               warningMessage,
               Resource.GetString("VMMigration.MigrateWarningCaption"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2);
            if (result == DialogResult.No)
            {
               proceed = false;
            }
         }
         return proceed;
      }

      private static VirtualMachineArray ConvertToVmArray(ArrayList list)
      {
         VirtualMachineArray vmArray = new VirtualMachineArray();
         VirtualMachine vm = null;
         // Each entry is cast to ManagedEntity; only VMs are kept, in their original order.
         foreach (ManagedEntity me in list)
         {
            vm = me as VirtualMachine;
            if (vm != null)
            {
               vmArray.Append(vm);
            }
         }
         return vmArray;
      }

      private static ManagedEntityArray ConvertToManagedEntityArray(ArrayList list)
      {
         ManagedEntityArray vmArray = new ManagedEntityArray();
         // Copies every entry in order, with no filtering by type.
         foreach (ManagedEntity me in list)
         {
            vmArray.Append(me);
         }
         return vmArray;
      }

      private void OnManagedObjectRemovedFromNavView(ManagedObject mo)
      {
         // Performance charts are dropped for removed VMs, pools and compute resources, and a
         // removed VM's console is closed as well.
         if (mo is VirtualMachine || mo is ResourcePool || mo is ComputeResource)
         {
            VpxClient.Common.Util.Helper.RemovePerfCharts(mo as ManagedEntity);

         }
         if (mo is VirtualMachine)
         {
            VpxClient.Common.UiCommands.VirtualMachine.RemoveVMConsole(mo as VirtualMachine);
         }
      }

      private VimContext ConstructVimContextFrom(ArrayList selection)
      {
         // An empty selection or a null first item gives no context.
         if (selection == null || selection.Count == 0 || selection[0] == null)
         {
            return null;
         }

         VimContextImpl newCtx = new VimContextImpl();
         // The service comes from the first item, and the whole list goes in as a single property.
         newCtx.Service = (selection[0] as ManagedObject).Service;
         DynamicPropertySetImpl propSet = new DynamicPropertySetImpl();
         propSet.AddProperty(selection);
         newCtx.Data = propSet;
         return newCtx;
      }

      private void OnShowingContextMenu(object sender, EvteTo.CustomControls.TreeContextMenuEventArgs e)
      {
         // Menus are only handled for NavTree senders; anything else is ignored.
         NavTree tree = sender as NavTree;
         if (tree == null)
         {
            return;
         }
         NavView navView = tree.NavView;

         TreeNode node = e.Node;
         // A click on empty space shows the general inventory menu, at the click point in tree
         // client coordinates, only for multi-host inventories and only when the active view is an
         // inventory view.
         if (node == null)
         {
            if (!mVimContext.Service.Inventory.IsSingleHost)
            {
               EvteTo.CustomControls.VimView activeView = Globals.TheApp.GetActiveView();
               if (activeView is InventoryView)
               {
                  ContextMenuStrip strip = Helper.GetInventoryMenuEntries();
                  strip.Show(tree.NavView, tree.PointToClient(e.Location));
               }
            }
            return;
         }
         else
         {
            // The menu context holds just the clicked entity, so commands act on that node.
            ArrayList list = new ArrayList(1);
            TopologyNode dataNode = node.ToDataNode();
            ManagedObject mo = dataNode.Entity;
            list.Add(mo);
            VimComponentLoader loader = Globals.ComponentLoaderManager.GetComponentLoader(mo.Service);
            // Without a component loader for the service an error is shown and the tree is told
            // the menu closed.
            if (loader == null)
            {
               Dialogs.ShowError(Resource.GetString("VpxClient.NoComponent"));
               tree.OnContexMenuClosed(this, null);
               return;
            }
            VimInventoryContextMenus inventoryMenus =
                loader.GetComponent<VimInventoryContextMenus>("InventoryContextMenu", mo);
            // The list has one entry here, so a context is always built; a disconnected service
            // shows no menu.
            VimContext ctx = ConstructVimContextFrom(list);
            if (!ctx.Service.Connected)
            {
               return;
            }
            inventoryMenus.VimContext = ctx;
            // Removing before adding keeps a single subscription of this handler on the menu
            // component.
            inventoryMenus.InventoryContextMenuShown -= OnInventoryContextMenuCreated;
            inventoryMenus.InventoryContextMenuShown += OnInventoryContextMenuCreated;
            InventoryData inv = mo.Service.Inventory;
            // The node type picks which menu is shown and which rename item is tied to OnRename.
            switch (navView.NodeType(node))
            {
               case Inventory.Types.DatacenterFolder: // root folder
                  inventoryMenus.ShowFolderMenu(e.Location);
                  // The inventory root folder can be renamed but not removed.
                  if (list[0] == inv.Root.ManagedObject)
                  {
                     inventoryMenus.GroupRemove.Enabled = false;  // cannot remove root folder
                  }
                  inventoryMenus.GroupRename.Click += OnRename;
                  break;

               case Inventory.Types.Datacenter:
                  inventoryMenus.ShowDatacenterMenu(e.Location);
                  inventoryMenus.DatacenterRename.Click += OnRename;
                  break;

               case Inventory.Types.UnknownFolder:
               case Inventory.Types.VirtualMachineFolder:
               case Inventory.Types.ComputeResourceFolder:
               case Inventory.Types.DatastoreFolder:
                  // In a single-host inventory with no resolved host, folders show the host menu
                  // instead of the folder menu.
                  if (inv.IsSingleHost && inv.SingleHost == null)
                  {
                     inventoryMenus.ShowHostMenu(e.Location);
                  }
                  else
                  {
                     inventoryMenus.ShowFolderMenu(e.Location);
                     inventoryMenus.GroupRename.Click += OnRename;
                  }
                  break;

               case Inventory.Types.HostSystem:
               case Inventory.Types.StandAloneComputeResource:
                  inventoryMenus.ShowHostMenu(e.Location);
                  break;

               case Inventory.Types.Template:
                  // its actually a VM template but this node is never used
                  inventoryMenus.ShowVmMenu(e.Location, true, false, null);
                  inventoryMenus.TemplateRename.Click += OnRename;
                  break;

               case Inventory.Types.VirtualMachine:
                  inventoryMenus.ShowVmMenu(e.Location, true, false, null);
                  VirtualMachine vm = (VirtualMachine)list[0];
                  // Templates and plain VMs share one node type but have separate rename items.
                  if (inv.IsVirtualMachineTemplate(vm) == true)
                  {
                     inventoryMenus.TemplateRename.Click += OnRename;
                  }
                  else
                  {
                     inventoryMenus.VmRename.Click += OnRename;
                  }
                  break;

               case Inventory.Types.Cluster:
                  inventoryMenus.ShowClusterMenu(e.Location);
                  inventoryMenus.ClusterRename.Click += OnRename;
                  break;

               case Inventory.Types.ResourcePool:
                  inventoryMenus.ShowResourceGroupMenu(e.Location);
                  inventoryMenus.ResourceGroupRename.Click += OnRename;
                  break;

               case Inventory.Types.VirtualApp:
                  inventoryMenus.ShowVAppMenu(e.Location);
                  inventoryMenus.VAppRename.Click += OnRename;
                  break;

               case Inventory.Types.Datastore:
                  {
                     // Datastores count as inaccessible unless the data node is a DatastoreNode
                     // reporting Accessible.
                     bool accessible = false;
                     if (dataNode is DatastoreNode)
                     {
                        accessible = (dataNode as DatastoreNode).Accessible;
                     }
                     inventoryMenus.ShowDatastoreMenu(e.Location, accessible);
                     inventoryMenus.DatastoreRename.Click += OnRename;
                  }
                  break;

               case Inventory.Types.Network:
                  inventoryMenus.ShowNetworkMenu(e.Location, null);
                  break;

               case Inventory.Types.DVPortGroup:
                  inventoryMenus.ShowNetworkMenu(e.Location, null);
                  break;

               case Inventory.Types.DistributedVirtualSwitch:
                  inventoryMenus.ShowDVSMenu(e.Location);
                  inventoryMenus.DVSRename.Click += OnRename;
                  break;

               case Inventory.Types.StoragePod:
                  {
                     // The storage-pod menu is only available on VimInventoryContextMenus2, so the
                     // component is cast to it.
                     VimInventoryContextMenus2 inventoryMenus2 = (VimInventoryContextMenus2)inventoryMenus;
                     inventoryMenus2.ShowStoragePodMenu(e.Location);
                     inventoryMenus2.StoragePodRename.Click += OnRename;
                  }
                  break;

               // Other node types show no menu.
               default:
                  break;
            }
         }
      }

      private void OnInventoryContextMenuCreated(VimInventoryContextMenus menu, string type)
      {
         // When the shown strip closes, the tree is notified and can reset its context-menu state.
         menu.CurrentContextMenuStrip.Closed += _navView.NavTree.OnContexMenuClosed;
      }

      private void OnRename(object sender, EventArgs e)
      {
         // The node under the context menu wins; the selected node is the fallback for
         // keyboard-started renames.
         TreeNode node = _navView.NavTree.ContextMenuNode;
         if (node == null)
         {
            node = _navView.NavTree.SelectedNode;
         }

         VpxDebug.Assert(node != null);
         ManagedObject mo = node.ToManagedObject();

         // The root entity of a single-host inventory is never put into edit mode.
         if (mo is ManagedEntity && mo.Service.Inventory.IsSingleHost && Helper.IsRootNode(mo))
         {
            return;
         }
         // Starts in-place label editing on the tree node.
         _navView.DoBeginEdit(node);
      }

      public override void PostInit()
      {
         // Single-host inventories always use the Physical style and hide the domain selector.
         if (mVimContext.Service.Inventory.IsSingleHost)
         {
            _navView.TreeStyle = TreeStyles.Physical;
            _navView.ShowDomainSelector = false;
         }
         else
         {
            ArrayList list = new ArrayList();
            list.Add(typeof(HostSystem));
            list.Add(typeof(ClusterComputeResource));
            list.Add(typeof(ResourcePool));
            list.Add(typeof(VirtualApp));  
            // An inventory holding VMs but no hosts, clusters, pools or vApps opens in the Virtual
            // style, since the Physical tree would show nothing under it.
            if (!Helper.HasEntityOfTypes(mVimContext.Service.Inventory.Root, list) &&
                Helper.HasEntityOfType(mVimContext.Service.Inventory.Root, typeof(VirtualMachine)))
            {
               _navView.TreeStyle = TreeStyles.Virtual;
            }
         }
         // The toolbar's PostInit runs last, after the tree style is settled.
         _toolbarContainer.PostInit();
      }

      public void SelectionChanged( object sender )
      {
         // Only nav-view selections are recorded in history, tagged with the current view type;
         // the toolbar is refreshed for any sender.
         if ( sender is NavView )
         {
            NavView view = ( NavView )sender;
            ClientHistory.TheHistory.AddToHistory( this._viewType, view.SelectedObject );
         }
         _toolbarContainer.SelectionChanged( sender );
      }

      private void OnContentChanged(object sender, object reason)
      {
         // The reason is not used; prop-pane content changes are handled like selection changes.
         SelectionChanged(sender);
      }

      private void OnViewChanged(object sender)
      {
         // View changes refresh the toolbar only and add nothing to history.
         _toolbarContainer.SelectionChanged(sender);
      }

      /// <summary>
      /// get current selection in navview
      /// </summary>
      public object GetCurrNavViewSelectionObject()
      {
         // Passes false so focus is taken into account; returns the first selected item, or null
         // when the nav view returns no list.
         ArrayList objList = _navView.GetCurrSelectionObject(false);
         if (objList != null)
            return objList[0];
         else
            return null;
      }

      /// <summary>
      /// get current selection in propview
      /// </summary>
      public object GetCurrPropViewSelectionObject()
      {
         // Passes true so the prop-pane selection is read even without focus.
         ArrayList objList = _propView.GetCurrSelectionObject(true);
         if (objList != null)
            return objList[0];
         else
            return null;
      }

      public override ArrayList GetCurrSelectionObject(bool ignoreFocus)
      {
         ArrayList arr_navView = _navView.GetCurrSelectionObject(ignoreFocus);
         ArrayList arr_propView = _propView.GetCurrSelectionObject(ignoreFocus);

         // The tree's selection wins when the tree has focus or the prop pane reports no list;
         // otherwise the prop selection is returned.
         if (_navView.Focused || (arr_propView == null))
            return arr_navView;

         return arr_propView;
      }

      public ArrayList GetAllSelectionObject()
      {
         // Both panes are read ignoring focus, and the prop items are appended after the tree
         // items in the list the nav view returned.
         ArrayList arr_navView = _navView.GetCurrSelectionObject(true);
         ArrayList arr_propView = _propView.GetCurrSelectionObject(true);

         if (arr_propView != null)
            arr_navView.AddRange(arr_propView);

         return arr_navView;
      }

      /// <summary>
      /// Useful for Ui.GetObject after GetCurrSelectionObject which returns an empty list
      /// since the nav view doesn't have focus (bug 50346)
      /// </summary>
      public ArrayList GetPropViewAllSelectionObject()
      {
         // Reads the prop pane ignoring focus.
         return _propView.GetCurrSelectionObject(true);
      }

      /// <summary>
      /// Called to reset the state when this view instance becomes active.
      /// </summary>
      public override void ViewActivated()
      {
         // The nav view is then notified directly as well.
         base.ViewActivated();
         // Overriding ViewData.ViewActivated which propagates the 
         // notification to child-views.
         _navView.ViewActivated();
      }

      private void DoResetDockPadding()
      {
         // The top padding equals the toolbar height when it is shown and 0 when hidden, replacing
         // the fixed value from InitializeComponent.
         if (_toolbarContainer.Visible)
            this.DockPadding.Top = _toolbarContainer.Height;
         else
            this.DockPadding.Top = 0;
      }

      /// <summary>
      /// Check if toolbar is visible
      /// </summary>
      public override bool ToolbarVisible()
      {
         // Reports the toolbar container's current visibility.
         return _toolbarContainer.Visible;
      }

      /// <summary>
      /// Toggle toolbar
      /// </summary>
      public override void ShowToolbar()
      {
         // Toggles visibility and then recomputes the padding so the panes fill or clear the
         // toolbar's space.
         _toolbarContainer.Visible = !_toolbarContainer.Visible;
         DoResetDockPadding();

      }

      /// <summary>
      /// Check if filtering is visible
      /// </summary>
      public override bool FilteringVisible()
      {
         // Filtering lives entirely in the prop pane.
         return _propView.FilteringVisible();
      }

      /// <summary>
      /// Toggle filtering
      /// </summary>
      public override void ShowFiltering()
      {
         // Toggling is handled by the prop pane.
         _propView.ShowFiltering();
      }

      /// <summary>
      /// Check if filtering possible
      /// </summary>
      public override bool CanFilter()
      {
         // Whether filtering is possible is decided by the prop pane.
         return _propView.CanFilter();
      }


      /// <summary>
      /// Called by the mainview for resctructuring the layout
      /// </summary>
      public override void ResetDockPadding()
      {
         // Public entry point for the main view to recompute the padding.
         DoResetDockPadding();
      }



      /// <summary>
      /// Help function for renaming an object in the navigation view
      /// </summary>
      public override bool DoRename()
      {
         // The tree gets the first chance; the prop pane is tried only when the tree did not
         // rename.
         bool bRenamed = _navView.DoRename();
         //allow renaming otherwise VI_ID_RENAME will stay greyed
         if (!bRenamed)
            bRenamed = _propView.DoRename();

         return bRenamed;
      }

      /// <summary>
      /// try remving object
      /// </summary>
      public override bool DoRemove()
      {
         // As with rename, the tree is tried first and the prop pane only as a fallback.
         bool bRemoved = _navView.DoRemove();
         if (!bRemoved)
            bRemoved = _propView.DoRemove();

         return bRemoved;
      }

      /// <summary>
      /// check whether the object can be removed
      /// </summary>
      public override bool CanRemove()
      {
         // Only the prop pane is consulted, even though DoRemove tries the tree first.
         return _propView.CanRemove();
      }

      public VimPropView PropView
      {
         // Exposes the prop pane through its interface type.
         get { return _propView; }
      }

      public VimNavView NavView
      {
         // Exposes the tree view through its interface type.
         get { return _navView; }
      }

      public override void SetHitTestSizing(EvteTo.CustomControls.Win32.HitTestSizing hitTest)
      {
         // Both panes receive the same sizing setting.
         _navView.SetHitTestSizing(hitTest);
         _propView.SetHitTestSizing(hitTest);
      }

      public override Control Selectable(bool ignoreCount)
      {
         // The prop pane supplies the selectable control.
         return _propView.Selectable(ignoreCount);
      }

      public override IEnumerator GetTraverser(EvteTo.CustomControls.TraverseSpec spec)
      {
         // Each call returns a fresh traverser starting at the currently selected tree node.
         return new InventoryViewTraverser(this, spec);
      }

      /// <summary>
      /// Enumeration for traversing inventory nodes in the nav view as well as the content
      /// in the prop view.
      /// </summary>
      private class InventoryViewTraverser : IEnumerator, IDisposable
      {
         /// <summary>
         /// May be null, which means: walk the prop pane and make one pass over the tree.
         /// </summary>
         private readonly EvteTo.CustomControls.TraverseSpec mSpec;
         /// <summary>
         /// Cleared by Dispose, after which ToString reports the disposed state.
         /// </summary>
         private InventoryView mOwner;
         /// <summary>
         /// Iterator over the prop pane for the current node, rebuilt whenever the tree selection
         /// changes.
         /// </summary>
         private IEnumerator mPropViewIterator;
         /// <summary>
         /// Where the tree walk started; a null value makes MoveNext return false.
         /// </summary>
         private TreeNode mStartingNode;
         /// <summary>
         /// Counts how many times the walk has come back around to the starting node.
         /// </summary>
         private int mCycles;

         public InventoryViewTraverser(InventoryView owner, EvteTo.CustomControls.TraverseSpec spec)
         {
            this.mOwner = owner;
            this.mSpec = spec;
            // The starting node is captured before the handler is attached and before the first
            // preparation.
            this.mStartingNode = this.SelectedNavNode;
            // Tree selection changes rebuild the prop iterator; Dispose removes this subscription.
            mOwner._navView.SelectionChanged += NavViewSelectionChanged;
            this.PrepareTraversal();
         }

         private bool ShouldTraversePropViews { get { return this.mSpec == null || mSpec.CycleInventoryPropViews; } }

         /// <summary>
         /// An InventoryCycles of 0 turns off the tree walk while still allowing the prop walk.
         /// </summary>
         private bool ShouldTraverseInventoryTree { get { return this.mSpec == null || mSpec.InventoryCycles != 0; } }

         /// <summary>
         /// A negative InventoryCycles walks the tree forever.
         /// </summary>
         private bool IsInfiniteCycles { get { return this.mSpec != null && mSpec.InventoryCycles < 0; } }

         /// <summary>
         /// With InventoryCycles = 2 the walk ends the second time it wraps back to the start.
         /// </summary>
         private int MaxInventoryCycles { get { return this.mSpec != null ? mSpec.InventoryCycles : 1; } }

         private TreeNode SelectedNavNode
         {
            get { return this.mOwner._navView.NavTree.SelectedNode; }
            set { this.mOwner._navView.NavTree.SelectedNode = value; }
         }

         private void NavViewSelectionChanged(VimNavView sender)
         {
            this.PrepareTraversal();
         }

         /// <summary>
         /// Expands the current node so its children are shown, and replaces the prop iterator with
         /// one for the new selection after disposing the old one.
         /// </summary>
         private void PrepareTraversal()
         {
            if (this.ShouldTraverseInventoryTree)
            {
               this.ExpandCurrentNode();
            }
            if (this.ShouldTraversePropViews)
            {
               DisposeIfIDisposable(this.mPropViewIterator);
               this.mPropViewIterator = this.mOwner._propView.GetTraverser(this.mSpec);
            }
         }

         public void Reset()
         {
            // Rewinding is not supported; a new traverser must be requested from GetTraverser.
            throw new NotSupportedException();
         }

         /// <summary>
         /// Current is a description of the position, not the node or item itself.
         /// </summary>
         public object Current { get { return this.ToString(); } }

         /// <summary>
         /// Items of the prop pane for the current node come first; when they run out the tree
         /// advances one node. No prop iterator is created here; a new one only comes from
         /// PrepareTraversal, which the SelectionChanged subscription runs.
         /// </summary>
         public bool MoveNext()
         {
            if (this.mStartingNode == null)
            {
               return false;
            }
            if (this.mPropViewIterator != null)
            {
               if (this.mPropViewIterator.MoveNext())
               {
                  return true;
               }
               DisposeIfIDisposable(this.mPropViewIterator);
               this.mPropViewIterator = null;
            }
            if (this.ShouldTraverseInventoryTree)
            {
               this.ExpandCurrentNode();
               TreeNode next = this.GetNextNode();
               // A return to the start counts a cycle; reaching the limit disposes and stops
               // without selecting the start again. With one cycle the walk stops the first time
               // it wraps.
               if (!this.IsInfiniteCycles && next == this.mStartingNode)
               {
                  this.mCycles++;
                  if (this.mCycles >= this.MaxInventoryCycles)
                  {
                     Dispose();
                     return false;
                  }
               }
               this.SelectedNavNode = next;
               return true;
            }
            // When the tree walk is turned off, iteration ends once the prop items are spent.
            Dispose();
            return false;
         }

         private TreeNode GetNextNode()
         {
            NavTree tree = this.mOwner._navView.NavTree;
            // Pre-order step: first child if any, else the next sibling, else the next sibling of
            // the nearest ancestor that has one.
            TreeNode currNode = tree.SelectedNode;
            if (currNode == null)
            {
               return null;
            }
            TreeNode next = currNode.Nodes == null || currNode.Nodes.Count == 0 ? currNode.NextNode : currNode.Nodes[0];
            while (next == null && currNode.Parent != null)
            {
               currNode = currNode.Parent;
               next = currNode.NextNode;
            }
            if (next == null)
            {
               // Past the last node the walk wraps to the first root node, which is how cycles are
               // completed.
               next = tree.Nodes[0];
            }
            return next;
         }

         private void ExpandCurrentNode()
         {
            TreeNode currNode = this.SelectedNavNode;
            // Only a collapsed node with children is expanded, so already-open nodes are left
            // alone.
            if (currNode != null && !currNode.IsExpanded && currNode.Nodes.Count > 0)
            {
               currNode.Expand();
            }
         }

         /// <summary>
         /// Can be called more than once; it unsubscribes, drops the owner and clears the start
         /// node so later MoveNext calls return false.
         /// </summary>
         public void Dispose()
         {
            DisposeIfIDisposable(this.mPropViewIterator);
            this.mPropViewIterator = null;
            if (this.mOwner != null)
            {
               this.mOwner._navView.SelectionChanged -= NavViewSelectionChanged;
               this.mOwner = null;
            }
            this.mStartingNode = null;
         }

         private static void DisposeIfIDisposable(object disposable)
         {
            // Disposes the argument only when it implements IDisposable; anything else is ignored.
            IDisposable maybe = disposable as IDisposable;
            if (maybe != null)
            {
               maybe.Dispose();
            }
         }

         /// <summary>
         /// Describes the position as "Node(text)" followed by ":" and the prop item when an
         /// iterator exists; after Dispose it gives "&lt;Disposed(InventoryViewTraverser)&gt;".
         /// </summary>
         public override String ToString()
         {
            if (this.mOwner != null)
            {
               System.Text.StringBuilder sb = new System.Text.StringBuilder();
               TreeNode node = this.SelectedNavNode;
               if (node != null)
               {
                  sb.AppendFormat("Node({0})", node.Text);
               }
               if (this.mPropViewIterator != null)
               {
                  sb.Append(':');
                  object obj = this.mPropViewIterator.Current;
                  if (obj != null)
                  {
                     sb.Append(obj.ToString());
                  }
               }
               return sb.ToString();
            }
            return "<Disposed(" + this.GetType().Name + ")>";
         }
      } // end of InventoryViewTraverser
      #endregion
   }
}
