/*
 * Loads the vApp's CPU and memory allocation into a ResourceControl and writes the edited values
 * back to the shared EditVAppSettings when the page is validated. On load it builds a
 * ResPoolEditInfo with a blank, non-editable name and the current allocations, then lets Helper
 * set limits using the parent resource pool. Editing is enabled only when edits are allowed and
 * the resource-config privilege is held on the vApp and on the object of its inventory node, which
 * must exist.
 */
using System;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.Vim;
using VpxClient.Common.Controls;
using VpxClient.Common.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.Voe.EditVApp
{
   public partial class OPResources : UserControl, IOptionsPage
   {
      private EditVAppSettings mEVS;

      public OPResources() {
         mEVS = null;
         InitializeComponent();
      }

      public OPResources(EditVAppSettings editVAppSettings) {
         mEVS = editVAppSettings;
         InitializeComponent();
      }

      private void OPResources_Load(object sender, EventArgs e)
      {
         if (mEVS == null)
            return;

         bool enableEdit = !mEVS.EditDisabled;

         // First let's see if we can edit a vApp.
         enableEdit &= Helper.CheckPrivilegeOnEntity(
            mEVS.VirtualApp,
            VmomiSupport.PrivilegeIds.VApp.ResourceConfig);

         VmomiSupport.InventoryTreeNode parentNode =
            mEVS.VirtualApp.Service.Inventory.GetNode(mEVS.VirtualApp);
         enableEdit &= parentNode != null;
         // The null check is repeated so the privilege call is never made on a missing node.
         enableEdit &= parentNode != null &&
            Helper.CheckPrivilegeOnEntity(
               (Vmomi.ManagedEntity)parentNode.ManagedObject,
               VmomiSupport.PrivilegeIds.VApp.ResourceConfig);
         // parent is null when the inventory parent is not a ResourcePool.
         Vmomi.ResourcePool parent =
            mEVS.VirtualApp.Service.Inventory.GetParent(
               mEVS.VirtualApp) as Vmomi.ResourcePool;
         ResPoolEditInfo editInfo;
         Helper.InitResPoolEditInfo(out editInfo);
         editInfo.mName = "";
         editInfo.mCanEditName = false;
         editInfo.mCpuResAlloc = mEVS.CpuAllocation;
         editInfo.mMemoryResAlloc = mEVS.MemoryAllocation;
         editInfo.mRuntimeInfo = null;
         Helper.SetResourceLimitsForVApp(mEVS.VirtualApp,
            parent,
            null,
            ref editInfo);
         mResourceControl.Initialize(editInfo);
         mResourceControl.Enabled = enableEdit;
      }

      public bool ValidatePage() {
         // Values reach the settings only when ValidateSettings passes; on failure the settings
         // keep their old allocations and false is returned.
         if (mResourceControl.ValidateSettings()) {
            mResourceControl.GetResourceControlValues();
            mEVS.CpuAllocation = mResourceControl.CPUResourceAllocation;
            mEVS.MemoryAllocation = mResourceControl.MemoryResourceAllocation;
            return true;
         }
         return false;
      }

      /// <summary>
      /// These read from the control, not from mEVS, so they can differ from the settings until
      /// ValidatePage succeeds.
      /// </summary>
      public Vmomi.ResourceAllocationInfo CPUResourceAllocation {
         get { return mResourceControl.CPUResourceAllocation; }
      }
      public Vmomi.ResourceAllocationInfo MemoryResourceAllocation {
         get { return mResourceControl.MemoryResourceAllocation; }
      }
   }
}
