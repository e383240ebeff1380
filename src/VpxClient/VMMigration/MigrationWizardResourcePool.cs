/*
 * Lets the user pick the destination resource pool for the virtual machines being migrated. On
 * activation it preselects the pool that all the VMs already share, provided that pool lies under
 * the navigation root. Selecting a cluster or host runs resource pool tests once something is
 * selected. Selecting a pool first checks the assign-VM-to-pool privilege, then shows a fault
 * tolerance warning if needed, then runs the same tests.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using Vmomi;
using VmomiSupport;
using QuabeVia;

using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;

using VpxClient.VmTemplateOps;


using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.VMMigration
{
   /// <summary>
   /// Summary description for MigrationWizardResourcePool.
   /// </summary>
   internal class MigrationWizardResourcePool : MigrationWizardDest {
      static private readonly
                    VpxClientCommon.TreeFilters
                    sTreeFilters = VpxClientCommon.TreeFilters.ResourcePools |
                                   VpxClientCommon.TreeFilters.HostSystems |
                                   VpxClientCommon.TreeFilters.ComputeResources |
                                   VpxClientCommon.TreeFilters.VirtualApps;

      /// <summary>
      /// Parameterless constructor for designer use: no tree filters, display strings or help
      /// context are set.
      /// </summary>
      public MigrationWizardResourcePool () {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
      }

      public MigrationWizardResourcePool (TocWizard myBoss) : base (myBoss) {
         //
         // Required for Windows Form Designer support
         //
         SetTreeFiters (sTreeFilters);
         InitializeComponent();
         // ReadDisplayStrings is virtual, so a subclass can replace the title, subtitle and TOC
         // text set here.
         ReadDisplayStrings ();
         mPageContextID = "IDH_MIGR_RP";
      }

      protected virtual void ReadDisplayStrings () {
         mTocEntry = Resource.GetString("VMMigration.MigrationWizardResourcePool.SelectResourcePool");
         mTitle = Resource.GetString("VMMigration.MigrationWizardResourcePool.SelectResourcePool");
         mSubtitle = Resource.GetString("VMMigration.MigrationWizardResourcePool.SelectResourcePoolForVMMigration");
      }

      public override void OnActivate() {
         base.OnActivate();

         InventoryTreeNode root = GetNavigationRoot ();

         InventoryTreeNode preselect = GetNodeToPreselect (root);
         if (preselect != null) {
            // When the validator has no resource pool yet, the selection is cleared first, so the
            // preselected object is set again below.
            if (mMigrationValidator.ResourcePool == null) {
               mUserControlNavView.SetSelectedObject (null);
            }
            // The preselected object is set and the view refreshed only when the current selection
            // differs from it.
            if (mUserControlNavView.GetSelectedObject() != preselect.ManagedObject) {
               mUserControlNavView.SetSelectedObject (preselect.ManagedObject);
               mUserControlNavView.Refresh ();
            }
         }
      }
      /// <summary>
      /// Returns the node of the resource pool shared by every VM, or root when the VMs are in
      /// different pools, no pool is found, the pool has no tree node, or that node is not under
      /// root. For example, VMs in pools A and A give A's node, while A and B give root. An empty
      /// VM array leaves prePool null and gives root.
      /// </summary>
      private InventoryTreeNode GetNodeToPreselect (InventoryTreeNode root) {
         Vmomi.ResourcePool prePool = null;
         foreach (Vmomi.VirtualMachine vm in mMigrationValidator.VirtualMachineArray) {
            if (prePool == null) {
               prePool = vm.Service.Inventory.Topology.ResourcePoolOf(vm);
            }
            if (prePool != vm.Service.Inventory.Topology.ResourcePoolOf(vm)) {
               //vm's don't all have the same parent
               return root; //don't preselect
            }
         }
         if (prePool == null) {
            return root; //no parent resource pool was found, so don't preselect
         }
         InventoryTreeNode node =
                              prePool.Service.Inventory.GetNode(prePool);
         if (node == null) {
            return root;
         }
         // Walks up through ParentNode until it reaches root or runs out of parents. Ending
         // anywhere other than root means the node is outside the navigation root.
         InventoryTreeNode parent = node;
         while (parent != null && parent != root) {
            parent = parent.ParentNode;
         }
         if (parent != root) {
            return root; //preselected node is not in navigation root.
         }
         return node;
      }

      protected override void OnClusterComputeResourceSelected(Object source, NavViewEventArgs args) {
         base.OnClusterComputeResourceSelected (source, args);
         // Tests run only when the nav view actually holds a selected object.
         if (mUserControlNavView.GetSelectedObject() != null) {
            RunTests (new Vmomi.Vm.Check.TestType[] { Vmomi.Vm.Check.TestType.resourcePoolTests });
         }
      }
      protected override void OnHostSystemSelected(Object source, NavViewEventArgs args) {
         base.OnHostSystemSelected (source, args);
         if (mUserControlNavView.GetSelectedObject() != null) {
            RunTests (new Vmomi.Vm.Check.TestType[] { Vmomi.Vm.Check.TestType.resourcePoolTests });
         }
      }

      protected override void OnResourcePoolSelected(object source, NavViewEventArgs args) {
         base.OnResourcePoolSelected (source, args);
         // Without the AssignVMToPool privilege on the chosen pool, the page shows an error,
         // disables Next and skips the tests.
         bool canAssignVMToPool =
                        Common.Util.Helper.CheckPrivilegeOnEntity (args.ResourcePool,
                                                        VmomiSupport.PrivilegeIds.Resource.AssignVMToPool);
         if (! canAssignVMToPool) {
            string text = VpxClient.Common.Localization.Resource.GetString ("MigrationWizardResourcePool.NoPermissionAssignVMToPool");
            ShowTextError (text);
            EnableButtonNext (false);
            return;
         }

         //here in the warning has nothing to with fault tolerance, but we rather put it here than somewhere else
         if (VmHelper.CheckForFtEnabledMachine (VirtualMachineArray, true, false)) {
            // The warning is informational only; the tests below still run after the user closes
            // it.
            Dialogs.ShowWarning (Resource.GetString ("MigrationWizardResourcePool.MigratePrimary"),
                                 Resource.GetString ("VMMigration.MigrateWarningCaption"),
                                 MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
         }
         if (mUserControlNavView.GetSelectedObject() != null) {
            RunTests (new Vmomi.Vm.Check.TestType[] { Vmomi.Vm.Check.TestType.resourcePoolTests });
         }
      }

      /// <summary>
      /// Next is disabled before the base handler runs whenever the selection is cleared.
      /// </summary>
      protected override void OnNothingSelected(object sender, EventArgs e) {
         ClearErrors ();
         EnableButtonNext (false);
         base.OnNothingSelected(sender, e);
      }

#region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationWizardResourcePool));
         this.SuspendLayout();
         // 
         // mLabelCompatibility
         // 
         resources.ApplyResources(this.mLabelCompatibility, "mLabelCompatibility");
         // 
         // mUserControlCompatibility
         // 
         resources.ApplyResources(this.mUserControlCompatibility, "mUserControlCompatibility");
         // 
         // mUserControlNavView
         // 
         resources.ApplyResources(this.mUserControlNavView, "mUserControlNavView");
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "MigrationWizardResourcePool";
         this.VirtualMachineArray = ((Vmomi.VirtualMachineArray)(resources.GetObject("$this.VirtualMachineArray")));
         this.ResumeLayout(false);
         this.PerformLayout();

      }
#endregion
   }
}
