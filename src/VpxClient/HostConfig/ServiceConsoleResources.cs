/*
 * Shows a host's system resource pools and lets the user edit their reservations, in two views: a
 * simple view with the CPU and memory reservation of the "host/system" pool, and an advanced view
 * with a tree of every pool and a details panel for the selected one. SetObject clears all cached
 * state and creates a property filter on the host's SystemResources. OnUpdates stores each new
 * resource tree in mRootResInfo and calls RefreshPage. RefreshPageData rebuilds the tree, finds
 * the system pool and restores the earlier selection by key. Both edit links go through
 * EditResources, which sends the change asynchronously; the new values come back as a later
 * update.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using Vmomi;
using Vmomi.Host;
using VmomiSupport;
using VpxClientCommon.Util;
using QuabeVia;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.HostConfig
{
   public class ServiceConsoleResources : HostConfigPage
   {
      /// <summary>
      /// Key of the pool whose reservation the simple view shows. FindResourceInfo looks it up
      /// again in each rebuilt tree.
      /// </summary>
      private const string SYSTEM_KEY = "host/system";
      /// <summary>
      /// EditResources turns off the dialog's memory controls for the pool with this key.
      /// </summary>
      private const string CONSOLE_KEY = "host/vim/console";
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel mSimplePanel;
      private System.Windows.Forms.Label staticSimpleDesc;
      private VpxClient.HostConfig.LinkButton mSimpleViewLink;
      private System.Windows.Forms.Panel mAdvancedPanel;
      private System.Windows.Forms.Label staticResPoolHeader;
      private System.Windows.Forms.Panel mTreePanel;
      private System.Windows.Forms.Splitter mSplitter;
      private System.Windows.Forms.Panel mDetailsPanel;
      private VpxClient.HostConfig.LinkButton mAdvancedViewLink;
      private System.Windows.Forms.TreeView mTreeResourcePools;
      private System.Windows.Forms.Panel panelResourceDetails;
      private System.Windows.Forms.Label staticCPU;
      private System.Windows.Forms.Label staticCPUMin;
      private System.Windows.Forms.Label staticCPUMax;
      private System.Windows.Forms.Label staticCPUShares;
      private System.Windows.Forms.Label staticCPUAllowGrow;
      private System.Windows.Forms.Label labelCPUMin;
      private System.Windows.Forms.Label labelCPUMax;
      private System.Windows.Forms.Label labelCPUShares;
      private System.Windows.Forms.Label labelMemAllowToGrow;
      private System.Windows.Forms.Label labelMemShares;
      private System.Windows.Forms.Label labelMemMax;
      private System.Windows.Forms.Label labelMemMin;
      private System.Windows.Forms.Label staticMemory;
      private System.Windows.Forms.Label staticMemAllowToGrow;
      private System.Windows.Forms.Label staticMemShares;
      private System.Windows.Forms.Label staticMemMax;
      private System.Windows.Forms.Label staticMemMin;
      private System.Windows.Forms.Label labelCPUAllowMinToGrow;      
      /// <summary>
      /// Latest resource tree received in OnUpdates. It is null before the first update and after
      /// each SetObject.
      /// </summary>
      private SystemResourceInfo mRootResInfo = null;
      /// <summary>
      /// Node with SYSTEM_KEY inside mRootResInfo, or null when absent; read by the simple view
      /// labels and its edit link.
      /// </summary>
      private SystemResourceInfo mSystemResInfo = null;
      private LinkButton mAdvancedEditLink;
      private HeaderLabel staticHeader;
      private HeaderLabel staticDetails;
      private LinkButton mEditSystemReservation;
      private Label mSysMemory;
      private Label staticSysMemLabel;
      private Label mSysCPU;
      private Label staticSysCPULabel;
      private HeaderLabel staticSystemResourceHeader;
      /// <summary>
      /// Pool last shown in the details panel. Each update brings a new tree object, so only its
      /// Key is compared with the new nodes.
      /// </summary>
      private SystemResourceInfo mSelectedResInfo = null;
      /// <summary>
      /// Node in the freshly built tree whose key matches mSelectedResInfo; set during
      /// MakeResourceTreeNode and reapplied in RefreshPageData.
      /// </summary>
      private TreeNode mSelectedResNode = null;

      public ServiceConsoleResources()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
         // The link area is made to span the full localized text, whatever its length.
         mSimpleViewLink.LinkArea = new LinkArea(0, mSimpleViewLink.Text.Length);
         mAdvancedViewLink.LinkArea = new LinkArea(0, mAdvancedViewLink.Text.Length);
         mAdvancedEditLink.LinkArea = new LinkArea(0, mAdvancedEditLink.Text.Length);

         this.staticHeader.Caption = Resource.GetString("HostConfig.ServiceConsoleResources.SecurityResourceApplication");
         this.staticDetails.Caption = Resource.GetString("HostConfig.ServiceConsoleResources.Details");
         this.staticSystemResourceHeader.Caption = Resource.GetString("HostConfig.ServiceConsoleResources.SystemResourceAllocation");

         mMinSize = this.Size;
         mTreeResourcePools.ImageList = new ImageList();
         Image img = Resource.GetImage("icons/resourcePool");
         mTreeResourcePools.ImageList.Images.Add(img);            
         // These three handlers are attached here, while the two view-switch links are attached
         // inside InitializeComponent.
         mTreeResourcePools.AfterSelect += new TreeViewEventHandler(mTreeResourcePools_AfterSelect);
         mAdvancedEditLink.Click += new EventHandler(mAdvancedEditLink_Click);
         mEditSystemReservation.LinkClicked += new LinkLabelLinkClickedEventHandler(mEditSystemReservation_Click);
      }

      /// <summary>
      /// Declares which managed-object properties form this page's context; only the HostSystem
      /// property id is added.
      /// </summary>
      public override EvteTo.Vim.Ui.Framework.DynamicPropertySpec VimContextSpec
      {
         get
         {
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl ret = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            // The page asks for HostSystem properties as its context.
            ret.AddPropertyId(typeof(HostSystem));
            return ret;
         }         
      }

      #region Protected Methods
      /// <summary>
      /// This is a depth-first search that returns the first node whose Key equals sTarget, or null
      /// if there is none. resInfoRoot must not be null.
      /// </summary>
      private SystemResourceInfo FindResourceInfo(SystemResourceInfo resInfoRoot, string sTarget)
      {
         SystemResourceInfo resDescRet = null;
         if (resInfoRoot.Key.Equals(sTarget))
         {
            return resInfoRoot;
         }
         // Children are searched in order and the first hit returns at once, so with duplicate
         // keys the earliest match in pre-order wins.
         foreach (SystemResourceInfo resInfo in resInfoRoot.Child)
         {
            resDescRet = FindResourceInfo(resInfo, sTarget);
            if (resDescRet != null)
            {
               return resDescRet;
            }
         }
         return null;
      }

      /// <summary>
      /// Builds tree nodes recursively in pre-order. Each node's Tag holds its SystemResourceInfo,
      /// which DisplayDetails and the edit link read back. The call with a null parent is the
      /// top-level one and also expands and selects the root.
      /// </summary>
      private void MakeResourceTreeNode(TreeNode nodeParent, SystemResourceInfo resInfo)
      {
         TreeNode node = new TreeNode();
         string sText = resInfo.Key;
         // Only the last path segment is shown, so "host/system" appears as "system". A key
         // without '/' gives -1 here, and Substring(0) keeps the whole key.
         int nPos = sText.LastIndexOf('/');
         sText = sText.Substring(nPos + 1);
         node.Text = sText;
         node.Tag = resInfo;
         // The tree is rebuilt on every update, so the node whose Key matches the last displayed
         // pool is remembered here. That lets the selection survive the rebuild. The comparison
         // runs before the root is selected at the end of the build, because that selection fires
         // AfterSelect and overwrites mSelectedResInfo.
         if (mSelectedResInfo != null && resInfo.Key == mSelectedResInfo.Key)
         {
            mSelectedResNode = node;
         }
         if (nodeParent == null)
         {
            mTreeResourcePools.Nodes.Add(node);
         }
         else
         {
            nodeParent.Nodes.Add(node);
         }
         foreach (SystemResourceInfo child in resInfo.Child)
         {
            MakeResourceTreeNode(node, child);
         }
         // Only the outermost call reaches this with a null parent, after all descendants are
         // added, so expanding and selecting happen once per build.
         if (nodeParent == null)
         {
            mTreeResourcePools.ExpandAll();
            if (0 < mTreeResourcePools.Nodes.Count)
            {
               // Setting SelectedNode raises AfterSelect, so DisplayDetails runs for the root and
               // sets mSelectedResInfo to it.
               mTreeResourcePools.SelectedNode = mTreeResourcePools.Nodes[0];
            }
         }
      }

      /// <summary>
      /// Switches the page to a new managed object and restarts data collection for it.
      /// </summary>
      protected override void SetObject(QuabeVia.ManagedObject obj)
      {
         //save time on duplicate updates
         if (obj == ManagedObject)
         {
            return;
         }

         // These run before the duplicate check is bypassed for a new host. They are recomputed
         // once data arrives in RefreshPageData.
         mAdvancedEditLink.Enabled = IsHostConnected;
         mEditSystemReservation.Enabled = IsHostConnected;
         base.SetObject(obj);       
         // The selection is cleared so a pool key from the previous host is not reselected on the
         // new one.
         mSelectedResInfo = null;
         mSelectedResNode = null;
         mRootResInfo = null;
         mSystemResInfo = null;
         mTreeResourcePools.Nodes.Clear();
         mAdvancedEditLink.Enabled = false;
         // The filter drives OnUpdates. Until the first update arrives, mRootResInfo stays null
         // and the tree stays empty.
         CreateFilter(MetaTypes.Vmomi.HostSystem.PropertyPath.SystemResources);
      }

      /// <summary>
      /// Walks every filter update, object update and change; only changes to SystemResources are
      /// used. Any exception is shown in a dialog rather than leaving this method.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         try
         {
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
            {
               Vmomi.Core.PropertyCollector.ObjectUpdateArray objUpdateSet = fUpdate.ObjectSet;
               foreach (Vmomi.Core.PropertyCollector.ObjectUpdate objUpdate in objUpdateSet)
               {
                  foreach (Vmomi.Core.PropertyCollector.Change change in objUpdate.ChangeSet)
                  {
                     if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.SystemResources)
                     {
                        // Every change replaces the whole resource tree and triggers a full
                        // redraw. No incremental merge is done.
                        mRootResInfo = (SystemResourceInfo)change.Val;
                        RefreshPage();
                     }
                  }
               }
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Redraws both views from mRootResInfo. With no tree yet, only the view toggle runs and the
      /// simple view labels show "-".
      /// </summary>
      protected override void RefreshPageData()
      {
         // This re-applies the current view. In the advanced view it also refreshes the details
         // panel from the selected node.
         ToggleSimpleView(mSimplePanel.Visible);
         if (mRootResInfo != null)
         {            
            mTreeResourcePools.Nodes.Clear();
            MakeResourceTreeNode(null, mRootResInfo);
            mSystemResInfo = FindResourceInfo(mRootResInfo, SYSTEM_KEY);
            // This must come after MakeResourceTreeNode, which has just selected the root.
            // Restoring the remembered node fires AfterSelect again, so the details panel shows
            // the previously chosen pool.
            if (mSelectedResNode != null)
            {
               mTreeResourcePools.SelectedNode = mSelectedResNode;
            }                                     
            // Privilege check for the simple view's edit link; the advanced link does its own
            // check in CanEditNode.
            bool ok = Helper.CheckPrivilegeOnEntity(mManagedObject as HostSystem, PrivilegeIds.Host.Config.Resources);
            // The root pool is never editable. SelectedNode is non-null here because
            // MakeResourceTreeNode always selects the first root node after a rebuild.
            mAdvancedEditLink.Enabled = CanEditNode(mTreeResourcePools.SelectedNode);
            mEditSystemReservation.Enabled = ok && IsHostConnected;
         }
         // "-" stays visible whenever no "host/system" pool is found in the tree.
         mSysCPU.Text = "-";
         mSysMemory.Text = "-";

         string MHZ_FORMAT = Resource.GetString("HostConfig.ServiceConsoleResources.MHzVar");
         string MB_FORMAT = Resource.GetString("HostConfig.ServiceConsoleResources.MBVar");
         if (mSystemResInfo != null)
         {
            // If the system pool reserves, say, 272 MHz and 384 MB, the two labels show the
            // localized MHz and MB formats applied to those numbers.
            mSysCPU.Text = String.Format(MHZ_FORMAT, mSystemResInfo.Config.CpuAllocation.Reservation);
            mSysMemory.Text = String.Format(MB_FORMAT, mSystemResInfo.Config.MemoryAllocation.Reservation);            
         }
         base.RefreshPageData();                  
      }

      /// <summary>
      /// Decides whether the advanced edit link is active for a node. The node text is the last key
      /// segment, so a key such as "host/system/kernel" shows as "kernel" and is refused. All other
      /// non-root nodes need the Host.Config.Resources privilege and a connected host.
      /// </summary>
      private bool CanEditNode(TreeNode node)
      {
         //Don't enable editting for kernel or idle
         if (node.Text == "kernel" || node.Text == "idle" || node.Parent == null)
         {
            return false;
         }
         bool ok = Helper.CheckPrivilegeOnEntity(mManagedObject as HostSystem, PrivilegeIds.Host.Config.Resources);
         return ok && IsHostConnected;
      }
      #endregion

      #region Windows Forms
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The designer container is disposed only on an explicit Dispose, not from a finalizer.
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #region Windows Forms Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {                  
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VpxClient.HostConfig.ServiceConsoleResources));
         this.mSimplePanel = new System.Windows.Forms.Panel();
         this.mEditSystemReservation = new VpxClient.HostConfig.LinkButton();
         this.mSysMemory = new System.Windows.Forms.Label();
         this.staticSysMemLabel = new System.Windows.Forms.Label();
         this.staticSysCPULabel = new System.Windows.Forms.Label();
         this.mSysCPU = new System.Windows.Forms.Label();
         this.staticSimpleDesc = new System.Windows.Forms.Label();
         this.staticHeader = new VpxClient.HeaderLabel();
         this.staticSystemResourceHeader = new VpxClient.HeaderLabel();
         this.mSimpleViewLink = new VpxClient.HostConfig.LinkButton();
         this.mAdvancedViewLink = new VpxClient.HostConfig.LinkButton();
         this.mAdvancedPanel = new System.Windows.Forms.Panel();
         this.mDetailsPanel = new System.Windows.Forms.Panel();
         this.mAdvancedEditLink = new VpxClient.HostConfig.LinkButton();
         this.panelResourceDetails = new System.Windows.Forms.Panel();
         this.labelCPUAllowMinToGrow = new System.Windows.Forms.Label();
         this.labelMemAllowToGrow = new System.Windows.Forms.Label();
         this.labelMemShares = new System.Windows.Forms.Label();
         this.labelMemMax = new System.Windows.Forms.Label();
         this.labelMemMin = new System.Windows.Forms.Label();
         this.staticMemAllowToGrow = new System.Windows.Forms.Label();
         this.staticMemShares = new System.Windows.Forms.Label();
         this.staticMemMax = new System.Windows.Forms.Label();
         this.staticMemMin = new System.Windows.Forms.Label();
         this.staticMemory = new System.Windows.Forms.Label();
         this.labelCPUShares = new System.Windows.Forms.Label();
         this.labelCPUMax = new System.Windows.Forms.Label();
         this.labelCPUMin = new System.Windows.Forms.Label();
         this.staticCPUAllowGrow = new System.Windows.Forms.Label();
         this.staticCPUShares = new System.Windows.Forms.Label();
         this.staticCPUMax = new System.Windows.Forms.Label();
         this.staticCPUMin = new System.Windows.Forms.Label();
         this.staticCPU = new System.Windows.Forms.Label();
         this.staticDetails = new VpxClient.HeaderLabel();
         this.mSplitter = new System.Windows.Forms.Splitter();
         this.mTreePanel = new System.Windows.Forms.Panel();
         this.mTreeResourcePools = new System.Windows.Forms.TreeView();
         this.staticResPoolHeader = new System.Windows.Forms.Label();
         this.mSimplePanel.SuspendLayout();
         this.mAdvancedPanel.SuspendLayout();
         this.mDetailsPanel.SuspendLayout();
         this.panelResourceDetails.SuspendLayout();
         this.mTreePanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mSimplePanel
         // 
         resources.ApplyResources(this.mSimplePanel, "mSimplePanel");
         this.mSimplePanel.Controls.Add(this.mEditSystemReservation);
         this.mSimplePanel.Controls.Add(this.mSysMemory);
         this.mSimplePanel.Controls.Add(this.staticSysMemLabel);
         this.mSimplePanel.Controls.Add(this.staticSysCPULabel);
         this.mSimplePanel.Controls.Add(this.mSysCPU);
         this.mSimplePanel.Controls.Add(this.staticSimpleDesc);
         this.mSimplePanel.Controls.Add(this.staticHeader);
         this.mSimplePanel.Name = "mSimplePanel";
         // 
         // mEditSystemReservation
         // 
         resources.ApplyResources(this.mEditSystemReservation, "mEditSystemReservation");
         this.mEditSystemReservation.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mEditSystemReservation.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mEditSystemReservation.Name = "mEditSystemReservation";
         this.mEditSystemReservation.TabStop = true;
         this.mEditSystemReservation.UseCompatibleTextRendering = true;
         this.mEditSystemReservation.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         // 
         // mSysMemory
         // 
         resources.ApplyResources(this.mSysMemory, "mSysMemory");
         this.mSysMemory.Name = "mSysMemory";
         // 
         // staticSysMemLabel
         // 
         resources.ApplyResources(this.staticSysMemLabel, "staticSysMemLabel");
         this.staticSysMemLabel.Name = "staticSysMemLabel";
         // 
         // staticSysCPULabel
         // 
         resources.ApplyResources(this.staticSysCPULabel, "staticSysCPULabel");
         this.staticSysCPULabel.Name = "staticSysCPULabel";
         // 
         // mSysCPU
         // 
         resources.ApplyResources(this.mSysCPU, "mSysCPU");
         this.mSysCPU.Name = "mSysCPU";
         // 
         // staticSimpleDesc
         // 
         resources.ApplyResources(this.staticSimpleDesc, "staticSimpleDesc");
         this.staticSimpleDesc.Name = "staticSimpleDesc";
         // 
         // staticHeader
         // 
         resources.ApplyResources(this.staticHeader, "staticHeader");
         this.staticHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
         this.staticHeader.Closed = false;
         this.staticHeader.Name = "staticHeader";
         // 
         // staticSystemResourceHeader
         // 
         resources.ApplyResources(this.staticSystemResourceHeader, "staticSystemResourceHeader");
         this.staticSystemResourceHeader.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
         this.staticSystemResourceHeader.Closed = false;
         this.staticSystemResourceHeader.Name = "staticSystemResourceHeader";
         // 
         // mSimpleViewLink
         // 
         resources.ApplyResources(this.mSimpleViewLink, "mSimpleViewLink");
         this.mSimpleViewLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mSimpleViewLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mSimpleViewLink.Name = "mSimpleViewLink";
         this.mSimpleViewLink.TabStop = true;
         this.mSimpleViewLink.UseCompatibleTextRendering = true;
         this.mSimpleViewLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mSimpleViewLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mSimpleViewLink_LinkClicked);
         // 
         // mAdvancedViewLink
         // 
         resources.ApplyResources(this.mAdvancedViewLink, "mAdvancedViewLink");
         this.mAdvancedViewLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mAdvancedViewLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mAdvancedViewLink.Name = "mAdvancedViewLink";
         this.mAdvancedViewLink.TabStop = true;
         this.mAdvancedViewLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mAdvancedViewLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mAdvancedViewLink_LinkClicked);
         // 
         // mAdvancedPanel
         // 
         resources.ApplyResources(this.mAdvancedPanel, "mAdvancedPanel");
         this.mAdvancedPanel.Controls.Add(this.mDetailsPanel);
         this.mAdvancedPanel.Controls.Add(this.mSplitter);
         this.mAdvancedPanel.Controls.Add(this.mTreePanel);
         this.mAdvancedPanel.Name = "mAdvancedPanel";
         // 
         // mDetailsPanel
         // 
         this.mDetailsPanel.Controls.Add(this.mAdvancedEditLink);
         this.mDetailsPanel.Controls.Add(this.panelResourceDetails);
         this.mDetailsPanel.Controls.Add(this.staticDetails);
         resources.ApplyResources(this.mDetailsPanel, "mDetailsPanel");
         this.mDetailsPanel.Name = "mDetailsPanel";
         // 
         // mAdvancedEditLink
         // 
         resources.ApplyResources(this.mAdvancedEditLink, "mAdvancedEditLink");
         this.mAdvancedEditLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mAdvancedEditLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mAdvancedEditLink.Name = "mAdvancedEditLink";
         this.mAdvancedEditLink.TabStop = true;
         this.mAdvancedEditLink.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         // 
         // panelResourceDetails
         // 
         resources.ApplyResources(this.panelResourceDetails, "panelResourceDetails");
         this.panelResourceDetails.Controls.Add(this.labelCPUAllowMinToGrow);
         this.panelResourceDetails.Controls.Add(this.labelMemAllowToGrow);
         this.panelResourceDetails.Controls.Add(this.labelMemShares);
         this.panelResourceDetails.Controls.Add(this.labelMemMax);
         this.panelResourceDetails.Controls.Add(this.labelMemMin);
         this.panelResourceDetails.Controls.Add(this.staticMemAllowToGrow);
         this.panelResourceDetails.Controls.Add(this.staticMemShares);
         this.panelResourceDetails.Controls.Add(this.staticMemMax);
         this.panelResourceDetails.Controls.Add(this.staticMemMin);
         this.panelResourceDetails.Controls.Add(this.staticMemory);
         this.panelResourceDetails.Controls.Add(this.labelCPUShares);
         this.panelResourceDetails.Controls.Add(this.labelCPUMax);
         this.panelResourceDetails.Controls.Add(this.labelCPUMin);
         this.panelResourceDetails.Controls.Add(this.staticCPUAllowGrow);
         this.panelResourceDetails.Controls.Add(this.staticCPUShares);
         this.panelResourceDetails.Controls.Add(this.staticCPUMax);
         this.panelResourceDetails.Controls.Add(this.staticCPUMin);
         this.panelResourceDetails.Controls.Add(this.staticCPU);
         this.panelResourceDetails.Name = "panelResourceDetails";
         // 
         // labelCPUAllowMinToGrow
         // 
         resources.ApplyResources(this.labelCPUAllowMinToGrow, "labelCPUAllowMinToGrow");
         this.labelCPUAllowMinToGrow.Name = "labelCPUAllowMinToGrow";
         // 
         // labelMemAllowToGrow
         // 
         resources.ApplyResources(this.labelMemAllowToGrow, "labelMemAllowToGrow");
         this.labelMemAllowToGrow.Name = "labelMemAllowToGrow";
         // 
         // labelMemShares
         // 
         resources.ApplyResources(this.labelMemShares, "labelMemShares");
         this.labelMemShares.Name = "labelMemShares";
         // 
         // labelMemMax
         // 
         resources.ApplyResources(this.labelMemMax, "labelMemMax");
         this.labelMemMax.Name = "labelMemMax";
         // 
         // labelMemMin
         // 
         resources.ApplyResources(this.labelMemMin, "labelMemMin");
         this.labelMemMin.Name = "labelMemMin";
         // 
         // staticMemAllowToGrow
         // 
         resources.ApplyResources(this.staticMemAllowToGrow, "staticMemAllowToGrow");
         this.staticMemAllowToGrow.Name = "staticMemAllowToGrow";
         // 
         // staticMemShares
         // 
         resources.ApplyResources(this.staticMemShares, "staticMemShares");
         this.staticMemShares.Name = "staticMemShares";
         // 
         // staticMemMax
         // 
         resources.ApplyResources(this.staticMemMax, "staticMemMax");
         this.staticMemMax.Name = "staticMemMax";
         // 
         // staticMemMin
         // 
         resources.ApplyResources(this.staticMemMin, "staticMemMin");
         this.staticMemMin.Name = "staticMemMin";
         // 
         // staticMemory
         // 
         resources.ApplyResources(this.staticMemory, "staticMemory");
         this.staticMemory.Name = "staticMemory";
         // 
         // labelCPUShares
         // 
         resources.ApplyResources(this.labelCPUShares, "labelCPUShares");
         this.labelCPUShares.Name = "labelCPUShares";
         // 
         // labelCPUMax
         // 
         resources.ApplyResources(this.labelCPUMax, "labelCPUMax");
         this.labelCPUMax.Name = "labelCPUMax";
         // 
         // labelCPUMin
         // 
         resources.ApplyResources(this.labelCPUMin, "labelCPUMin");
         this.labelCPUMin.Name = "labelCPUMin";
         // 
         // staticCPUAllowGrow
         // 
         resources.ApplyResources(this.staticCPUAllowGrow, "staticCPUAllowGrow");
         this.staticCPUAllowGrow.Name = "staticCPUAllowGrow";
         // 
         // staticCPUShares
         // 
         resources.ApplyResources(this.staticCPUShares, "staticCPUShares");
         this.staticCPUShares.Name = "staticCPUShares";
         // 
         // staticCPUMax
         // 
         resources.ApplyResources(this.staticCPUMax, "staticCPUMax");
         this.staticCPUMax.Name = "staticCPUMax";
         // 
         // staticCPUMin
         // 
         resources.ApplyResources(this.staticCPUMin, "staticCPUMin");
         this.staticCPUMin.Name = "staticCPUMin";
         // 
         // staticCPU
         // 
         resources.ApplyResources(this.staticCPU, "staticCPU");
         this.staticCPU.Name = "staticCPU";
         // 
         // staticDetails
         // 
         resources.ApplyResources(this.staticDetails, "staticDetails");
         this.staticDetails.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
         this.staticDetails.Closed = false;
         this.staticDetails.Name = "staticDetails";
         // 
         // mSplitter
         // 
         resources.ApplyResources(this.mSplitter, "mSplitter");
         this.mSplitter.Name = "mSplitter";
         this.mSplitter.TabStop = false;
         // 
         // mTreePanel
         // 
         this.mTreePanel.Controls.Add(this.mTreeResourcePools);
         this.mTreePanel.Controls.Add(this.staticResPoolHeader);
         resources.ApplyResources(this.mTreePanel, "mTreePanel");
         this.mTreePanel.Name = "mTreePanel";
         // 
         // mTreeResourcePools
         // 
         resources.ApplyResources(this.mTreeResourcePools, "mTreeResourcePools");
         this.mTreeResourcePools.HideSelection = false;
         this.mTreeResourcePools.ItemHeight = 16;
         this.mTreeResourcePools.Name = "mTreeResourcePools";
         // 
         // staticResPoolHeader
         // 
         resources.ApplyResources(this.staticResPoolHeader, "staticResPoolHeader");
         this.staticResPoolHeader.Name = "staticResPoolHeader";
         // 
         // ServiceConsoleResources
         // 
         this.Controls.Add(this.mSimplePanel);
         this.Controls.Add(this.mAdvancedPanel);
         this.Controls.Add(this.mAdvancedViewLink);
         this.Controls.Add(this.mSimpleViewLink);
         this.Controls.Add(this.staticSystemResourceHeader);
         resources.ApplyResources(this, "$this");
         this.Name = "ServiceConsoleResources";
         this.mSimplePanel.ResumeLayout(false);
         this.mAdvancedPanel.ResumeLayout(false);
         this.mDetailsPanel.ResumeLayout(false);
         this.panelResourceDetails.ResumeLayout(false);
         this.mTreePanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion

      #endregion            
      #region Event Handlers

      /// <summary>
      /// Opens the CPU/memory allocation dialog for one pool. On OK it starts UpdateSystemResources
      /// with the edited copy. Exceptions while building or showing the dialog are reported, not
      /// thrown.
      /// </summary>
      void EditResources(SystemResourceInfo resInfo)
      {
         try
         {
            using (FormEditCpuResAlloc dlg = new FormEditCpuResAlloc())
            {
               HostSystem host = mManagedObject as HostSystem;
               dlg.Host = host;
               // The dialog works on a clone, so cancelled or failed edits never touch the cached
               // tree. Confirmed changes come back through OnUpdates, which rebuilds the tree.
               dlg.ResInfo = resInfo.ValueClone() as SystemResourceInfo;               
               // Memory settings can be edited only for pools other than the console pool.
               dlg.EnableMemoryControls(resInfo.Key != CONSOLE_KEY);
               DialogResult ret = dlg.ShowDialog();
               // A cancelled dialog, or one with no host, sends nothing and leaves the cursor
               // unchanged.
               if (ret == DialogResult.OK && dlg.Host != null)
               {
                  // The update runs asynchronously. The wait cursor is set after the call starts
                  // and is reset only in OnResourceEdited.
                  dlg.Host.UpdateSystemResources(dlg.ResInfo, OnResourceEdited);
                  Cursor.Current = Cursors.WaitCursor;
               }
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Completion callback given to UpdateSystemResources. It resets the wait cursor on success
      /// and on failure, and reports only a failure; success is seen through the next OnUpdates.
      /// </summary>
      void OnResourceEdited(QuabeVia.MethodInvocation method)
      {
         Cursor.Current = Cursors.Default;
         if (method.Error != null)
         {
            Dialogs.ShowException(method.Error);
         }
      }

      /// <summary>
      /// Exactly one of the two panels is visible, and the link for the view already shown is
      /// disabled. Calling it with the current state re-applies the same view, which
      /// RefreshPageData relies on.
      /// </summary>
      void ToggleSimpleView(bool bShowSimple)
      {
         mSimpleViewLink.Enabled = !bShowSimple;
         mAdvancedViewLink.Enabled = bShowSimple;
         mSimplePanel.Visible = bShowSimple;
         mAdvancedPanel.Visible = !bShowSimple;
         if (!bShowSimple)
         {
            // Focus goes to the tree and the details are redrawn, since the panel could be stale
            // from before the last rebuild.
            mTreeResourcePools.Select();
            DisplayDetails();
         }
      }

      /// <summary>
      /// Fills the details panel from the selected node's Tag. It also records that pool in
      /// mSelectedResInfo, so the next rebuild can reselect it.
      /// </summary>
      void DisplayDetails()
      {
         // With an empty tree there is no selection. When nodes exist, SelectedNode is assumed set
         // by MakeResourceTreeNode.
         if (mTreeResourcePools.Nodes.Count == 0)
         {
            return;
         }
         SystemResourceInfo resInfo = mTreeResourcePools.SelectedNode.Tag as SystemResourceInfo;
         mSelectedResInfo = resInfo;
         //Clear all
         labelCPUMin.Text = "";
         labelCPUMax.Text = "";
         labelCPUShares.Text = "";
         labelCPUAllowMinToGrow.Text = "";

         labelMemMin.Text = "";
         labelMemMax.Text = "";
         labelMemShares.Text = "";
         labelMemAllowToGrow.Text = "";

         // Runs for every selection change, so the edit link follows the node just chosen.
         mAdvancedEditLink.Enabled = CanEditNode(mTreeResourcePools.SelectedNode);

         if (resInfo != null)
         {            
            ResourceAllocationInfo cpuAllocation = resInfo.Config.CpuAllocation;
            ResourceAllocationInfo memAllocation = resInfo.Config.MemoryAllocation;

            labelCPUMin.Text = String.Format(Resource.GetString("HostConfig.ServiceConsoleResources.MHzVar"), cpuAllocation.Reservation);
            // A null limit or -1 means no limit and is shown as "Unlimited".
            if (cpuAllocation.Limit != null && -1 != cpuAllocation.Limit)
            {
               labelCPUMax.Text = String.Format(Resource.GetString("HostConfig.ServiceConsoleResources.MHzVar"), cpuAllocation.Limit);
            }
            else
            {
               labelCPUMax.Text = Resource.GetString("vpxClient.Unlimited");
            }

            // Custom shares hold an explicit count. Named levels are converted to a number by
            // GetShareValue. The CPU and memory calls pass different third arguments.
            if (cpuAllocation.Shares.Level_ == SharesInfo.Level.custom)
            {
               labelCPUShares.Text = cpuAllocation.Shares.Shares.ToString();
            }
            else
            {
               int nNumShares = VpxClient.Common.Util.Helper.GetShareValue(Helper.ShareType.CPU,
                  cpuAllocation.Shares.Level_,
                  4);
               labelCPUShares.Text = Convert.ToString(nNumShares);
            }
            // Only an explicit true shows "Yes". Anything else shows "No".
            labelCPUAllowMinToGrow.Text = (true == cpuAllocation.ExpandableReservation ? 
               Resource.GetString("BWz.Tables.CompliantYes") : Resource.GetString("BWz.Tables.CompliantNo"));

            // Memory uses the same rules as CPU: reservation as minimum, a null or -1 limit shown
            // as unlimited, and custom or named share levels.
            labelMemMin.Text = String.Format(Resource.GetString("HostConfig.ServiceConsoleResources.MBVar"), memAllocation.Reservation);
            if (memAllocation.Limit != null && -1 != memAllocation.Limit)
            {
               labelMemMax.Text = String.Format(Resource.GetString("HostConfig.ServiceConsoleResources.MBVar"), memAllocation.Limit);
            }
            else
            {
               labelMemMax.Text = Resource.GetString("vpxClient.Unlimited");
            }
            if (memAllocation.Shares.Level_ == SharesInfo.Level.custom)
            {
               labelMemShares.Text = memAllocation.Shares.Shares.ToString();
            }
            else
            {
               int nNumShares = VpxClient.Common.Util.Helper.GetShareValue(Helper.ShareType.MEMORY,
                  memAllocation.Shares.Level_,
                  16384);
               labelMemShares.Text = Convert.ToString(nNumShares);
            }
            labelMemAllowToGrow.Text = (true == memAllocation.ExpandableReservation ?
               Resource.GetString("BWz.Tables.CompliantYes") : Resource.GetString("BWz.Tables.CompliantNo"));
         }
      }

      /// <summary>
      /// Switches to the simple view; this link is enabled only while the advanced view is shown.
      /// </summary>
      void mSimpleViewLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         ToggleSimpleView(true);
      }

      /// <summary>
      /// Switches to the advanced view, which also focuses the tree and refreshes the details.
      /// </summary>
      void mAdvancedViewLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         ToggleSimpleView(false);
      }

      /// <summary>
      /// Every selection change, including the ones made in code during a rebuild, redraws the
      /// details.
      /// </summary>
      void mTreeResourcePools_AfterSelect(object sender, TreeViewEventArgs e)
      {
         DisplayDetails();
      }

      /// <summary>
      /// Edits the pool of the node selected now; the link is enabled only when CanEditNode allowed
      /// that node.
      /// </summary>
      void mAdvancedEditLink_Click(object sender, EventArgs e)
      {
         SystemResourceInfo resInfo = mTreeResourcePools.SelectedNode.Tag as SystemResourceInfo;
         if (resInfo != null)
         {
            EditResources(resInfo);
         }
      }

      void mEditSystemReservation_Click(object sender, EventArgs e)
      {
         // Before the first update arrives, mSystemResInfo is null and the click does nothing.
         if (mSystemResInfo != null)
         {
            EditResources(mSystemResInfo);
         }
      }
      #endregion
   }
}
