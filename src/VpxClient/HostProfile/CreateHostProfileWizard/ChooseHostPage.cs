/*
 * Wizard page where the user picks the host that a new profile is created from, using an inventory
 * tree of datacenters, hosts and folders. Both a selection change and page activation run
 * ProcessSelection. It writes the chosen host into the parent wizard's HostProfileCreateSpec and
 * enables Next only while that host is connected. A selected cluster is resolved to a host through
 * the inventory's HostFor map, and the selected node's name is kept for the summary list.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;

namespace VpxClient.HostProfile.CreateHostProfileWizard {
   /// <summary>
   /// Summary description for ChooseHostPage.      Description extends from TocWzPage
   /// </summary>
   public class ChooseHostPage : TocWzPage {
      CreateHostProfileWizard mParent;
     NavView mNavView;
      private string mHostName;
      private System.ComponentModel.IContainer components;

      public ChooseHostPage() {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         mNavView.NavTree.EnableRedrawOptimizations = false;
      }

      /// <summary>
      /// Only this constructor sets mParent and builds the tree; the parameterless one leaves both
      /// unset.
      /// </summary>
      public ChooseHostPage(CreateHostProfileWizard parent)
         : base((TocWizard)parent) {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();

         mNavView.NavTree.EnableRedrawOptimizations = false;

         mParent = parent;

         mGroupDepth = 0; //set to 0 to show it in the first level, 1 for second level, etc

         //This is the title and subtitle that the user will see when this page is active
         mTitle = Resource.GetString("CreateProfileWizard.ChooseHostPage.Title");
         mSubtitle = Resource.GetString("CreateProfileWizard.ChooseHostPage.SubTitle");

         //This is the title that the user will see in the table of contents
         mTocEntry = Resource.GetString("CreateProfileWizard.ChooseHostPage.TOCentry");

         InitNavView();
         mNavView.Dock = DockStyle.Fill;
      }

      private void InitNavView() {
         mNavView.TreeStyle = TreeStyles.Physical;
         mNavView.TreeFilter = TreeFilters.Datacenters | TreeFilters.HostSystems | TreeFilters.VirtualMachineFolders | TreeFilters.ComputeResourceFolders;
         // Roots the tree at the inventory root of the parent's service, which is why InitNavView
         // runs only after mParent is assigned.
         mNavView.InitTree(mParent.Service.Inventory.Root.ManagedObject as Vmomi.ManagedEntity);
         mNavView.SelectionChanged += new SelectionChangedEventHandler(mNavView_SelectionChanged);
      }

      public override void OnActivate() {
         // Re-evaluates the current selection on entry so Next matches it even after the user
         // returns from another page.
         ProcessSelection(mNavView);
         base.OnActivate();
      }

      public override void AddSummaryItems(ListView list) {
         ListViewItem item = new ListViewItem(Resource.GetString("CreateProfileWizard.ChooseHostPage.Summary"));
         item.SubItems.Add(mHostName);
         list.Items.Add(item);
      }

      private void ProcessSelection(VimNavView sender) {
         // Next is disabled first, so every early return below leaves the page unable to advance.
         mParent.NextEnabled = false;

         QuabeVia.ManagedObject managedObject = NavViewUtils.ToManagedObject(sender.SelectedNode);
         if (managedObject == null) {
            return;
         }
         if (mNavView.NodeType(sender.SelectedNode) == Inventory.Types.StandAloneComputeResource) {
            // A standalone host's node is its compute resource's, as in the main tree.
            managedObject = mParent.Service.Inventory.HostFor[managedObject as Vmomi.ComputeResource];
         }

         // Any other node type stops here; mHostName and the spec's Host keep whatever an earlier
         // selection set.
         if (!(managedObject is Vmomi.HostSystem) &&
            mNavView.NodeType(sender.SelectedNode) != Inventory.Types.Cluster) {
            return;
         }

         if (managedObject is Vmomi.HostSystem ||
            mNavView.NodeType(sender.SelectedNode) == Inventory.Types.Cluster) {
            VmomiSupport.TopologyNode node = NavViewUtils.ToDataNode(sender.SelectedNode);
            // For a cluster this is the cluster's name, not the resolved host's.
            mHostName = node.Name;
            VmomiSupport.HostSystemNode hostNode = null;
           
            if (mNavView.NodeType(sender.SelectedNode) == Inventory.Types.Cluster) {
               // The cluster is treated as a compute resource, and HostFor supplies a single host
               // from it.
               Vmomi.HostSystem host = mParent.Service.Inventory.HostFor[managedObject as Vmomi.ComputeResource];

               mParent.HostProfileCreateSpec.Host = host;
               hostNode = mParent.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(host);
            }
            else {
               mParent.HostProfileCreateSpec.Host = managedObject as Vmomi.HostSystem;
               hostNode = mParent.Service.Inventory.GetNode<VmomiSupport.HostSystemNode>(managedObject as Vmomi.HostSystem);
            }

            // A missing inventory node or a host in any state other than connected leaves Next
            // disabled, though the spec's Host has already been set.
            if (hostNode != null &&
               hostNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected) {
               mParent.NextEnabled = true;
            }
         }
      }

      private void mNavView_SelectionChanged(VimNavView sender) {
         ProcessSelection(sender);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseHostPage));
         this.mNavView = new VpxClientCommon.NavView();
         this.SuspendLayout();
         // 
         // mNavView
         // 
         this.mNavView.Active = false;
         this.mNavView.AutoArrangeButtons = false;
         this.mNavView.BackColor = System.Drawing.SystemColors.Control;
         this.mNavView.Behavior = VpxClientCommon.Options.None;
         this.mNavView.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mNavView.BottomSeparator = false;
         this.mNavView.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mNavView.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
         this.mNavView.CanHideToolbar = true;
         this.mNavView.CanShowButtonsTextOptions = true;
         this.mNavView.CanShowVMs = true;
         this.mNavView.Content = this.mNavView;
         this.mNavView.ControlIndex = 0;
         this.mNavView.DockPaddingExtend = 6;
         this.mNavView.FilterableDataList = null;
         this.mNavView.FilterControl = null;
         this.mNavView.GapBetweenButtons = 4;
         this.mNavView.HasBorder = false;
         this.mNavView.InsertControl = false;
         this.mNavView.LeftSeparator = false;
         resources.ApplyResources(this.mNavView, "mNavView");
         this.mNavView.Name = "mNavView";
         this.mNavView.Owner = null;
         this.mNavView.RightSeparator = false;
         this.mNavView.SelectedObject = null;
         this.mNavView.SelectionOnlyMode = true;
         this.mNavView.Serializable = false;
         this.mNavView.ShowDomainSelector = false;
      
         this.mNavView.SlidingBtnText = "";
         this.mNavView.StyleEx = 0;
         this.mNavView.TabStyleButtons = false;
         this.mNavView.ToolbarProp = "";
         this.mNavView.TopSeparator = false;
         this.mNavView.TreeFilter = TreeFilters.All & ~TreeFilters.Networks;
         this.mNavView.TreeStyle = TreeStyles.Unspecified;
         this.mNavView.ViewID = EvteTo.CustomControls.ViewID.None;
         this.mNavView.ViewType = EvteTo.CustomControls.ViewType.None;
         this.mNavView.VimContext = null;
         // 
         // ChooseHostPage
         // 
         this.Controls.Add(this.mNavView);
         resources.ApplyResources(this, "$this");
         this.Name = "ChooseHostPage";
         this.ResumeLayout(false);
      }
      #endregion
   }
}
