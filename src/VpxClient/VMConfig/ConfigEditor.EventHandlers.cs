/*
 * Handles the editor form's UI events: selection changes in the hardware list and in the options,
 * resources and profiles lists, tab switches, the Add, Remove, Help and OK buttons, and
 * reconfigure completion. Before a selection moves away, the handlers ask the current page to
 * deactivate. A page that refuses either cancels the change or has its item selected again. The
 * static flag sForcingSelection makes these handlers return early while code changes the selection
 * itself. The OK path snapshots the spec with CopySpec, then finalizes options, resources and
 * hardware, trims unchanged values and validates storage placement. It may also ask for Storage
 * DRS recommendations, and restores the snapshot if the user backs out at either of those last two
 * steps. New disks record their storage profile in mNewDiskPolicies and their destination storage
 * in their tag object, and placement validation later reads both from there.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using Vim=Vmomi;
using VI=Vmomi;
using VIM = Vmomi;

using VMODL = QuabeVia;

using EvteTo.CustomControls;

using VpxClientCommon;
using VpxClientCommon.Util;

using VpxClient.Common;
using VpxClient.Common.Localization;
using static VpxClient.Common.UiCommands;
using VpxClient.VMConfig.HWzInternals;
using VpxClient.VMConfig.HWzInternals.HardDisk;

using VpxClient.Common.Util;



using VpxClient.StoragePBM;
using VpxClient.StoragePod;
using VpxClient.VMMigration;
using QuabeVia.Utils;


namespace VpxClient.VMConfig {
    public partial class ConfigEditor : Form {
        /// <summary>
        /// Runs before the hardware list changes its selection. The current device page must
        /// deactivate first. If it refuses, for example because its input is invalid, the change is
        /// cancelled and the user stays on that page. After a successful deactivation,
        /// mCurrentSelectedPage is cleared so that OnHardwareSelectionChanged can set it for the
        /// new item.
        /// </summary>
        private void OnHardwareBeforeSelect(object sender, ListViewCancelEventArgs e) {
         // The flag is set while code selects items itself, so those selections do not deactivate
         // pages a second time.
         if (sForcingSelection) {
            return;
         }

         // listView is only used by the assert.
         ListViewEx listView = sender as ListViewEx;
         VpxDebug.Assert(listView != null);
         if (mCurrentSelectedPage != null) {
            // A false return from Deactivate keeps mCurrentSelectedPage unchanged, so the refused
            // page stays current.
            if (!mCurrentSelectedPage.page.Deactivate()) {
               e.Cancel = true;
               return;
            }
            mCurrentSelectedPage = null;
         }
      }

        /// <summary>
        /// Runs after the hardware selection changes. It refreshes the hardware view with
        /// UpdateHardware, then records the selected device's tag object as the current page. It
        /// only does so when exactly one item is selected. With zero or several selected items,
        /// mCurrentSelectedPage keeps its earlier value, which is null if the before-select handler
        /// just cleared it.
        /// </summary>
        private void OnHardwareSelectionChanged(object sender, EventArgs e) {
            if (sForcingSelection) {
                return;
            }
            // A one-shot flag: the first event after it is set is swallowed and the flag is
            // cleared, so the next event is handled normally.
            if (sAvoidDoubleSelectionChanged) {
                sAvoidDoubleSelectionChanged = false;
                return;
            }

            ListViewEx EventingListView = sender as ListViewEx;
            VpxDebug.Assert(EventingListView == mListViewHardware, "OnHardwareSelectionChanged: Weird sender");
            // This check stops events from any other list from reaching UpdateHardware, whatever
            // the assert does.
            if (EventingListView != mListViewHardware) {
                return;
            }

            UpdateHardware();

            if (EventingListView.SelectedItems.Count == 1) {
                // Every hardware item's Tag is cast to ItemInfo. The inner Tag is only taken when
                // it is a DeviceTagObject.
                ItemInfo sel = (ItemInfo)EventingListView.SelectedItems[0].Tag;
                DeviceTagObject dto = sel.Tag as DeviceTagObject;
                if (dto != null) {
                    mCurrentSelectedPage = dto;
                }
            }
        }

        /// <summary>
        /// Read-only view of mIsSdrsDisabledPerVm.
        /// </summary>
        public bool IsSdrsDisabledPerVm {
            get { return mIsSdrsDisabledPerVm; }
        }

        /// <summary>
        /// Adds a device through the hardware wizard. Nothing happens unless the current hardware
        /// page deactivates first. The wizard is disposed by the using block whether or not it
        /// produced a spec. mNextNewDeviceKey is decremented once for each wizard run, even when
        /// the wizard is cancelled or returns no spec.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e) {
            if (DeactivateCurrentHardwarePage()) {
                using (HWz hwizard = HardwareWizardBuilder.CreateHardwareWizard(this, mDSBrowser)) {
                    hwizard.owner = this;
                    mNextNewDeviceKey--;

                    if (hwizard.Run(this)) {
                        VI.Vm.Device.VirtualDeviceSpec spec = hwizard.Result;
                        DebugUtil.LogObject(spec, "hwz.Result");

                        if (spec != null) {
                            // FindPage picks the page for the new device, and the calls below run
                            // in order on that page. ScanOptions must report Scanned and
                            // CheckDeviceStatus must report OK before CheckPrivileges runs. The
                            // asserts state that a freshly built device always passes both checks.
                            HardwarePage pg = FindPage(spec.Device);

                            pg.ScanOptions();
                            
                            VpxDebug.Assert(pg.OptionsScanResults == HardwarePage.OptionsStatus.Scanned,
                                "btnAdd_Click: Can't happen, new page rejected options");
                            pg.CheckDeviceStatus();
                            
                            VpxDebug.Assert(pg.Status == HardwarePage.DeviceStatus.OK,
                                "btnAdd_Click: Can't happen, new page not OK");
                            pg.CheckPrivileges();

                            // The tag object ties the spec, its page and the generated device name
                            // together. It is what the list item and later handlers reach through
                            // ClientTag.
                            DeviceTagObject dto = new DeviceTagObject(spec, pg, pg.NewDeviceName());

                            // For disks built by VirtualDiskBuilder, the chosen storage is kept on
                            // the tag object. GetNewVirtialDiskStorageLocations later reads it
                            // back through the spec's ClientTag to validate placement.
                            if (hwizard.DeviceBuilder is VirtualDiskBuilder) {
                                VirtualDiskBuilder vb = hwizard.DeviceBuilder as VirtualDiskBuilder;
                                dto.destinationStorage = vb.StorageInfo;
                                spec.ClientTag = dto;
                                // if thgis is a new disk we have to update the SDRS affinity/anti-affinity rules
                                // the disk is included in
                                AddRemoveRulesGenericItem();
                            }

                                                        
                            // Every new VirtualDisk gets an entry in mNewDiskPolicies. A null
                            // wizard profile may be replaced by the home profile in SetDiskPolicy.
                            if (spec.Device is VI.Vm.Device.VirtualDisk) {
                                SetDiskPolicy((VI.Vm.Device.VirtualDisk)spec.Device, hwizard.StorageProfile);
                             }  

                            // Every added spec carries its tag object, so CopySpec, removal and
                            // placement validation can find it.
                            spec.ClientTag = dto;
                            // BeforeAdd runs on the page before the item is inserted into the list
                            // by AddHardwareItem.
                            pg.BeforeAdd();
                            AddHardwareItem(dto, true);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Maps a disk key to the storage profile chosen for it. A value may be null when neither a
        /// profile nor a propagated home profile was available.
        /// </summary>
        public Map<int, Sps.Profile.StorageProfile> NewDiskPolicies {get { return mNewDiskPolicies;}}
        
        /// <summary>
        /// Records the storage profile for a disk, keyed by disk.Key; a null disk is ignored. A
        /// null profile falls back to HomeProfile only when PropagateHomeProfileToDisks is true;
        /// otherwise null is stored. So mVirtualDiskTaskTrackerSpec must be set whenever profile is
        /// null, because it is only read in that case. Example: key -101, profile null, propagation
        /// on stores HomeProfile under -101.
        /// </summary>
        public void SetDiskPolicy(VI.Vm.Device.VirtualDisk disk, Sps.Profile.StorageProfile profile) {
         if (disk == null) {
            return;
         }

         Sps.Profile.StorageProfile storageProfile = profile;
         if ((storageProfile == null) && mVirtualDiskTaskTrackerSpec.PropagateHomeProfileToDisks) {
            storageProfile = mVirtualDiskTaskTrackerSpec.HomeProfile;
         }

         // The ContainsKey check makes a second call for the same disk key replace the earlier
         // entry instead of adding a duplicate key.
         if (mNewDiskPolicies.ContainsKey(disk.Key)) {
            mNewDiskPolicies[disk.Key] = storageProfile;
         } else {
            mNewDiskPolicies.Add(disk.Key, storageProfile);
         }
      }
 
        /// <summary>
        /// Toggles the selected device according to its pending operation. An untouched or edited
        /// device is removed. A device added in this session is dropped. A removed device is
        /// reinstated, so Remove also acts as undo. Either half of a replacement pair is
        /// unreplaced. CheckRemoveProblems returning true aborts before any change. Afterwards the
        /// hardware view is refreshed and, for disks, the SDRS rules item is updated.
        /// </summary>
        private void btnRemove_Click(object sender, EventArgs e) {
            //
         // Deselect Items in Lists that are inactive. (See SetItemTextColor)
         //
         SelectCurrentPage();

            // After SelectCurrentPage, the handler continues only when exactly one hardware item
            // is selected.
            VpxDebug.Assert(mListViewHardware.SelectedItems.Count == 1, "Hey, Remove clicked with an odd selection size!");
            if (mListViewHardware.SelectedItems.Count != 1) {
                return;
            }

            ListViewItem lvi = mListViewHardware.SelectedItems[0];
            ItemInfo ii = (ItemInfo)lvi.Tag;
            VpxDebug.Assert(ii != null, "btnRemove_Click: ListViewEx inconsistency");
            if (ii != null) {
                DeviceTagObject dto = ii.Tag as DeviceTagObject;
                
                VpxDebug.Assert(dto != null, "btnRemove_Click: no DTO found");
                if (dto != null) {
                    if (CheckRemoveProblems(dto)) {
                        return;
                    }

                    // Any other op value changes nothing, but the view is still refreshed below.
                    switch (dto.op) {
                        case DeviceOp.Nop:
                        case DeviceOp.Edited:
                            DoRemove(dto);
                            break;
                        case DeviceOp.Added:
                            DoRemoveNew(dto);
                            break;
                        case DeviceOp.Removed:
                            DoReinstate(dto);
                            break;
                        case DeviceOp.Replaced:
                        case DeviceOp.Replacement:
                            DoUnreplace(dto);
                            break;
                    }

                    UpdateHardware();
                    // dto.owner is the VirtualDeviceSpec this tag belongs to, so its Device tells
                    // whether a disk was affected.
                    if (dto.owner.Device is VI.Vm.Device.VirtualDisk) {
                        AddRemoveRulesGenericItem();
                        
                    }
                }
            }
        }

        /// <summary>
        /// Runs before the options or resources list changes its selection. The current page of
        /// that list must deactivate or the change is cancelled. mListProfiles has no branch here,
        /// so its page is not deactivated before its selection changes.
        /// </summary>
        private void GenericListBeforeSelect(object sender, ListViewCancelEventArgs e) {
            if (sForcingSelection) {
                return;
            }
            // With no previously selected item there is no page to deactivate.
            if (e.ItemOld == null) {
                // No actual selection was changed.
                return;
            }

            VpxDebug.Assert(sender is ListViewEx);
            if (sender == mListOptions) {
                if (mCurrentOptionPage != null) {
                    if (!mCurrentOptionPage.Deactivate()) {
                        e.Cancel = true;
                        return;
                    }
                    // Clearing the field means GenericListAfterSelect will not try to deactivate
                    // this page again.
                    mCurrentOptionPage = null;
                }
            } else if (sender == mListRes) {
                if (mCurrentResourcePage != null) {
                    if (!mCurrentResourcePage.Deactivate()) {
                        e.Cancel = true;
                        return;
                    }
                    mCurrentResourcePage = null;
                }
            }
        }

        /// <summary>
        /// This handler takes care of selection changes in the options,
        /// resources and profiles ListViews.
        /// </summary>
        private void GenericListAfterSelect(object sender, EventArgs e) {
            if (sForcingSelection) {
                return;
            }

            ListViewEx EventingListView = sender as ListViewEx;
            VpxDebug.Assert(EventingListView != null);

            // Maps the sender to its current page and to the panel that hosts that list's pages. A
            // sender that is none of the three lists leaves panel null and ends the handler.
            GenericPage page = null;
            Panel panel = null;
            if (EventingListView == mListOptions) {
                page = mCurrentOptionPage;
                panel = mPnlOptions;
            } else if (EventingListView == mListRes) {
                page = mCurrentResourcePage;
                panel = mPnlRes;
            } else if (EventingListView == mListProfiles) {
                page = mCurrentProfilesPage;
                panel = mProfilesPanel;
            }
            VpxDebug.Assert(panel != null, "Invalid sender");
            if (panel == null) {
                return;
            }

            // An empty selection means the user deselected. The current page is deactivated, or
            // its item is selected again if it refuses.
            if (EventingListView.SelectedItems.Count == 0) {
                if (EventingListView.SelectedItems.Count == 0 && page != null) {
                    if (!page.Deactivate()) {
                        // With sForcingSelection set, the selection events raised by lvi.Selected
                        // return at once instead of deactivating the same page again.
                        sForcingSelection = true;
                        foreach (ListViewItem lvi in EventingListView.Items) {
                            // Assumes each item's Tag is an ItemInfo whose Tag is a GenericPage or
                            // null. The loop finds the item whose page is the refusing one.
                            GenericPage gp = (GenericPage)((ItemInfo)lvi.Tag).Tag;
                            if (gp != null) {
                                if (gp == page) {
                                    lvi.Selected = true;
                                    break;
                                }
                            }
                        }
                        sForcingSelection = false;
                    } else {
                        if (EventingListView == mListOptions) {
                            mCurrentOptionPage = null;
                        } else if (EventingListView == mListRes) {
                            mCurrentResourcePage = null;
                        } else {
                            mCurrentProfilesPage = null;
                        }
                    }
                }
                return;
            }

            ItemInfo ii = (ItemInfo)EventingListView.SelectedItems[0].Tag;
            VpxDebug.Assert(ii != null);

            GenericPage newPage = ii.Tag as GenericPage;
            VpxDebug.Assert(newPage != null);

            // Clearing first leaves the panel hosting only the newly selected page.
            panel.Controls.Clear();
            if (newPage is OPSDRSRulesPage) {
               //
               // Special page, we want the ListView wired into the control.
               //
               newPage.Dock = DockStyle.Fill;
            }
            // The page is placed in the panel before Activate, so it is already a child control
            // when it loads its state.
            panel.Controls.Add(newPage);
            newPage.Activate(EventingListView, EventingListView.SelectedItems[0]);

            // Storing the new page here is what lets the before-select and empty-selection paths
            // deactivate it later.
            if (EventingListView == mListOptions) {
                mCurrentOptionPage = newPage;
            } else if (EventingListView == mListRes) {
                mCurrentResourcePage = newPage;
            } else if (EventingListView == mListProfiles) {
                mCurrentProfilesPage = newPage;
            }
        }

        /// <summary>
        /// Returns the GenericPage tagged on the first selected item of the list, or null when
        /// nothing is selected.
        /// </summary>
        private GenericPage GetGenericPage(ListViewEx listView) {
            if (listView.SelectedItems.Count > 0) {
                ItemInfo ii = (ItemInfo)listView.SelectedItems[0].Tag;
                VpxDebug.Assert(ii != null);

                GenericPage page = ii.Tag as GenericPage;
                VpxDebug.Assert(page != null);
                return page;
            } else {
                return null;
            }
        }

        /// <summary>
        /// When a tab is shown, the page selected in that tab is activated again so it reflects the
        /// current spec. Hardware pages are activated with their tag object; generic pages with
        /// their list and item. Selecting tabVServices activates nothing. All four tabs are
        /// invalidated so they repaint whichever tab was chosen.
        /// </summary>
        private void tabs_SelectedIndexChanged(object sender, EventArgs e) {
            if (tabs.SelectedTab == tabResources) {
                GenericPage page = GetGenericPage(mListRes);
                if (page != null) {
                    page.Activate(mListRes, mListRes.SelectedItems[0]);
                }
            } else if (tabs.SelectedTab == tabHardware) {
                DeviceTagObject dto = GetCurrentHardwareDTO();
                if (dto != null) {
                    VpxDebug.Assert(null != dto.page, "ConfigEditor->tabs_SelectedIndexChanged(...) dto.page is null");
                    dto.page.Activate(dto);
                }
            } else if (tabs.SelectedTab == tabOptions) {
                GenericPage page = GetGenericPage(mListOptions);
                if (page != null) {
                    page.Activate(mListOptions, mListOptions.SelectedItems[0]);
                }
            } else if (tabs.SelectedTab == tabProfiles) {
                GenericPage page = GetGenericPage(mListProfiles);
                if (page != null) {
                    page.Activate(mListProfiles, mListProfiles.SelectedItems[0]);
                }
            }

            tabHardware.Invalidate();
            tabOptions.Invalidate();
            tabResources.Invalidate();
            tabProfiles.Invalidate();
        }

        /// <summary>
        /// The 'as' casts make a tag that is not an ItemInfo, or an inner tag that is not a
        /// DeviceTagObject, return null instead of throwing.
        /// </summary>
        private DeviceTagObject GetCurrentHardwareDTO() {
            VpxDebug.Assert(null != mListViewHardware, "ConfigEditor->GetCurrentHardwareDTO(...) mListViewHardware is null");
            DeviceTagObject res = null;
            if (mListViewHardware.SelectedItems.Count > 0) {
                ItemInfo ii = mListViewHardware.SelectedItems[0].Tag as ItemInfo;
                if (ii != null) {
                    res = ii.Tag as DeviceTagObject;
                }
            }
            return res;
        }

        /// <summary>
        /// Only the resources tab deactivates its page when it is left. The Deactivate result is
        /// ignored, so leaving the tab is never blocked.
        /// </summary>
        private void OnTabDeselected(object sender, TabControlEventArgs e) {
            if (e.TabPage == tabResources) {
                GenericPage page = GetGenericPage(mListRes);
                if (page != null) {
                    page.Deactivate();
                }
            }
        }

        protected override bool ProcessDialogKey(System.Windows.Forms.Keys keyData) {
            // Focus moves to btnOK before the base class handles Return, so the previously focused
            // control gets its leave events first.
            if (keyData == System.Windows.Forms.Keys.Return) {
                btnOK.Focus();
            }
            return base.ProcessDialogKey(keyData);
        }

        /// <summary>
        /// Deep copy of a ConfigSpec array with tags.
        /// </summary>
        /// <remarks>
        /// This routine is to copy a ConfigSpec including its device list for do magic undo & accept.
        /// </remarks>
        /// <param name="origSpec">Initial ConfigSpec with tags</param>
        /// <returns>Deep copied ConfigSpec</returns>
        private static VI.Vm.ConfigSpec CopySpec(VI.Vm.ConfigSpec origSpec) {
            // Make a deep copy of the spec
            VI.Vm.ConfigSpec newSpec = (VI.Vm.ConfigSpec)(origSpec.ValueClone());

            // index walks origSpec.DeviceChange in step with newSpec.DeviceChange. This relies on
            // the clone keeping the same order and length. DeviceChange must be non-null because
            // it is enumerated with foreach.
            int index = -1;

            // Reconfigure deep copied Tag
            foreach (VI.Vm.Device.VirtualDeviceSpec oldDeviceSpec in origSpec.DeviceChange) {
                ++index;
                // Specs whose ClientTag is not a DeviceTagObject are passed over, and only the
                // assert reports them.
                DeviceTagObject oldTagObj = oldDeviceSpec.ClientTag as DeviceTagObject;
                VpxDebug.Assert(null != oldTagObj, "ConfigEditor->CopySpec(origSpec: VI.Vm.ConfigSpec) oldTagObj is null");
                if (null != oldTagObj) {
                    // Attach copied Tag to new spec
                    DeviceTagObject newTag = new DeviceTagObject(oldTagObj);
                    //
                    // owner identifies the VirtualDeviceSpec associated with this tag object.
                    // We can safely overwrite this because we are in the process of cloning a
                    // tag object pair, one for each page. (The tag object is per page hence the
                    // term pair)
                    //
                    newTag.owner = newSpec.DeviceChange[index];
                    //
                    // partner is the other spec of the pair; point it at its copy in the new spec.
                    //
                    int secSpecIndex = LookupDeviceSpecIndex(origSpec.DeviceChange, oldTagObj.partner);
                    // partner is found by its position in the original array and mapped to the
                    // same position in the copy. Example: a tag at index 0 whose partner is at
                    // index 3 gets owner = newSpec.DeviceChange[0] and partner =
                    // newSpec.DeviceChange[3]. If there is no partner, or it is not in the array,
                    // the result is null.
                    newTag.partner = (-1 != secSpecIndex) ? newSpec.DeviceChange[secSpecIndex] : null;
                    // The new tag is attached to the cloned spec, so the copy's tags point at the
                    // copy's own specs.
                    newSpec.DeviceChange[index].ClientTag = newTag;
                }
            }
            return newSpec;
        }

        /// <summary>
        /// Find the index of the device spec given in the deviceSpecs array. -1 if not found.
        /// </summary>
        private static int LookupDeviceSpecIndex(VI.Vm.Device.VirtualDeviceSpecArray deviceSpecs, VI.Vm.Device.VirtualDeviceSpec spec) {
            // Scans the array and returns the position of the first element that compares equal to
            // spec under ==. Example: a match at the third element returns 2. Null inputs or no
            // match give -1.
            int index = -1;
            if (null == deviceSpecs || null == spec) {
                return index;
            }
            foreach (VI.Vm.Device.VirtualDeviceSpec deviceSpec in deviceSpecs) {
                ++index;
                if (spec == deviceSpec) {
                    return index;
                }
            }
            return -1;
        }

        /// <summary>
        /// Commits the dialog. A failure at any check sets DialogResult to None, so the modal form
        /// stays open. Failures in placement validation or in the recommendations form also restore
        /// the snapshot taken first. The final DialogResult.OK is set only after every step
        /// succeeds.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
         // copy current configspec object content
         VI.Vm.ConfigSpec origSpecData = CopySpec(OutSpec);
         // FinalizeStorageProfiles runs after the snapshot, so a later restore goes back to the
         // spec as it was before it ran.
         FinalizeStorageProfiles();

         //
         // These updates have to be done before the finalize options/resources/hardware
         // calls otherwise the reconfigure calls are not detecting any change
         //
         if (mPodEditorsManager != null) {
            // GetPodToDiskKeysMap supplies the pod-to-disk mapping that the pod editors update
            // from.
            mPodEditorsManager.UpdateDisks(GetPodToDiskKeysMap());
         }

         // Short-circuit order matters: a failing FinalizeOptions skips resources and hardware,
         // and any failure keeps the dialog open by setting DialogResult to None. The spec stays
         // the one the pages, rows and bus managers hold: each step refuses before it changes the
         // spec, and the steps before it change it the same way again on the next OK.
         if (!FinalizeOptions() || !FinalizeResources() || !FinalizeHardware()) {
            this.DialogResult = DialogResult.None;
            return;
         }

         // When a VM is created on a single-host inventory and that host is managed by vCenter,
         // CPU and memory allocations are removed from the spec.
         if (Mode == EditorMode.Create && VIService.Inventory.IsSingleHost) {
            // IsOutHostSystemManagedByVC is null-checked before the cast, so null counts as false.
            bool isHostSystemManagedByVC = IsOutHostSystemManagedByVC != null && (bool)IsOutHostSystemManagedByVC;
            if (isHostSystemManagedByVC) {
                OutSpec.CpuAllocation = null;
                OutSpec.MemoryAllocation = null;
            }
         }

         // clean up configspec object
         if (mOrigConfig != null) {
            // When editing an existing VM, the CPU feature mask becomes a delta between the
            // original mask and mCPUID.
            mSpec.CpuFeatureMask = ConfigHelpers.CreateCpuFeatureDelta(mOrigConfig.CpuFeatureMask,
                                                                       mCPUID);
            ConfigHelpers.NullifyUnusedOptionalsForDeviceBackings(mSpec);
            // These helpers strip backing fields, unchanged optionals and power operations, based
            // on a comparison with mOrigConfig.
            ConfigHelpers.NullifyUnchangedOptionals(mSpec, mOrigConfig);
            ConfigHelpers.CleanUpPowerOps(mSpec, mOrigConfig);

            // The reservation is capped at the memory size before MemoryMB may be nulled below.
            // Example: MemoryMB 2048 with a reservation of 4096 sets the reservation to 2048.
            if (mSpec.MemoryMB != null) {
               if (mSpec.MemoryAllocation != null
                   && mSpec.MemoryAllocation.Reservation != null
                   && mSpec.MemoryAllocation.Reservation.Value > mSpec.MemoryMB.Value) {
                  mSpec.MemoryAllocation.Reservation = mSpec.MemoryMB;
               }
            }

            // Unchanged sizes are nulled so reconfigure leaves them alone. Example: original 4096
            // and spec 4096 gives null; spec 8192 is kept.
            if (mSpec.MemoryMB != null && mSpec.MemoryMB.Value == mOrigConfig.Hardware.MemoryMB) {
               if (ConfigHelpers.DebugSpew) {
                  VMODL.Utils.Log.Trace("ConfigEditor: Nulling out MemoryMB as unchanged.");
               }
               mSpec.MemoryMB = null;
            }
            if (mSpec.NumCPUs != null && mSpec.NumCPUs.Value == mOrigConfig.Hardware.NumCPU) {
               if (ConfigHelpers.DebugSpew) {
                  VMODL.Utils.Log.Trace("ConfigEditor: Nulling out NumCPUs as unchanged.");
               }
               mSpec.NumCPUs = null;
            }
            // NumCoresPerSocket is compared as a nullable value, without .Value.
            if (mSpec.NumCoresPerSocket != null && mSpec.NumCoresPerSocket == mOrigConfig.Hardware.NumCoresPerSocket) {
               if (ConfigHelpers.DebugSpew) {
                  VMODL.Utils.Log.Trace("ConfigEditor: Nulling out NumCoresPerSocket as unchanged.");
               }
               mSpec.NumCoresPerSocket = null;
            }
         } else {
            // Without an original config, the mask delta is taken against the default mask of the
            // guest OS descriptor for mOrigSpec.GuestId.
            VI.Vm.GuestOsDescriptor gos = ConfigHelpers.FindGOS(mOrigSpec.GuestId, mOptions, true);
            mSpec.CpuFeatureMask = ConfigHelpers.CreateCpuFeatureDelta(gos.CpuFeatureMask, mCPUID);
         }

         // A placement failure shows an error, keeps the dialog open and restores the snapshot
         // taken before finalizing.
         if (!ValidateStoragePlacement()) {
            Dialogs.ShowError(Resource.GetString("StorageDRS.PlacementError.Message"), Resource.GetString("StorageDRS.PlacementError.Caption"));
            this.DialogResult = DialogResult.None;
            RestoreConfigSpecToEditableState(origSpecData);
            return;
         }

         // The request is built for edit when there is an original config and no clone spec, and
         // for clone or deploy when a clone spec exists. It is built for create when there is only
         // an original spec. If none of these match, no recommendation step runs.
         VI.StorageDrs.StoragePlacementSpec storageDrsSpec = null;
         if ((mOrigConfig != null) && (mCloneSpec == null)) {
            storageDrsSpec = StorageDrs.BuildRecommendationSpecForEditVm(OutSpec, VM, PodEditors);
         } else if (mCloneSpec != null) {
            // For clone or deploy, ChangeVersion is cleared and the edited spec becomes the clone
            // spec's Config before the request is built.
            mSpec.ChangeVersion = null;
            mCloneSpec.Config = mSpec;
            storageDrsSpec = StorageDrs.BuildRecommendationSpecForCloneOrDeployVm(mCloneSpec,
                                                                                  mOriginalVm,
                                                                                  mTargetName,
                                                                                  mOutFolder,
                                                                                  mOutHostSystem,
                                                                                  mOutResPool,
                                                                                  mOutStoragePod,
                                                                                  mDiskFileLocatorsArray,
                                                                                  PodEditors);
         } else if ((mOrigConfig == null) && mOrigSpec != null) {
            storageDrsSpec = StorageDrs.BuildRecommendationSpecForCreateVm(OutSpec,
                                                                           mOutFolder,
                                                                           mOutHostSystem,
                                                                           mOutResPool,
                                                                           mOutStoragePod,
                                                                           PodEditors);
         }

         // HashTable of the pods to calculate morguard rules for
         QuabeVia.Utils.Set<string> calculatedPods = new QuabeVia.Utils.Set<string>();

         if (storageDrsSpec != null) {
            // recommend datastores for the operation that is validated or performed

            Cursor.Current = Cursors.WaitCursor;

            foreach (VI.StorageDrs.PodSelectionSpec.VmPodConfig vpc in storageDrsSpec.PodSelectionSpec.InitialVmConfig) {
               //we will not calculate morguard rules for this pod anymore
               if (!calculatedPods.Contains(vpc.StoragePod.Id)) {
                  calculatedPods.Add(vpc.StoragePod.Id);
               }
            }

            // The recommendation call runs on the UI thread, so the wait cursor is shown until it
            // returns.
            VI.StorageDrs.StoragePlacementResult result = mService.ServiceInstanceContent.StorageResourceManager.RecommendDatastores(storageDrsSpec);
            Cursor.Current = Cursors.Default;
            using (StoragePlacementRecommendationsForm form = new StoragePlacementRecommendationsForm(result)) {
               // Both mode flags are set before ShowDialog so the form opens in initial placement
               // mode.
               form.MutuallyExclusiveMode = true;
               form.StorageInitialPlacementMode = true;
               DialogResult formDialogResult = form.ShowDialog();
               // Any result other than OK restores the snapshot and keeps the editor open.
               if (formDialogResult != DialogResult.OK) {
                  this.DialogResult = DialogResult.None;
                  RestoreConfigSpecToEditableState(origSpecData);
                  return;
               }

               // A null result from the form leaves any earlier mOutStorageRecommendations in
               // place.
               if (form.RecommendationsPerPod != null) {
                  mOutStorageRecommendations = form.RecommendationsPerPod;
               }
            }
         }

         // Each pod editor with new or edited rules pushes its reconfigure spec to the server,
         // unless its pod was already part of the placement request above.
         if(PodEditors != null) {
            foreach (IStoragePodConfigImpl podEditor in PodEditors) {
               if (podEditor.HaveNewOrEditedRules()) {
                  VI.StoragePod pod = podEditor.StoragePod;

                  //don't calculate morguard rules if they are already calculated
                  //by the storagePlacement Validation
                  //unless the pod editor is in create mode
                  //since in this mode the pods validation is skipped
                  if (!calculatedPods.Contains(pod.Id)) {

                     VI.StorageDrs.ConfigSpec storagePodConfig = podEditor.BuildReconfigureSpec();
                     mService.ServiceInstanceContent.StorageResourceManager.ConfigureStorageDrsForPod(
                        pod, storagePodConfig, true);
                  }
               }
            }
         }

         // Setting DialogResult to OK closes the modal form with a success result.
         this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Makes the snapshot the live spec again. The SCSI and IDE bus managers are pointed at it
        /// before Repopulate, so they rebuild from the restored device list and not from the
        /// discarded one.
        /// </summary>
        private void RestoreConfigSpecToEditableState(VI.Vm.ConfigSpec save) {
            mSpec = save;
            mBmgrSCSI.CurrentSpec = mSpec;
            mBmgrSCSI.Repopulate();
            mBmgrIDE.CurrentSpec = mSpec;
            mBmgrIDE.Repopulate();
        }

        /// <summary>
        /// Determine if storge placement that would result from the VM configuration
        /// is valid.
        /// </summary>
        private bool ValidateStoragePlacement() {
            // Dispatches on the editor mode; any mode not listed passes validation.
            switch (mEditorMode) {
                case EditorMode.Create:
                    return ValidateStoragePlacementForCreate();
                case EditorMode.Edit:
                    return ValidateStoragePlacementForEdit();
                case EditorMode.CloneDeploy:
                    return ValidateStoragePlacementForCloneDeploy();
            }

            return true;
        }

        /// <summary>
        /// Determine if storge placement that would result from the VM configuration
        /// is valid.
        /// </summary>
        private bool ValidateStoragePlacementForCreate() {
            // Get full storage location list
            QuabeVia.Utils.Set<VI.ManagedEntity> entities = GetNewVirtialDiskStorageLocations(mSpec.DeviceChange);

            // add the final location for the .vmx file
            AddNew(GetVmxLocation(), entities);

            // The set holds the storage of new disks plus the .vmx location. AddNew ignores null,
            // so with no pod or datastore chosen only the disk locations are checked.
            return SDRSStoragePlacementValidator.ValidateStoragePlacement(entities);
        }

        /// <summary>
        /// Determine if storge placement that would result from the VM configuration
        /// is valid.
        /// </summary>
        private bool ValidateStoragePlacementForEdit() {
          // For edit, only the storage of newly added disks is checked; the .vmx location is not
          // added.
          QuabeVia.Utils.Set<VI.ManagedEntity> entities = GetNewVirtialDiskStorageLocations(mSpec.DeviceChange);

          return SDRSStoragePlacementValidator.ValidateStoragePlacement(entities);
        }

        /// <summary>
        /// Determine if storge placement that would result from the VM configuration
        /// is valid.
        /// </summary>
        private bool ValidateStoragePlacementForCloneDeploy() {
          // For clone or deploy, the .vmx location and every per-disk locator's storage are
          // checked along with new disks. mDiskFileLocatorsArray must be non-null because it is
          // enumerated.
          QuabeVia.Utils.Set<VI.ManagedEntity> entities = GetNewVirtialDiskStorageLocations(mSpec.DeviceChange);

          // add the final location for the .vmx file
          AddNew(GetVmxLocation(), entities);

          // add any disk locations selected one step 1.5
          foreach (VpxClient.VMMigration.DiskFileLocator dfl in mDiskFileLocatorsArray) {
             // Locators without a chosen storage add nothing.
             if (dfl.Storage != null) {
                AddNew(dfl.Storage.Entity, entities);
             }
          }

          return SDRSStoragePlacementValidator.ValidateStoragePlacement(entities);
        }

        /// <summary>
        /// Return the final storage location for the .vmx file, based on the user
        /// storage selections.
        /// </summary>
        private VI.ManagedEntity GetVmxLocation() {
            // A chosen storage pod wins over a chosen datastore. With neither chosen, the result
            // is null, which AddNew then ignores.
            VI.ManagedEntity vmxLocation = null;
            if (mOutStoragePod != null) {
                vmxLocation = mOutStoragePod.Entity;
            }
            else if (mOutDatastore != null) {
                vmxLocation = mOutDatastore.Entity;
            }
            return vmxLocation;
        }

        /// <summary>
        /// Creates a list of datastores that specified new virtual disks can be
        /// stored on.
        /// </summary>
        private QuabeVia.Utils.Set<VI.ManagedEntity> GetNewVirtialDiskStorageLocations(
                            VI.Vm.Device.VirtualDeviceSpecArray specs) {

            // Collects storage only for specs that add a VirtualDisk. The storage comes from the
            // tag object's destinationStorage, or from the ClientTag itself when that is a
            // StorageSummaryInfo. Example: two new disks on the same datastore give a set with one
            // entry.
            QuabeVia.Utils.Set<VI.ManagedEntity> locations = new QuabeVia.Utils.Set<VI.ManagedEntity>();

            if (specs != null) {
                foreach (VI.Vm.Device.VirtualDeviceSpec spec in specs) {
                    if (spec.Operation_ == VI.Vm.Device.VirtualDeviceSpec.Operation.add
                       && (spec.Device is VI.Vm.Device.VirtualDisk)) {

                        DeviceTagObject dto = spec.ClientTag as DeviceTagObject;
                        StorageSummaryInfo storageInfo = null;
                        if (dto != null) {
                            storageInfo = dto.destinationStorage;
                        } else if (spec.ClientTag is StorageSummaryInfo) {
                            storageInfo = (StorageSummaryInfo)spec.ClientTag;
                        }

                        if (storageInfo != null) {
                            AddNew(storageInfo.Entity, locations);
                        }
                    }
                }
            }

            return locations;
        }

        /// <summary>
        /// Adds entity unless it is null or already present, so callers can pass possibly-null
        /// locations without checks.
        /// </summary>
        private void AddNew(VI.ManagedEntity entity,
                            QuabeVia.Utils.Set<VI.ManagedEntity> entities) {
            if (entity != null && ! entities.Contains(entity)) {
                entities.Add(entity);
            }
        }

        /// <summary>
        /// Opens help for the current context. The help ID of the selected page is used when it is
        /// non-empty; otherwise the tab's default, stored in mEditorHelpID, is used. The profiles
        /// tab sets no default, so it reuses whatever mEditorHelpID already held.
        /// </summary>
        private void mHelpButton_Click(object sender, EventArgs e) {
            string helpId = string.Empty;

            if (tabs.SelectedTab == tabHardware) {
                mEditorHelpID = "IDH_CFG_EDITGENERAL";

                if (mListViewHardware.SelectedItems.Count == 1) {
                    ItemInfo sel = (ItemInfo)mListViewHardware.SelectedItems[0].Tag;
                    DeviceTagObject dto = sel.Tag as DeviceTagObject;
                    if (dto != null) {
                        // Each hardware item's page supplies its own help ID when exactly one
                        // device is selected.
                        helpId = dto.page.GetHelpID();
                    }
                }
            } else if (tabs.SelectedTab == tabOptions) {
                // In clone or deploy mode with only SDRS rules editable, the options tab uses a
                // different default ID.
                if (mEditorMode == EditorMode.CloneDeploy && mEditSDRSRulesOnly) {
                    mEditorHelpID = "IDH_POD_AFFIN";
                } else {
                   mEditorHelpID = "IDH_OPT_EDITGENERAL";
                }

                if (mListOptions.SelectedItems.Count > 0) {               
                    GenericPage page = (GenericPage)mListOptions.GetItemTag(mListOptions.SelectedItems[0]);
                    helpId = page.GetHelpID();
                }
            } else if (tabs.SelectedTab == tabResources) {
                mEditorHelpID = "IDH_RSRC_EDITGENERAL";

                if (mListRes.SelectedItems.Count > 0) {
                    GenericPage page = (GenericPage)mListRes.GetItemTag(mListRes.SelectedItems[0]);
                    helpId = page.GetHelpID();
                }
            } else if (tabs.SelectedTab == tabProfiles) {
                if (mListProfiles.SelectedItems.Count > 0) {
                    GenericPage page = (GenericPage)mListRes.GetItemTag(mListProfiles.SelectedItems[0]);
                    helpId = page.GetHelpID();
                }
            } else if (tabs.SelectedTab == tabVServices) {
                mEditorHelpID = "IDH_VSERVICE_CONFIG";
            }

            //
            // If tabpage/item does not help, use default help.
            //
            if (string.IsNullOrEmpty(helpId)) {
                // An empty page ID falls back to the tab default set above.
                helpId = mEditorHelpID;
            }

            VmHelp.ShowHTMLHelp(helpId);
        }

        /// <summary>
        /// Returns the last default set by the Help button, or the initial value of mEditorHelpID
        /// if Help was never clicked.
        /// </summary>
        public string GetHelpID() {
            return mEditorHelpID;
        }

        /// <summary>
        /// When reconfigure returns a Task, the task is watched and vService dependency changes are
        /// applied only if the invocation had no error. AsyncError.Handler runs for every
        /// invocation.
        /// </summary>
        public void OnReconfigureCompleted(QuabeVia.MethodInvocation mi) {
            if (mi.ReturnValue is VIM.Task) {
                VIM.Task t = mi.ReturnValue as VIM.Task;
                TaskMonitor.Watch(t, mi);
                if (mi.Error == null) {
                    mVServiceDependencyControl.ApplyChanges();
                }
            }
         AsyncError.Handler(mi);
        }

        private void OnLoad(object sender, EventArgs e) {
         // This is the create case, the same condition as the create branch in btnOK_Click, so the
         // OK button is given the finish caption.
         if ((mOrigConfig == null) && (mOrigSpec != null)) {
            btnOK.Text = Resource.GetString("CfgEdit.Finish.Caption");
         }
        }

        /// <summary>
        /// This method reacts to the checkbox "Show all properties" next to the
        /// tab label.
        /// </summary>
        private void OnHardwareChangeView(object sender, EventArgs e) {
            // Turning off show-all first deactivates the current page when it is not marked
            // showAlways. If it refuses, the checkbox is set back to checked and the list is left
            // unchanged.
            mShowAllMode = mChkShowAll.Checked;

            if (!mShowAllMode) {
                if (mCurrentSelectedPage != null) {
                    if (!mCurrentSelectedPage.showAlways) {
                        if (!mCurrentSelectedPage.page.Deactivate()) {
                            mChkShowAll.Checked = true;
                            return;
                        }
                        mCurrentSelectedPage = null;
                    }
                }
            }

            // The list is rebuilt for the new mode and repainted together with its child controls.
            PopulateHardware();
            mListViewHardware.Invalidate(true);
        }

        /// 
        /// Reselects the current page's item when nothing is selected in the hardware list.
        /// 
        private void SelectCurrentPage() {
            // Selects the current page's item again when nothing is selected, so the Remove
            // handler sees one selected item. Nothing happens when there is no current page or it
            // has no item.
            if (mListViewHardware.SelectedItems.Count == 0) {
                if (mCurrentSelectedPage != null) {
                    if ((mCurrentSelectedPage.item != null)) {
                        mCurrentSelectedPage.item.Selected = false;
                        mCurrentSelectedPage.item.Selected = true;
                    }
                }
            }
        }

        /// <summary>
        /// SetDiskPolicy reads this spec's home profile and propagation flag whenever no profile is
        /// passed.
        /// </summary>
        public VirtualDiskTaskTrackerSpec VirtualDiskTaskTrackerSpec {
            get { return mVirtualDiskTaskTrackerSpec; }
            set { mVirtualDiskTaskTrackerSpec = value; }
        }
    }

} // VpxClient.VMConfig
