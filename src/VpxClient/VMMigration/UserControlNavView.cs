/*
 * Hosts an inventory tree limited to clusters, hosts and resource pools, and turns its selection
 * changes into typed events. Initialize sets up and fills the tree and hooks
 * mNavView_SelectionChanged, which sorts the selected object by type, looks up a root resource
 * pool where one applies, and raises one event per change. Datacenters, folders and an empty
 * selection all raise NothingSelected. SetSelectedObject drives the tree the other way, selecting
 * an object only if the inventory has a node for it. NavViewEventArgs carries the chosen entity,
 * its root pool and its inventory tree node to listeners.
 */
namespace VpxClient.VMMigration
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Windows.Forms;
   using QuabeVia;
   using VpxClientCommon;
   using VpxClientCommon.Util;

   public class UserControlNavView : System.Windows.Forms.UserControl, INavViewEvents
   {
      // Events
      public event NavViewEventHandler ClusterComputeResourceSelected;
      /// <summary>
      /// Raised for a host selected directly or reached through a standalone compute resource node;
      /// the args also carry the compute resource.
      /// </summary>
      public event NavViewEventHandler HostSystemSelected;
      public event NavViewEventHandler ResourcePoolSelected;
      /// <summary>
      /// Raised for an empty selection and for datacenters and folders.
      /// </summary>
      public event System.EventHandler NothingSelected;

      // Instance fields
      object mLastSelection;
      /// <summary>
      /// Reference to the last selection handled, used only to drop repeated notifications for the
      /// same object; starts null.
      /// </summary>
      private VpxClientCommon.NavView mNavView;
      private System.ComponentModel.Container components;


      // Construction
      public UserControlNavView()
      {
         InitializeComponent();
         // Set after InitializeComponent so it replaces whatever the designer code assigned.
         mNavView.Serializable = false;
      }


      // Dispose
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(UserControlNavView));
         this.mNavView = new VpxClientCommon.NavView();
         this.SuspendLayout();
         // 
         // mNavView
         // 
         this.mNavView.AccessibleDescription = ((string)(resources.GetObject("mNavView.AccessibleDescription")));
         this.mNavView.AccessibleName = ((string)(resources.GetObject("mNavView.AccessibleName")));
         this.mNavView.Active = false;
         this.mNavView.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mNavView.Anchor")));
         this.mNavView.AutoArrangeButtons = false;
         this.mNavView.AutoScroll = ((bool)(resources.GetObject("mNavView.AutoScroll")));
         this.mNavView.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mNavView.AutoScrollMargin")));
         this.mNavView.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mNavView.AutoScrollMinSize")));
         this.mNavView.BackColor = System.Drawing.SystemColors.Control;
         this.mNavView.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mNavView.BackgroundImage")));
         this.mNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNavView.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mNavView.BottomSeparator = false;
         this.mNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mNavView.ButtonTextOptions = ((EvteTo.CustomControls.ButtonTextOptions)(0));
         this.mNavView.CanHideToolbar = true;
         this.mNavView.CanShowButtonsTextOptions = true;
         this.mNavView.ControlIndex = 0;
         this.mNavView.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mNavView.Dock")));
         this.mNavView.DockPaddingExtend = 6;
         this.mNavView.Enabled = ((bool)(resources.GetObject("mNavView.Enabled")));
         this.mNavView.Font = ((System.Drawing.Font)(resources.GetObject("mNavView.Font")));
         this.mNavView.GapBetweenButtons = 4;
         this.mNavView.HasBorder = false;
         this.mNavView.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mNavView.ImeMode")));
         this.mNavView.InsertControl = false;
         this.mNavView.LeftSeparator = false;
         this.mNavView.Location = ((System.Drawing.Point)(resources.GetObject("mNavView.Location")));
         this.mNavView.Name = "mNavView";
         this.mNavView.RightSeparator = false;
         this.mNavView.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mNavView.RightToLeft")));
         this.mNavView.SelectedObject = null;
         this.mNavView.SelectionOnlyMode = false;
         this.mNavView.Size = ((System.Drawing.Size)(resources.GetObject("mNavView.Size")));
         this.mNavView.SlidingBtnText = "";
         this.mNavView.StyleEx = ((long)(0));
         this.mNavView.TabIndex = ((int)(resources.GetObject("mNavView.TabIndex")));
         this.mNavView.TabStyleButtons = false;
         this.mNavView.TopSeparator = false;
         this.mNavView.TreeFilter = ((VpxClientCommon.TreeFilters)(124));
         this.mNavView.TreeStyle = ((VpxClientCommon.TreeStyles)(1));
         this.mNavView.ViewID = ((EvteTo.CustomControls.ViewID)(0));
         this.mNavView.ViewType = ((EvteTo.CustomControls.ViewType)(0));
         this.mNavView.Visible = ((bool)(resources.GetObject("mNavView.Visible")));
         // 
         // UserControlNavView
         // 
         this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
         this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mNavView);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "UserControlNavView";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Branch order matters: ClusterComputeResource converts to ComputeResource (see the
      /// NavViewEventArgs cluster constructor), so it must be tested before the generic
      /// ComputeResource branch or clusters would be handled as standalone hosts.
      /// </summary>
      void mNavView_SelectionChanged(object sender)
      {
         // Get selection and test for duplicate event
         QuabeVia.ManagedObject selection = mNavView.SelectedObject;
         // Reference comparison, so reselecting the same object fires nothing; because
         // mLastSelection starts null, an initial empty selection also fires nothing.
         if (mLastSelection == selection)
         {
            return;
         }
         // Recorded before any event fires, so a handler that changes the selection again is
         // compared against this value.
         mLastSelection = selection;

         // Fire event based on selection type
         if (null == selection)
         {
            FireNothingSelected();
         }
         else if (selection is Vmomi.Datacenter)
         {
            // Currently, datacenters are out of scope
            FireNothingSelected();
         }
         else if (selection is Vmomi.Folder)
         {
            // Currently, folders are out of scope
            FireNothingSelected();
         }
         else if (selection is Vmomi.ClusterComputeResource)
         {
            Vmomi.ClusterComputeResource cluster = selection as Vmomi.ClusterComputeResource;
            Vmomi.ResourcePool rootPool = GetRootResourcePool(cluster);
            FireClusterSelected(cluster, rootPool);
         }
         else if (selection is Vmomi.ResourcePool)
         {
            FireResourcePoolSelected(selection as Vmomi.ResourcePool);
         }
         else if (selection is Vmomi.HostSystem)
         {
            Vmomi.HostSystem selectedHost = (Vmomi.HostSystem)selection;
            Vmomi.ResourcePool rootPool = GetRootResourcePool(selectedHost);
            // With no root pool there is no pool to look up from, so the event carries a null
            // compute resource.
            Vmomi.ComputeResource computeResource = (null != rootPool) ? rootPool.Service.Inventory.ComputeResourceFor[rootPool] : null;
            FireHostSystemSelected(selectedHost, computeResource, rootPool);
         }
         else if (selection is Vmomi.ComputeResource)
         {
            Vmomi.ComputeResource cr = selection as Vmomi.ComputeResource;
            // A standalone host appears in the tree as its compute resource; the node is used to
            // reach the single host under it.
            VmomiSupport.ComputeResourceNode crNode = (VmomiSupport.ComputeResourceNode)cr.Service.Inventory.GetNode(cr);
            if (null != crNode)
            {
               // A standalone host's tree node represented in the NavView is the ComputeResourceNode.
               // So, to ensure the selected item is instance of a HostSystem.
               Vmomi.HostSystem host = (Vmomi.HostSystem)crNode.HostSystemNode.ManagedObject;
               if (null != host)
               {
                  Vmomi.ResourcePool rootPool = GetRootResourcePool(host);
                  FireHostSystemSelected(host, cr, rootPool);
                  // Returning here skips the assert below, which only runs when the node or its
                  // host could not be found.
                  return;
               }
            }
            VpxDebug.Assert(false);
         }
         else
         {
            // Any other selected type is unexpected in a tree filtered to these kinds, and no
            // event is raised.
            VpxDebug.Assert(false);
         }
      }

      public void Initialize(Vmomi.ManagedEntity root)
      {
         // Default filter used by callers that pass no filter of their own.
         TreeFilters treeFilter = TreeFilters.ComputeResources | TreeFilters.HostSystems | TreeFilters.ResourcePools;
         Initialize(root, treeFilter);
      }

      public void Initialize(Vmomi.ManagedEntity root, TreeFilters treeFilter)
      {
         // The wait cursor is restored in the finally block even if building the tree throws.
         Cursor.Current = Cursors.WaitCursor;
         try
         {
            mNavView.ShowDomainSelector = false;
            mNavView.SelectionOnlyMode = true;
            mNavView.TreeStyle = TreeStyles.Physical;
            mNavView.TreeFilter = treeFilter;
            // Subscribed before InitTree, so selection changes made while the tree is filled
            // already reach the handler.
            mNavView.SelectionChanged += new VpxClientCommon.SelectionChangedEventHandler(this.mNavView_SelectionChanged);
            mNavView.InitTree(root);

            //Expand out the tree.
            if (mNavView.NavTree.Nodes != null && mNavView.NavTree.Nodes.Count > 0)
            {
               TreeNode folderNode = mNavView.NavTree.Nodes[0] as TreeNode;
               if (folderNode != null)
               {
                  folderNode.Expand();
               }
            }
         }
         finally
         {
            Cursor.Current = Cursors.Arrow;
         }
      }

      #region Private routines

      /// <summary>
      /// Returns the root resource pool for a 
      /// standalone host, cluster or compute resource.
      /// 
      /// Note on behavior: the method returns null if 
      /// the host is disconnected.
      /// </summary>
      /// <param name="hostSystem"></param>
      /// <returns></returns>
      Vmomi.ResourcePool GetRootResourcePool(Vmomi.HostSystem hostSystem)
      {
         // Get the inventory instance for the given host
         if (null == hostSystem)
         {
            return null;
         }
         Vmomi.ResourcePool rp = null;

         // Looks the pool up through the inventory index rather than a tree node; returns whatever
         // the index holds, which may be null.
         rp = hostSystem.Service.Inventory.ResourcePoolFor[hostSystem];

         return rp;
      }

      Vmomi.ResourcePool GetRootResourcePool(Vmomi.ClusterComputeResource cluster)
      {
         Vmomi.ResourcePool rootRP = null;
         if (null != cluster)
         {
            // The cast assumes the inventory returns a cluster node for a cluster.
            VmomiSupport.ClusterNode node = (VmomiSupport.ClusterNode)cluster.Service.Inventory.GetNode(cluster);
            VmomiSupport.ResourcePoolNode rootRPNode = node.RootResourcePool;
            if (null != rootRPNode)
            {
               // Uses as, so a node whose object is not a resource pool gives null instead of
               // throwing.
               rootRP = rootRPNode.ManagedObject as Vmomi.ResourcePool;
            }
         }
         return rootRP;
      }

      Vmomi.ResourcePool GetRootResourcePool(Vmomi.ComputeResource computeResource)
      {
         Vmomi.ResourcePool rootRP = null;
         if (null != computeResource)
         {
            VmomiSupport.ComputeResourceNode node = (VmomiSupport.ComputeResourceNode)computeResource.Service.Inventory.GetNode(computeResource);
            VmomiSupport.ResourcePoolNode rootRPNode = node.RootResourcePool;
            if (null != rootRPNode)
            {
               rootRP = rootRPNode.ManagedObject as Vmomi.ResourcePool;
            }
         }
         return rootRP;
      }
      #endregion

      #region Event firing
      /// <summary>
      /// Each Fire method does nothing when no handler is attached, so the event args are never
      /// built without listeners.
      /// </summary>
      void FireClusterSelected(Vmomi.ClusterComputeResource cluster, Vmomi.ResourcePool rootPool)
      {
         if (ClusterComputeResourceSelected != null)
         {
            ClusterComputeResourceSelected(this, new NavViewEventArgs(cluster, rootPool));
         }
      }

      void FireHostSystemSelected(Vmomi.HostSystem hostSystem, Vmomi.ComputeResource computeResource, Vmomi.ResourcePool rootPool)
      {
         if (HostSystemSelected != null)
         {
            NavViewEventArgs args = new NavViewEventArgs(hostSystem, rootPool);
            // Only the host event fills ComputeResource after construction; the host constructor
            // leaves it unset.
            args.ComputeResource = computeResource;
            HostSystemSelected(this, args);
         }
      }

      void FireResourcePoolSelected(Vmomi.ResourcePool resourcePool)
      {
         if (ResourcePoolSelected != null)
         {
            ResourcePoolSelected(this, new NavViewEventArgs(resourcePool));
         }
      }

      void FireNothingSelected()
      {
         if (NothingSelected != null)
         {
            NothingSelected(this, System.EventArgs.Empty);
         }
      }
      #endregion

      /// <summary>
      /// A null argument clears the selection without an error; a non-null object with no inventory
      /// node shows an error and also clears the selection.
      /// </summary>
      public void SetSelectedObject(QuabeVia.ManagedObject obSelect)
      {
         QuabeVia.ManagedObject mo = null;
         if (obSelect != null)
         {
            VmomiSupport.InventoryTreeNode node = obSelect.Service.Inventory.GetNode(obSelect);
            if (node != null)
            {
               mo = obSelect;
            }
         }
         if (obSelect != null && mo == null)
         {
            ShowNotInInventoryError(obSelect);
         }
         // Setting the tree selection may in turn run mNavView_SelectionChanged, which skips the
         // event when the object equals mLastSelection.
         mNavView.SelectedObject = mo;
      }

      private void ShowNotInInventoryError(QuabeVia.ManagedObject managedObject)
      {
         if (managedObject != null)
         {
            string error = VpxClient.Common.Localization.Resource.GetString("UserControlNavView.ObjectNotInInventory");
            Dialogs.ShowError(error);
         }
      }

      public QuabeVia.ManagedObject GetSelectedObject()
      {
         return mNavView.SelectedObject;
      }

   }


   /// <summary>
   /// Which fields are filled depends on the constructor: host and pool, cluster (as both cluster
   /// and compute resource) and pool, or pool alone; unfilled fields stay null.
   /// </summary>
   public class NavViewEventArgs : System.EventArgs
   {
      // Instance fields
      public Vmomi.HostSystem HostSystem;
      public Vmomi.ClusterComputeResource ClusterComputeResource;
      public Vmomi.ComputeResource ComputeResource;
      public Vmomi.ResourcePool ResourcePool;
      public VmomiSupport.InventoryTreeNode InventoryTreeNode;


      public NavViewEventArgs(Vmomi.HostSystem hostSystem, Vmomi.ResourcePool rootPool)
      {
         VpxDebug.Assert(null != hostSystem);
         HostSystem = hostSystem;
         ResourcePool = rootPool;
         // The node is resolved from the host's own inventory; the assert above does not stop a
         // null host from failing here.
         InventoryTreeNode = hostSystem.Service.Inventory.GetNode(hostSystem);
      }

      public NavViewEventArgs(Vmomi.ClusterComputeResource cluster, Vmomi.ResourcePool rootPool)
      {
         VpxDebug.Assert(null != cluster);
         // The cluster is stored in both fields so listeners reading ComputeResource treat
         // clusters and standalone hosts alike.
         ComputeResource = ClusterComputeResource = cluster;
         ResourcePool = rootPool;
         InventoryTreeNode = cluster.Service.Inventory.GetNode(cluster);
      }

      public NavViewEventArgs(Vmomi.ResourcePool resourcePool)
      {
         VpxDebug.Assert(null != resourcePool);
         ResourcePool = resourcePool;
         InventoryTreeNode = resourcePool.Service.Inventory.GetNode(resourcePool);
      }

   }

}
