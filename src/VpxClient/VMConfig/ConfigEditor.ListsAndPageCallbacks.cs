/*
 * Fills the configuration editor's hardware, options, resources, profiles and vServices lists with
 * pages, and keeps row summaries, the Remove/Restore button and the device changes in
 * mSpec.DeviceChange in step with what the pages report. Each list row's tag carries either a
 * GenericPage or a DeviceTagObject, and the lookups here find rows by reading that tag back.
 * UpdateHardware turns the selected hardware row's DeviceTagObject into a button state and a
 * docked page. Pages call back through the public token methods, which change the DeviceTagObject
 * or its VirtualDeviceSpec and then call TweakHardwareItem to redraw the row. Option pages are
 * added conditionally on inventory mode, host capabilities and editor mode, and every page
 * inserted is also recorded in mTagControls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VmomiSupport;
using static VpxClient.Common.UiCommands;
using VpxClient.Ovf.OvfConsumer.vService.UI.DependencyTab;
using VpxClient.VMMigration;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using QuabeVia;
using Vmomi;
using VmDevice = Vmomi.Vm.Device;
using ManagedReference = QuabeVia.ManagedObject;

namespace VpxClient.VMConfig
{
   public partial class ConfigEditor : Form
   {
      #region HardwareList

      /// <summary>
      /// Rebuilds the right-hand panel for the current hardware selection. Layout is suspended
      /// before the panel is cleared and resumed on both exit paths, so clearing and re-adding the
      /// page costs a single layout pass.
      /// </summary>
      protected void UpdateHardware()
      {
         pnlHardware.SuspendLayout();

         pnlHardware.Controls.Clear();

         ListViewItem i = null;
         DeviceTagObject dto = null;
         // Only the first selected row is used. A row whose tag has no DeviceTagObject is treated
         // like an empty selection once the assert has fired.
         if (mListViewHardware.SelectedItems.Count > 0)
         {
            i = mListViewHardware.SelectedItems[0];
            dto = ((EvteTo.CustomControls.ItemInfo)i.Tag).Tag as DeviceTagObject;
            VpxDebug.Assert(dto != null, "Hardware list item without DeviceTagObject tag!");
            if (dto == null)
               i = null;
            else if (dto.owner != null)
            {
               var device = dto.owner.Device;
            }
         }

         // With no usable selection the panel is left empty and the button shows the disabled
         // Remove text.
         if (i == null)
         {
            btnRemove.Text = smRemove;
            btnRemove.Enabled = false;
            pnlHardware.ResumeLayout(true);
            return;
         }

         TweakHardwareItem( dto );

         // Rows already removed or replaced, and rows that are themselves a replacement, offer
         // Restore, which is always enabled so the change can be undone.
         if (dto.op == DeviceOp.Removed || dto.op == DeviceOp.Replaced ||
            dto.op == DeviceOp.Replacement)
         {
            btnRemove.Text = smRestore;
            btnRemove.Enabled = true;
         }
         else
         {
            // Start by assuming you can't remove this device
            btnRemove.Text = smRemove;
            btnRemove.Enabled = false;

            VpxDebug.Assert(dto.page != null, "UpdateHardware: List item has no page!");
            if (dto.page != null && dto.owner != null && dto.owner.Device != null)
            {
               // Removal needs a page RemoveType other than None or RuntimeCheck, and a VM that is
               // not suspended. A device added in this session can always be removed. An existing
               // device needs cold-remove permission from mLimitChecker, and hot-remove permission
               // as well when the VM is powered on. For example, a powered-on VM whose device
               // allows cold but not hot removal keeps the button disabled.
               if (dto.page.RemoveType != HardwareRemoveType.None &&
                  dto.page.RemoveType != HardwareRemoveType.RuntimeCheck &&
                  mVMPowerState != Vmomi.VirtualMachine.PowerState.suspended)
               {
                  // New devices backed out out of Changes mode get deleted immediately (not 'Removed')
                  if (dto.op == DeviceOp.Added)
                  {
                     btnRemove.Enabled = true;
                  }
                  else if (mLimitChecker.IsColdRemoveAllowed(dto.owner.Device) &&
                      (mVMPowerState != Vmomi.VirtualMachine.PowerState.poweredOn ||
                       mLimitChecker.IsHotRemoveAllowed(dto.owner.Device)))
                  {
                     btnRemove.Enabled = true;
                  }
               }
               else if (dto.page.RemoveType == HardwareRemoveType.RuntimeCheck)
               {
                  // RuntimeCheck pages decide for themselves through CheckRemove, and this branch
                  // is reached whatever the power state.
                  btnRemove.Enabled = dto.page.CheckRemove();
               }
            }
         }

         TweakHardwareItem(dto);

         // Replaced devices, and removed devices whose page allows removal, show the shared
         // mPageRemoved page instead of their own. Activate gets the dto so the chosen page can
         // show that device.
         HardwarePage p = dto.page;
         if (dto.op == DeviceOp.Replaced || (dto.op == DeviceOp.Removed && p.RemoveType != HardwareRemoveType.None))
            p = mPageRemoved;
         p.Activate(dto);
         pnlHardware.Controls.Add(p);
         // The page is docked to fill the panel after it has been added to pnlHardware.
         p.Dock = DockStyle.Fill;

         pnlHardware.ResumeLayout(true);
      }

      /// <summary>
      /// Appends by inserting at the current item count.
      /// </summary>
      private void AddGenericItem(EvteTo.CustomControls.ListViewEx lst, GenericPage pg, int imageIndex)
      {
         InsertGenericItem(lst, pg, imageIndex, lst.Items.Count);
      }

      /// <summary>
      /// Builds a two-column row: column 0 holds the page title and column 1 the summary returned
      /// by GetSummary at insert time. The page is stored as the row tag, which the lookups in this
      /// file later read back through GetItemTag.
      /// </summary>
      private void InsertGenericItem(EvteTo.CustomControls.ListViewEx lst, GenericPage pg, int imageIndex, int insertIndex)
      {
         ListViewItem lvi = new ListViewItem();

         // Note that we've added this page. This is here, instead of in constructor,
         // because ResourcePool editor doesn't extend ConfigEditor, but still uses
         // ConfigEditor.* to work.
         mTagControls.Add(pg);

         lst.SetItemTag(lvi, pg);
         lvi.ImageIndex = imageIndex;
         lst.AddSimpleTextSubItem(lvi, "", 0, pg.Title); // no URL
         lst.AddSimpleTextSubItem(lvi, "", 1, pg.GetSummary()); // no URL
         lst.Items.Insert(insertIndex, lvi);
      }

      /// <summary>
      /// Called by the ConfigLimitChecker whenever it changes the supported ip assignment
      /// schemes or ip protocols. Store updated values and call our event so the options
      /// page can update as well.
      /// </summary>
      public void UpdateSupportedAssignment(QuabeVia.StringArray schemes, QuabeVia.StringArray protocols)
      {
         // Both values are stored before the event is raised, so any handler that reads these
         // properties sees the new values.
         SupportedIPAssignmentSchemes = schemes;
         SupportedIpProtocols = protocols;

         // The delegate is null when nothing has subscribed, so it is only invoked when set.
         if (mSupportedAssignmentChangedEvent != null)
         {
            mSupportedAssignmentChangedEvent(schemes, protocols);
         }
      }

      /// <summary>
      /// Refreshes column 1 of every options row whose tag wraps a GenericPage. The row Tag is an
      /// ItemInfo whose own Tag holds the page. Rows without a tag, or with a non-page inner tag,
      /// are skipped.
      /// </summary>
      public void UpdateAllOptionSummaries()
      {
         foreach (ListViewItem lvi in mListOptions.Items)
         {
            if (lvi.Tag != null)
            {
               EvteTo.CustomControls.ItemInfo item = (EvteTo.CustomControls.ItemInfo)lvi.Tag;
               GenericPage page = item.Tag as GenericPage;
               if (page != null)
               {
                  string txtSummary = page.GetSummary();
                  lvi.SubItems[1].Text = txtSummary;
               }
            }
         }
      }

      /// <summary>
      /// Same refresh for one page, matched by reference against each row's page. It stops at the
      /// first match, and a null page returns at once.
      /// </summary>
      public void UpdateOptionPageSummary(GenericPage optionPage)
      {
         if (optionPage == null)
         {
            return;
         }

         foreach (ListViewItem lvi in mListOptions.Items)
         {
            if (lvi.Tag != null)
            {
               EvteTo.CustomControls.ItemInfo item = (EvteTo.CustomControls.ItemInfo)lvi.Tag;
               GenericPage page = item.Tag as GenericPage;
               if (page == optionPage)
               {
                  string txtSummary = page.GetSummary();
                  lvi.SubItems[1].Text = txtSummary;
                  break;
               }
            }
         }
      }

      /// <summary>
      /// Refreshes one row's summary column from its page. A row without a GenericPage tag only
      /// trips the debug assert and is left unchanged.
      /// </summary>
      private void TweakGenericItem(EvteTo.CustomControls.ListViewEx list, ListViewItem item)
      {
         GenericPage p = list.GetItemTag(item) as GenericPage;
         VpxDebug.Assert(p != null, "No GenericPage for an item in an Option/Resource list");
         if (p != null)
         {
            item.SubItems[1].Text = p.GetSummary();
         }
      }

      /// <summary>
      /// Removes the vApp child option rows but leaves the OPVAppOptions row itself. Matching rows
      /// are gathered first and removed in a second loop, because changing Items while a foreach
      /// enumerates it would break the enumeration.
      /// </summary>
      public void RemoveVAppOptions()
      {
         List<ListViewItem> vappItems = new List<ListViewItem>();

         object obj;
         foreach (ListViewItem lvi in mListOptions.Items)
         {
            obj = mListOptions.GetItemTag(lvi);
            if (obj != null)
            {
               if (obj is OPAdvancedVAppOptions || obj is OPEulaInfo || obj is OPNetworkConfiguration ||
                  obj is OPProperties || obj is OPAdditionalMetadata || obj is OPOvfSettings)
               {
                  vappItems.Add(lvi);
               }
            }
         }

         foreach (ListViewItem lvi in vappItems)
         {
            mListOptions.Items.Remove(lvi);
         }
      }

      /// <summary>
      /// Restores the vApp child pages directly beneath the OPVAppOptions row. Every insert goes to
      /// parentItem.Index + 1, so each new row pushes the earlier ones down. The final order below
      /// the parent is EULA (if licences exist), Properties, Network configuration (only without a
      /// root vApp), Additional metadata (if present), OVF settings, Advanced.
      /// </summary>
      public void AddVAppOptions()
      {
         if (VM == null)
            return;

         ListViewItem parentItem = null;
         foreach (ListViewItem item in mListOptions.Items)
         {
            if (mListOptions.GetItemTag(item) != null && mListOptions.GetItemTag(item) is OPVAppOptions)
            {
               parentItem = item;
               break;
            }
         }

         // The OPVAppOptions row must already be in the list. PopulateOptions adds it before
         // calling this method.
         VpxDebug.Assert(parentItem != null);

         //restore the vapp options
         OPAdvancedVAppOptions page1 = new OPAdvancedVAppOptions(this);
         InsertGenericItem(mListOptions, page1, 0, parentItem.Index + 1);

         OPOvfSettings page2 = new OPOvfSettings(this);
         InsertGenericItem(mListOptions, page2, 0, parentItem.Index + 1);

         OPAdditionalMetadata page3 = new OPAdditionalMetadata(this);
         // The metadata page is always constructed, but it only gets a row when it reports
         // metadata.
         if (page3.HasMetadata())
         {
            InsertGenericItem(mListOptions, page3, 0, parentItem.Index + 1);
         }

         OPNetworkConfiguration page4 = new OPNetworkConfiguration(this);

         // The network configuration page is inserted only when GetRootVApp returns null for this
         // VM.
         ManagedReference ancestor = VpxClient.Voe.VAppTools.GetRootVApp(VM);
         if (ancestor == null)
         {
            InsertGenericItem(mListOptions, page4, 0, parentItem.Index + 1);
         }

         OPProperties page5 = new OPProperties(this);
         InsertGenericItem(mListOptions, page5, 0, parentItem.Index + 1);

         OPEulaInfo page6 = new OPEulaInfo(this);
         if (page6.HasLicences())
         {
            InsertGenericItem(mListOptions, page6, 0, parentItem.Index + 1);
         }
      }

      /// <summary>
      /// Appends option pages in a fixed order, grouped by image index: 0 for general and vApp
      /// pages, 1 for power pages, 2 for advanced pages. The SDRS rules page is appended last.
      /// </summary>
      protected void PopulateOptions()
      {
         AddGenericItem(mListOptions, new OPGeneral(this), 0);
         OPVAppOptions page;

         // vApp pages are skipped entirely when the inventory is a single host.
         if (!VIService.Inventory.IsSingleHost)
         {
            page = new OPVAppOptions(this);
            AddGenericItem(mListOptions, page, 0);

            // VAppConfigRemoved is compared with != true, so both false and null let the vApp
            // child pages be added.
            if (OutSpec.VAppConfig != null && OutSpec.VAppConfigRemoved != true)
            {
               AddVAppOptions();
            }
         }

         AddGenericItem(mListOptions, new OPPower(this), 1);
         OPPowerManagement page7 = new OPPowerManagement(this);
         // The power management page is constructed first and kept only when its State is not
         // None.
         if (page7.State != OPPowerManagement.States.None)
         {
            AddGenericItem(mListOptions, page7, 1);
         }

         AddGenericItem(mListOptions, new OPAdvancedHeader(this), 2);
         AddGenericItem(mListOptions, new OPAdvanced(this), 2);
         AddGenericItem(mListOptions, new OPAdvancedCPUID(this), 2);

         // Each of the following advanced pages is added only when its ShouldShow check or the
         // relevant capability flag allows it.
         if (OPMemoryHotAdd.ShouldShow(mOptions, GOSDescriptor)) {
            AddGenericItem(mListOptions, new OPMemoryHotAdd(this), 2);
         }

         if (OPBootBIOS.ShouldShow(mOptions))
         {
            AddGenericItem(mListOptions, new OPBootBIOS(this), 2);
         }

         if (OPParavirtualization.ShouldShow(GOSDescriptor.SupportsVMI, mSpec, mOptions))
         {
            AddGenericItem(mListOptions, new OPParavirtualization(this), 2);
         }

         if (mOptions.Capabilities.VmNpivWwnSupported)
         {
            AddGenericItem(mListOptions, new OPAdvancedStorage(this), 2);
         }

         if (mOptions.Capabilities.DisableSnapshotsSupported)
         {
            // The asserts flag inconsistent server data in debug builds. The if statement below
            // still keeps the page out when the flags are missing.
            VpxDebug.Assert(mSpec.Flags.SnapshotDisabled.HasValue, "Vpxd or hostd error: SnapshotDisabledSupported but SnapshotDisabled is null");
            VpxDebug.Assert(mSpec.Flags.SnapshotPowerOffBehavior != string.Empty, "Vpxd or hostd error: SnapshotDisabledSupported but SnapshotPowerOffBehavior is empty");
            if (mSpec.Flags.SnapshotDisabled != null && mSpec.Flags.SnapshotPowerOffBehavior != string.Empty)
            {
               AddGenericItem(mListOptions, new OPSnapshot(this), 2);
            }
         }
         
         if (OPNPT.ShouldShow(mOptions, mHostCapability))
         {
            AddGenericItem(mListOptions, new OPNPT(this), 2);
         }

         // The swapfile facade is created on the first call and reused afterwards. Its GetPage can
         // return null, and in that case no row is added.
         if (mHostCapability != null && mHostCapability.LocalSwapDatastoreSupported)
         {
            // Create the facade to manage the UI for editing the location of the
            // metadata swapfile (if needed).
            if (mSwapfileLocationFacade == null)
            {
               mSwapfileLocationFacade = new SwapfileLocationFacade(this);
            }

            GenericPage swapfilePage = mSwapfileLocationFacade.GetPage();
            if (swapfilePage != null)
            {
               AddGenericItem(mListOptions, swapfilePage, 2);
            }
         }

         // Adds or removes the SDRS rules page from the current disk-to-pod map.
         AddRemoveRulesGenericItem();
         DetermineIfSdrsIsDisabledPerVm();   // VC will also evaluate if SDRS is disabled via either the Cluster or VM override options but
      }                                      // we want to provide VM delta based on the current VM SDRS options

      /// <summary>
      /// Chooses between adding and removing the storage DRS rules page. In Edit mode the page
      /// needs a VM plus either known storage pods or a non-empty pod-to-disk map. In CloneDeploy
      /// and Create modes only the map counts. Other editor modes change nothing. The mTagControls
      /// check keeps repeated calls from adding the page twice or rebuilding its manager.
      /// </summary>
      private void AddRemoveRulesGenericItem()
      {
         var constitutingVmDisks = GetPodToDiskKeysMap();

         switch (mEditorMode)
         {
         case EditorMode.Edit:
            if (mVM != null &&
               ((mVMStoragePods != null && mVMStoragePods.Count > 0) || constitutingVmDisks.Count > 0))
            {
               // mTagControls works as the "page is present" test because AddSdrsRulesPage
               // registers the page through InsertGenericItem and RemoveSdrsRulesPage unregisters
               // it.
               if (mTagControls.Contains(mSdrsRulesPage))
               {
                  break;
               }
               mPodEditorsManager = new PodEditorManager(mVM, mVMStoragePods, constitutingVmDisks);
               AddSdrsRulesPage();
               break;
            }

            RemoveSdrsRulesPage();
            break;

         case EditorMode.CloneDeploy:
         case EditorMode.Create:
            if (constitutingVmDisks.Count > 0)
            {
               if (!mTagControls.Contains(mSdrsRulesPage))
               {
                  mPodEditorsManager = new PodEditorManager(constitutingVmDisks, OutSpec.Name);
                  AddSdrsRulesPage();
               }
            }
            else
            {
               RemoveSdrsRulesPage();
            }
            break;
         }
      }

      /// <summary>
      /// Maps each storage pod summary to the keys of the disks placed on it. The map is built from
      /// the spec's device changes and, in CloneDeploy mode, also from mDiskFileLocatorsArray. When
      /// the same pod appears in both sources, its keys are merged into one array.
      /// </summary>
      public Dictionary<StorageSummaryInfo, QuabeVia.IntArray> GetPodToDiskKeysMap()
      {
         var result = new Dictionary<StorageSummaryInfo, QuabeVia.IntArray>();

         BuildStorageSummaryToDiskKeysMap(VpxClient.Common.UiCommands.StorageDrs.GetVirtualDisksLocatedOnStoragePod(mSpec.DeviceChange), ref result);

         if (mEditorMode == EditorMode.CloneDeploy)
         {
            BuildStorageSummaryToDiskKeysMap(VpxClient.Common.UiCommands.StorageDrs.GetVirtualDisksLocatedOnStoragePod(mDiskFileLocatorsArray), ref result);
         }
         return result;
      }

      /// <summary>
      /// Merges one pod-to-locator map into result. A null or empty input returns straight away,
      /// which also skips the mOutStoragePod step below. For example, pod A with disks 10 and 11 in
      /// the first call and disk 12 in the second call ends as A: [10, 11, 12].
      /// </summary>
      private void BuildStorageSummaryToDiskKeysMap(Dictionary<StorageSummaryInfo, Vmomi.StorageDrs.PodSelectionSpec.DiskLocatorArray> podDiskLocatorsMap,
         ref Dictionary<StorageSummaryInfo, QuabeVia.IntArray> result)
      {
         if (podDiskLocatorsMap == null || podDiskLocatorsMap.Count == 0)
         {
            return;
         }

         QuabeVia.IntArray diskKeys;
         if (result == null)
         {
            result = new Dictionary<StorageSummaryInfo, QuabeVia.IntArray>(podDiskLocatorsMap.Count);
         }

         foreach (var podDisksPair in podDiskLocatorsMap)
         {
            // An existing key is matched by the dictionary's equality for StorageSummaryInfo,
            // whereas the mOutStoragePod check below compares Entity.Id.
            if (result.ContainsKey(podDisksPair.Key))
            {
               foreach (Vmomi.StorageDrs.PodSelectionSpec.DiskLocator diskLocator in podDisksPair.Value)
               {
                  result[podDisksPair.Key].Append(diskLocator.DiskId);
               }
            }
            else
            {
               diskKeys = new QuabeVia.IntArray(podDisksPair.Value.Count);
               foreach (Vmomi.StorageDrs.PodSelectionSpec.DiskLocator diskLocator in podDisksPair.Value)
               {
                  diskKeys.Append(diskLocator.DiskId);
               }
               result.Add(podDisksPair.Key, diskKeys);
            }
         }

         // Lets try to make the users life a little easier
         // When the user select the host that is a member of a datastore cluster, but he doesn't select
         // any of the datastores in that cluster we should still present that cluster as an option
         // so that SPBM might find a feasible datastore for one of the VM disks and also VM home.
         // This effectively means that the user will gets more diversity in the Datastore cluster
         // recommendations as SPBM might find a matching datastore in the cluster even if it doesn't 
         // constitute a valid DRS placement.
         if (mOutStoragePod != null)
         {
            // mOutStoragePod is added with an empty key array only when no existing pod has the
            // same Entity.Id.
            bool babySharkAlreadyAdded = false;
            foreach (var storagePod in result.Keys)
            {
               if (storagePod.Entity.Id == mOutStoragePod.Entity.Id)
               {
                  babySharkAlreadyAdded = true;
                  break;
               }
            }

            if (!babySharkAlreadyAdded)
            {
               result.Add(mOutStoragePod, new QuabeVia.IntArray());
            }
         }
      }

      /// <summary>
      /// Creates a new rules page on the current mPodEditorsManager, so the manager must be set
      /// first, as both callers do. The page is appended with image index 2.
      /// </summary>
      private void AddSdrsRulesPage()
      {
         mSdrsRulesPage = new OPSDRSRulesPage(this, mVM, mPodEditorsManager);
         AddGenericItem(mListOptions, mSdrsRulesPage, 2);
      }

      /// <summary>
      /// Undoes AddSdrsRulesPage in full: it unregisters the page, removes the first row tagged
      /// with it, and nulls both the manager and the page. The next add therefore starts from a
      /// fresh manager.
      /// </summary>
      private void RemoveSdrsRulesPage()
      {
         // if already in list, remove
         if (mTagControls.Contains(mSdrsRulesPage))
         {
            mTagControls.Remove(mSdrsRulesPage);
         }
         foreach (ListViewItem lvi in mListOptions.Items)
         {
            if (mListOptions.GetItemTag(lvi) == mSdrsRulesPage)
            {
               mListOptions.RemoveItem(lvi, true);
               break;
            }
         }

         mPodEditorsManager = null;
         mSdrsRulesPage = null;
      }

      /// <summary>
      /// Adds the resource pages. The network page appears only when the spec has a NetworkShaper.
      /// </summary>
      protected void PopulateResources()
      {
         // For resource pools, non-expandable versions should be used. But,
         // for VMs and vApps, which can have resource pools as their child, expandable
         // versions should be used.

         // CPU
         AddGenericItem(mListRes, new RPCpu(this, false /* not expandable*/), 0);
         // This is the expandable CPU page, and it is the one disabled for fault-tolerant VMs.
         RPCpu page = new RPCpu(this, true);
         AddGenericItem(mListRes, page, 0);

         // If VM is enabled for FT, CPU and memory reservations should be greater
         // than or equal to VM's memory size
         if (VpxClientCommon.Util.VmHelper.IsFtVm(VM))
         {
            page.Disable(VpxClient.Common.Localization.Resource.GetString("Common.FaultTolerance.MemoryReserveWarning"));
         }

         //Disk
         AddGenericItem(mListRes, new RPDisk(this), 0);

         // Network
         if (mSpec.NetworkShaper != null)
            AddGenericItem(mListRes, new RPNetwork(this), 0);

         if (RPCpuAdvanced.ShouldShow(this))
         {
            AddGenericItem(mListRes, new RPCpuAdvanced(this), 0);
         }

         //Advanced Memory
         if (Target.NumNumaNodes > 1 &&
            (Target.AutoVmotion == false || Target.AutoVmotion == null))
         {
            AddGenericItem(mListRes, new RPMemoryAdvanced(this), 0);
         }
      }

      protected void PopulateProfiles()
      {
         AddGenericItem(mListProfiles, new ProfilesStorage(this), 0);
      }

      /// <summary>
      /// Removes the vServices tab when there is no VM or the inventory is a single host. Otherwise
      /// it initialises the dependency control for the VM and subscribes to DependencyAdded.
      /// </summary>
      protected void PopulateVServices()
      {
         //Remove the vServices tab when there is no vm or it's not connected to VC
         if (VM == null || VIService.Inventory.IsSingleHost)
         {
            tabs.TabPages.Remove(tabVServices);
            return;
         }

         mVServiceDependencyControl.Initialize(VM);

         mVServiceDependencyControl.DependencyAdded += new EventHandler(mVServiceDependencyControl_DependencyAdded);
      }

      /// <summary>
      /// Reacts to a new vService dependency by enabling the vApp options on the OPVAppOptions row
      /// and the OVF transport on the OPOvfSettings row. Both rows are assumed present; the OVF
      /// settings row exists only after AddVAppOptions has run.
      /// </summary>
      private void mVServiceDependencyControl_DependencyAdded(object sender, EventArgs e)
      {
         ListViewItem parentItem = null;
         foreach (ListViewItem item in mListOptions.Items)
         {
            if (mListOptions.GetItemTag(item) is OPVAppOptions)
            {
               parentItem = item;
               break;
            }
         }

         VpxDebug.Assert(parentItem != null);

         //enable VAppOptionsPage if the dependency is added
         OPVAppOptions opVAppOptions = (OPVAppOptions)(mListOptions.GetItemTag(parentItem));
         opVAppOptions.EnableVAppOptions();

         ListViewItem opOvfSettingsItem = null;
         foreach (ListViewItem item in mListOptions.Items)
         {
            if (mListOptions.GetItemTag(item) is OPOvfSettings)
            {
               opOvfSettingsItem = item;
               break;
            }
         }

         VpxDebug.Assert(opOvfSettingsItem != null);

         //enable the OVF Transport if the dependency is added
         ((OPOvfSettings)(mListOptions.GetItemTag(opOvfSettingsItem))).EnableTransport();
      }
      #endregion // HardwareListSetup

      #region UI glue

      #region Exposed as part of GenericPage callback interface

      /// <summary>
      /// Each token method expects the DeviceTagObject that the page was activated with. Casting
      /// any other object throws InvalidCastException.
      /// </summary>
      public DeviceOp DeviceOperation(object token)
      {
         DeviceTagObject dto = (DeviceTagObject)token;
         return dto.op;
      }

      /// <summary>
      /// Returns null when the tag object has no owning spec, and otherwise returns the spec's file
      /// operation.
      /// </summary>
      public VmDevice.VirtualDeviceSpec.FileOperation? FileOperationOf(object token)
      {
         DeviceTagObject dto = (DeviceTagObject)token;
         if (dto.owner == null)
            return null;
         return dto.owner.FileOperation_;
      }

      public void UpdateSummary(object token)
      {
         DeviceTagObject dto = (DeviceTagObject)token;
         TweakHardwareItem(dto);
      }

      /// <summary>
      /// In Edit and CloneDeploy modes, the DeviceTagObject records the edit itself. In other modes
      /// the device is expected to be newly added, so its spec is kept as an add instead of turning
      /// into an edit. In every mode the row is redrawn afterwards.
      /// </summary>
      public void MarkDirty(object token)
      {
         DeviceTagObject dto = (DeviceTagObject)token;
         if (this.mEditorMode == EditorMode.Edit || mEditorMode == EditorMode.CloneDeploy)
         {
            dto.MarkDirty();
         }
         else
         {
            // Since we're creating a vm from ebc2.0 or cloning template, but user try to change
            //the setting of hardwares, then clearOp it.
            VpxDebug.Assert(dto.op == DeviceOp.Added,
               "You are in EBC mode. You changed the settings for configurable default device but its dto.op is not DeviceOp.Added");
            if (dto.owner != null)
            {
               dto.owner.Operation_ = VmDevice.VirtualDeviceSpec.Operation.add;
            }
         }
         TweakHardwareItem(dto);
      }

      /// <summary>
      /// The device must already be removed at both the spec level and the DeviceTagObject level.
      /// Clearing FileOperation_ removes it with no file operation, while MarkToDelete below sets
      /// destroy instead.
      /// </summary>
      public void MarkToRemove(object token)
      {
         DeviceTagObject dto = (DeviceTagObject)token;
         VpxDebug.Assert(dto.page.RemoveType != HardwareRemoveType.None, "Bad to Mark Remove for RemoveType");
         VpxDebug.Assert(dto.owner.Operation_ == VmDevice.VirtualDeviceSpec.Operation.remove, "Bad to Mark Remove when not low-level Removed");
         VpxDebug.Assert(dto.op == DeviceOp.Removed, "Bad to Mark Remove when not high-level Removed");
         dto.owner.FileOperation_ = null;
         TweakHardwareItem(dto);
      }

      public void MarkToDelete(object token)
      {
         DeviceTagObject dto = (DeviceTagObject)token;
         VpxDebug.Assert(dto.page.RemoveType != HardwareRemoveType.None, "Bad to Mark Delete for RemoveType");
         VpxDebug.Assert(dto.owner.Operation_ == VmDevice.VirtualDeviceSpec.Operation.remove, "Bad to Mark Delete when not low-level Removed");
         VpxDebug.Assert(dto.op == DeviceOp.Removed, "Bad to Mark Delete when not high-level Removed");
         dto.owner.FileOperation_ = VmDevice.VirtualDeviceSpec.FileOperation.destroy;
         TweakHardwareItem(dto);
      }

      /// <summary>
      /// Swaps a device for a device of another type. A device added in this session simply has its
      /// spec reused, with the old key copied onto the replacement. An existing device keeps its
      /// spec, which is marked replaced, and the replacement gets a new add spec, page and
      /// DeviceTagObject linked to the existing spec. The new row is then added and selected
      /// instead of the old one.
      /// </summary>
      public void MarkForReplacement(object token, VmDevice.VirtualDevice replacement)
      {
         DeviceTagObject dto = (DeviceTagObject)token;

         VpxDebug.Assert(mListViewHardware.SelectedItems.Count == 1, "No selection in MarkForReplacement");
         VpxDebug.Assert(mListViewHardware.SelectedItems[0] == dto.item, "Selection doesn't match token in MarkForReplacement");

         VmDevice.VirtualDeviceSpec existing = dto.owner;
         VpxDebug.Assert(existing.FileOperation_ == null);

         if (dto.op == DeviceOp.Added)
         {
            // Modify the VirtualDeviceSpec to use a new device of the desired type,
            // reusing the existing DTO.
            replacement.Key = existing.Device.Key;
            existing.Device = replacement;
            TweakHardwareItem(dto);
            return;
         }

         VpxDebug.Assert(dto.op == DeviceOp.Nop || dto.op == DeviceOp.Edited, "Funny DeviceOp on MarkForReplacement");

         // Add a new key, which is unique over all spec devices
         replacement.Key = mNextNewDeviceKey--;

         // Add a new spec for the new device
         VmDevice.VirtualDeviceSpec newSpec = VmDevice.VirtualDeviceSpec.NewInstance();
         newSpec.Device = replacement;
         newSpec.Operation_ = VmDevice.VirtualDeviceSpec.Operation.add;

         // Add a new DTO for the replacement device. This step is important to
         // create the correct security label and such.
         HardwarePage page = FindPage(replacement);

         // Scan the options. If the page was created, then the options will be scanned anyway,
         // but this probably costs nothing to call in that case.
         page.ScanOptions();

         // If the new device has been rejected by the above call, we
         // have a big problem, since we have messed with existing LC
         // data, but now we want to back out
         VpxDebug.Assert(page.OptionsScanResults == HardwarePage.OptionsStatus.Scanned,
            "MarkForReplacement: Can't happen, new page rejected options");
         // CheckDeviceStatus runs after ScanOptions so that the page status reflects the scanned
         // options.
         page.CheckDeviceStatus();
         VpxDebug.Assert(page.Status == HardwarePage.DeviceStatus.OK,
            "MarkForReplacement: Can't happen, new page not OK");

         DeviceTagObject newDto = new DeviceTagObject(newSpec, page, existing);
         newSpec.ClientTag = newDto;
         // The old DeviceTagObject is marked replaced first, and only then is the old spec's
         // low-level operation derived from that new state.
         dto.MarkReplaced(newSpec);
         dto.UpdateVMODLOp(existing);
         TweakHardwareItem(dto);

         // Analogous way of an Add go through in the higher-level
         // code like HardwareListMenu. Most importantly, we add to
         // revert the Replace if the user cancels.
         mSpec.DeviceChange.Append(newSpec);

         // Appending newSpec to DeviceChange, as done just above, is what lets the replacement be
         // reverted together with other adds.
         AddHardwareItem(newDto, false);
         dto.item.Selected = false;
         newDto.item.Selected = true;
      }

      /// <summary>
      /// Sets or clears the file operation on an add or edit spec. Destroy is refused here because
      /// MarkToDelete handles it. Specs with no operation or a remove operation are ignored in
      /// release builds. The row is redrawn only when the stored value actually changes, so passing
      /// the current value twice causes no redraw.
      /// </summary>
      public void MarkFileOperation(object token, VmDevice.VirtualDeviceSpec.FileOperation? fileop)
      {
         VpxDebug.Assert(fileop != VmDevice.VirtualDeviceSpec.FileOperation.destroy,
            "Invalid new FileOperation in MarkFileOperation");

         if (fileop == VmDevice.VirtualDeviceSpec.FileOperation.destroy)
         {
            return;
         }

         DeviceTagObject dto = (DeviceTagObject)token;
         VpxDebug.Assert(dto.owner.Operation_ != null,
            "MarkFileOperation on a Nop DeviceSpec");
         VpxDebug.Assert(dto.owner.Operation_ != VmDevice.VirtualDeviceSpec.Operation.remove,
            "MarkFileOperation on a Remove DeviceSpec");

         if (dto.owner.Operation_ == null ||
            dto.owner.Operation_ == VmDevice.VirtualDeviceSpec.Operation.remove)
         {
            return;
         }

         bool modified = false;

         if (fileop == null)
         {
            if (dto.owner.FileOperation_ != null)
            {
               dto.owner.FileOperation_ = null;
               modified = true;
            }
         }
         else
         {
            if (dto.owner.FileOperation_ == null)
            {
               dto.owner.FileOperation_ = fileop;
               modified = true;
            }
            else if (dto.owner.FileOperation_ != fileop)
            {
               dto.owner.FileOperation_ = fileop;
               modified = true;
            }
         }

         if (modified)
         {
            TweakHardwareItem(dto);
         }
      }

      // Make sure a device gets re-VMODL'd in the spec
      public void TouchDevice(VmDevice.VirtualDevice dev)
      {
         bool found = false;

         // The device is matched by reference, and only the first matching spec is touched.
         foreach (VmDevice.VirtualDeviceSpec spec in mSpec.DeviceChange)
         {
            if (spec.Device == dev)
            {
               DeviceTagObject dto = spec.ClientTag as DeviceTagObject;
               VpxDebug.Assert(dto != null, "TouchDevice: Device has no DTO!");
               if (dto != null)
               {
                  // The DeviceTagObject itself serves as the MarkDirty token.
                  MarkDirty(dto);
               }
               else if (spec.Operation_ == null)
               {
                  // A spec without a DeviceTagObject and without an operation becomes an edit. An
                  // existing edit is left unchanged.
                  spec.Operation_ = VmDevice.VirtualDeviceSpec.Operation.edit;
               }
               else
               {
                  VpxDebug.Assert(spec.Operation_ == VmDevice.VirtualDeviceSpec.Operation.edit,
                     "TouchDevice: DTO-less device has an unexpected opcode");
               }

               found = true;
               break;
            }
         }

         VpxDebug.Assert(found, "TouchDevice: Could not find device to touch!");
      }

      /// <summary>
      /// The high-level operation is set first and the spec's low-level operation is then derived
      /// from it, before the row is redrawn.
      /// </summary>
      public void ChangeDeviceOperation(VmDevice.VirtualDeviceSpec spec, DeviceOp op)
      {
         DeviceTagObject dto = spec.ClientTag as DeviceTagObject;
         VpxDebug.Assert(dto != null, "ChangeDeviceOperation: Spec has no DTO");
         dto.op = op;
         dto.UpdateVMODLOp(spec);
         TweakHardwareItem(dto);
      }

      /// <summary>
      /// Registers a new add spec. The spec gets a scanned and checked page, a DeviceTagObject
      /// named by that page, and a ClientTag link that TouchDevice, ChangeDeviceOperation and
      /// RemoveDeviceSpec use to find the DeviceTagObject again.
      /// </summary>
      public void AddDeviceSpec(VmDevice.VirtualDeviceSpec spec)
      {
         VpxDebug.Assert(spec.Operation_ == VmDevice.VirtualDeviceSpec.Operation.add,
                     "AddDeviceSpec: Spec.Operation_ not Add");
         HardwarePage page = FindPage(spec.Device);

         // Scan the options. If the page was created, then the options will be scanned anyway,
         // but this probably costs nothing to call in that case.
         page.ScanOptions();
         VpxDebug.Assert(page.OptionsScanResults == HardwarePage.OptionsStatus.Scanned,
            "AddDevicePage: Can't happen, new page rejected options");
         page.CheckDeviceStatus();
         VpxDebug.Assert(page.Status == HardwarePage.DeviceStatus.OK,
            "AddDevicePage: Can't happen, new page not OK");

         DeviceTagObject dto = new DeviceTagObject(spec, page, page.NewDeviceName());
         spec.ClientTag = dto;
         // The spec joins DeviceChange in every case, but its row is shown only in show-all mode
         // or for devices marked showAlways.
         mSpec.DeviceChange.Append(spec);

         // Add the item to the hardware list
         if (mShowAllMode || dto.showAlways)
         {
            AddHardwareItem(dto, false);
         }
      }

      // This method is not called from Cancel (Revert spec)
      public void RemoveDeviceSpec(VmDevice.VirtualDeviceSpec spec)
      {
         VpxDebug.Assert(spec.Operation_ == VmDevice.VirtualDeviceSpec.Operation.add,
                     "RemoveDeviceSpec: Spec.Operation_ not Remove");
         DeviceTagObject dto = spec.ClientTag as DeviceTagObject;
         VpxDebug.Assert(dto != null, "RemoveDeviceSpec: Spec has no DTO");
         // Removal of a newly added device is handed to DoRemoveNew.
         DoRemoveNew(dto);
      }

      /// <summary>
      /// Returns true after showing an error when a powered-on VM would lose its BusLogic or LSI
      /// Logic controller on bus 0. Every other case returns false without showing anything.
      /// </summary>
      protected bool CheckRemoveProblems(DeviceTagObject dto)
      {
         if (dto.owner != null && dto.owner.Device != null)
         {
            if (mVMPowerState == Vmomi.VirtualMachine.PowerState.poweredOn)
            {
               if (dto.owner.Device is VmDevice.VirtualBusLogicController ||
                  dto.owner.Device is VmDevice.VirtualLsiLogicController)
               {
                  VmDevice.VirtualSCSIController dev =
                     (VmDevice.VirtualSCSIController)dto.owner.Device;
                  if (dev.BusNumber == 0)
                  {
                     string txt = VpxClient.Common.Localization.Resource.GetString("CfgEdit.Remove.SCSI0Special");
                     string title = VpxClient.Common.Localization.Resource.GetString("CfgEdit.Remove.Title");
                     Dialogs.ShowError(this, txt, title);
                     return true;
                  }
               }
            }
         }
         return false;
      }
      #endregion // Exposed as part of GenericPage callback interface

      #endregion // UI glue
   }
}
