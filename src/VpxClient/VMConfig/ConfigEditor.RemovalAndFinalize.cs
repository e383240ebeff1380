using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vim = Vmomi.Vm;
using VimDev = Vmomi.Vm.Device;
using VimVApp = Vmomi.VApp;
using VIVm = Vmomi.VirtualMachine;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Voe;
using VpxClientCommon;
using VmomiSupport;
using Util = VpxClientCommon.Util;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.VMConfig
{
    /// <summary>
    /// Summary description for ConfigEditor.
    /// </summary>
    public partial class ConfigEditor : System.Windows.Forms.Form
    {
        #region Config object removal, replacement and reinstatement
        protected void DoRemove(DeviceTagObject dto)
        {
            VpxDebug.Assert(dto.owner != null, "DoRemove: Tried to remove a non-device!");

            // The nulls (NIL VMODL references) don't get sent to the server, so we use them to
            // blank out values which don't have defaults in the config spec.
            if (dto.owner == null)
                return;

            VimDev.VirtualDeviceSpec devSpec = dto.owner;

            // A device's port on an IDE or SCSI controller is freed only when its controller spec
            // is in the change list; otherwise the bus managers are left unchanged.
            if (devSpec.Device.ControllerKey != null)
            {
                VimDev.VirtualDeviceSpec ctlrSpec = ConfigHelpers.FindDevice(mSpec.DeviceChange, (int)devSpec.Device.ControllerKey);
                if (ctlrSpec != null)
                {
                    // Remembering to release the old ports.
                    if (ctlrSpec.Device is Vim.Device.VirtualIDEController)
                        mBmgrIDE.RemoveDevice(devSpec.Device);
                    else if (ctlrSpec.Device is Vim.Device.VirtualSCSIController)
                        mBmgrSCSI.RemoveDevice(devSpec.Device);
                }
            }

            // If we're removing, a floppy, we don't want to do anything about
            // the backing file, because the user may not have done anything
            // with the floppy in the .NET UI.
            if (devSpec.Device is VimDev.VirtualFloppy)
                if (devSpec.FileOperation_ == VimDev.VirtualDeviceSpec.FileOperation.create &&
                    devSpec.FileOperation_ != null)
                    devSpec.FileOperation_ = null;

            // The tag's state is updated before the VMODL operation is derived from it, so
            // UpdateVMODLOp sees the removed state.
            dto.MarkRemoved();
            dto.UpdateVMODLOp(devSpec);
        }

        protected void DoRemoveNew(DeviceTagObject dto)
        {
            VpxDebug.Assert(dto.owner != null, "DoRemoveNew: Tried to remove a non-device!");

            if (dto.owner == null)
                return;
            // Remove an item which the user created (from the cloning destination or
            // after clicking the add button). The Windows-side objects are thrown away.

            VimDev.VirtualDeviceSpec devSpec = dto.owner;

            // We have to remove it from the spec, or the server will see it.
            ListViewItem li = dto.item;

            // Searches from the end because the newest additions sit last; i stays at -1 when no
            // equivalent spec exists, which the assert and early return below handle.
            int i = mSpec.DeviceChange.Count - 1;
            for (; i >= 0; i--)
                if (devSpec.IsEquivalent(mSpec.DeviceChange[i]))
                    break;
            VpxDebug.Assert(i >= 0, "DoRemoveNew: Couldn't find DeviceSpec");
            if (i < 0)
                return;

            if (devSpec.Device.ControllerKey != null)
            {
                VimDev.VirtualDeviceSpec ctlrSpec = ConfigHelpers.FindDevice(mSpec.DeviceChange, (int)devSpec.Device.ControllerKey);
                if (ctlrSpec != null)
                {
                    // Remembering to release the old ports.
                    if (ctlrSpec.Device is Vim.Device.VirtualIDEController)
                        mBmgrIDE.RemoveDevice(devSpec.Device);
                    else if (ctlrSpec.Device is Vim.Device.VirtualSCSIController)
                        mBmgrSCSI.RemoveDevice(devSpec.Device);
                }
            }

            // The dropped device's page goes with it: it is not the current page any more, so
            // moving the selection below does not ask it to deactivate (and check its settings).
            if (mCurrentSelectedPage == dto)
                mCurrentSelectedPage = null;

            // Adjust the UI
            if (li != null && mListViewHardware.SelectedItems[0] == li)
            {
                // Selects the row above the one being removed; when the removed row is the first
                // (index 0), the row below it (index 1) is selected instead, since index 0 is
                // about to disappear.
                int sel = dto.item.Index - 1;
                if (sel < 0)
                    sel = 1;
                mListViewHardware.Items[sel].Selected = true;
            }
            mListViewHardware.Items.Remove(li);
            dto.item = null;

            // Removed from the change list last, after the bus manager and list view no longer
            // refer to it, so a device the user only created in this dialog is never sent to the
            // server.
            mSpec.DeviceChange.RemoveAt(i);
        }

        protected void DoReinstate(DeviceTagObject dto)
        {
            VpxDebug.Assert(dto.owner != null, "DoReinstate: Tried to reinstate a non-device!");

            if (dto.owner == null)
                return;

            VimDev.VirtualDeviceSpec devSpec = dto.owner;
            if (devSpec.Device.ControllerKey != null)
            {
                VimDev.VirtualDeviceSpec ctlrSpec = ConfigHelpers.FindDevice(mSpec.DeviceChange, (int)devSpec.Device.ControllerKey);
                if (ctlrSpec != null)
                {
                    if (ctlrSpec.Device is Vim.Device.VirtualIDEController)
                    {
                        // Reclaiming the (free) port we thought we lost
                        if (!mBmgrIDE.ReinstateDevice(devSpec.Device))
                            if (!mBmgrIDE.ChooseNode(devSpec.Device))
                                Util.Dialogs.ShowError(Resource.GetString("VMConfig.ConfigEditor.FreeIDENode"),
                                                 Resource.GetString("VMConfig.ConfigEditor.RestoreDevice"));
                            else
                            {
                                // Moving the device to a different node counts as an edit, so the
                                // old operation is forced to Edited and the new node is sent when
                                // the device is reinstated.
                                VpxDebug.Assert(dto.oldOp == DeviceOp.Edited || dto.oldOp == DeviceOp.Nop,
                                    "DoReinstate: Had to change IDE node but old op was weird.");
                                dto.oldOp = DeviceOp.Edited;
                            }
                    }
                    else if (ctlrSpec.Device is Vim.Device.VirtualSCSIController)
                    {
                        // Assumes every controller spec carries a DeviceTagObject in ClientTag;
                        // the cast result is used without a null check.
                        DeviceTagObject ctlrTag = ctlrSpec.ClientTag as DeviceTagObject;
                        // A disk cannot come back onto a removed controller, so the controller is
                        // reinstated first and its list entry refreshed before a port is claimed
                        // on it.
                        if (ctlrTag.op == DeviceOp.Removed)
                        {
                            // If the controller has been removed as well, we must reinstate it.
                            DoReinstate(ctlrTag);
                            TweakHardwareItem(ctlrTag);
                        }
                        // Reclaiming the (free) port we thought we lost
                        if (!mBmgrSCSI.ReinstateDevice(devSpec.Device))
                            if (!mBmgrSCSI.ChooseNode(devSpec.Device))
                                Util.Dialogs.ShowError(Resource.GetString("VMConfig.ConfigEditor.FreeSCSINode"),
                                                 Resource.GetString("VMConfig.ConfigEditor.RestoreDevice"));
                            else
                            {
                                VpxDebug.Assert(dto.oldOp == DeviceOp.Edited || dto.oldOp == DeviceOp.Nop,
                                    "DoReinstate: Had to change SCSI node but old op was weird.");
                                dto.oldOp = DeviceOp.Edited;
                            }
                    }
                }
            }

            // Runs even when no free node could be found and the error was shown; the device is
            // still marked reinstated.
            dto.MarkReinstated();
            dto.UpdateVMODLOp(devSpec);

            // In normal usage this doesn't apply, because you can't delete a file and add it later,
            // but you can do it through the remote console.
            devSpec.FileOperation_ = null;

        }

        protected void DoUnreplace(DeviceTagObject dto)
        {
            VimDev.VirtualDeviceSpec dev1 = dto.owner;
            VpxDebug.Assert(dev1 != null, "DoUnreplace: Tried to unreplace a non-device!");
            if (dev1 == null)
                return;

            VimDev.VirtualDeviceSpec dev2 = dto.partner;
            VpxDebug.Assert(dev2 != null, "DoUnreplace: No partner");
            if (dev2 == null)
                return;

            DeviceTagObject dto2 = dev2.ClientTag as DeviceTagObject;
            VpxDebug.Assert(dto2 != null, "DoUnreplace: Partner has no DTO");
            if (dto2 == null)
                return;

            ListViewItem li1 = dto.item;
            VpxDebug.Assert(li1 != null, "DoUnreplace: Tried to unreplace an unlisted device!");
            if (li1 == null)
                return;

            ListViewItem li2 = dto2.item;
            VpxDebug.Assert(li2 != null, "DoUnreplace: Partner is unlisted!");
            if (li2 == null)
                return;

            VpxDebug.Assert(dto2.partner == dev1, "DoUnreplace: Partner mismatch");
            if (dto2.partner != dev1)
                return;

            // Remove the new device and reinstate the old one.
            if (dto.op == DeviceOp.Replaced)
            {
                // The replacement partner is discarded as a new device and the original is
                // restored; the same order is used in the other branch, with the two roles
                // reversed.
                if (dto2.op == DeviceOp.Replacement)
                {
                    DoRemoveNew(dto2);
                    DoReinstate(dto);
                    li1.Selected = true;
                    return;
                }
            }
            // Remove the old device and reinstate the new one.
            else if (dto.op == DeviceOp.Replacement && dto2.op == DeviceOp.Replaced)
            {
                DoRemoveNew(dto);
                DoReinstate(dto2);
                li2.Selected = true;
                return;
            }
            // Reached only when the pair is not Replaced/Replacement in either order; nothing is
            // changed in that case.
            VpxDebug.Assert(dto2.op == DeviceOp.Replacement, "DoUnreplace: Strange opcode pair");
        }

        protected void CheckSCSIController(int bus)
        {
            // If there's nothing plugged into this controller, then it should be removed.
            // Unless there's some limit on the number of controllers...
            Vim.Device.VirtualDevice ctlr = mBmgrSCSI.GetController(bus);
            if (ctlr != null)
            {
                foreach (Vim.Device.VirtualDeviceSpec devSpec in this.OutSpec.DeviceChange)
                    if (devSpec.Device.Key == ctlr.Key)
                    {
                        if (!mBmgrSCSI.BusInUse(bus))
                        {
                            // A controller that this dialog added and that now has nothing on its
                            // bus is dropped entirely by clearing its operation; the no-op sweep
                            // in FinalizeHardware then removes the entry.
                            if (devSpec.Operation_ != null && devSpec.Operation_ == VimDev.VirtualDeviceSpec.Operation.add)
                            {
                                // Optimization: if the controller was added for a device which
                                // was removed, then we don't need to send any changes.
                                devSpec.Operation_ = null;
                                break;
                            }
                            else if (devSpec.Operation_ == VimDev.VirtualDeviceSpec.Operation.edit)
                                break; // never remove an in-place controller
                            // When the VM is not powered off, or the user may not add or remove
                            // devices, or the device list is read-only, the empty controller is
                            // not marked for removal; any pending remove is cleared unless hot
                            // removal is allowed.
                            if (mVMPowerState != VIVm.PowerState.poweredOff ||
                                !mPrivileges.AddRemoveDevice || mOptions.HardwareOptions.DeviceListReadonly)
                            {
                                // Hot removal is allowed, so whatever operation is already set is
                                // kept and the scan continues.
                                if (mLimitChecker.IsHotRemoveAllowed(devSpec.Device))
                                    continue;
                                else if (devSpec.Operation_ == VimDev.VirtualDeviceSpec.Operation.remove)
                                    devSpec.Operation_ = null;
                                continue;
                            }
                            else
                            {
                                // Only reached for a powered-off VM where the user may change the
                                // device list, so the empty controller is marked for removal.
                                devSpec.Operation_ = VimDev.VirtualDeviceSpec.Operation.remove;
                                break;
                            }
                        }
                        else if (devSpec.Operation_ == VimDev.VirtualDeviceSpec.Operation.remove)
                            devSpec.Operation_ = null;
                        // The matching controller spec has been handled, so the scan stops; a
                        // controller whose bus is still in use keeps its device and has any
                        // pending remove cleared.
                        break;
                    }
            }

        }
        #endregion UI

        #region UI tweaking
        // This just calls one of the two TweakGenericItems, but it's here so
        // that our client doesn't have to care which list he's editing.
        public void UpdateSummary(ListViewEx list, ListViewItem item)
        {
            VpxDebug.Assert(list == mListOptions || list == mListRes, "UpdateSummary called on list other than options or resources");

            TweakGenericItem(list, item);
        }
        #endregion UI

        #region Config finalization
        // Shared VMX option code...
        protected bool DeactivateCurrentHardwarePage()
        {
            SelectCurrentPage();
            if (mListViewHardware.SelectedItems.Count > 0)
            {
                ListViewItem li = mListViewHardware.SelectedItems[0];

                // The row tag is assumed to be an ItemInfo; a tag of another type would throw here
                // rather than be skipped.
                ItemInfo ii = (ItemInfo)li.Tag;
                if (ii != null)
                {
                    DeviceTagObject dto = ii.Tag as DeviceTagObject;
                    VpxDebug.Assert(dto != null, "DeactivateCurrentHardwarePage: Selection has no DTO");
                    if (dto != null)
                        return dto.page.Deactivate();
                }
            }
            // With no row selected, or no tag on the selected row, hardware finalization goes
            // ahead.
            return true; // nothing to deactivate!
        }

        protected bool FinalizeHardware()
        {
            // A page that refuses to deactivate stops finalization before any device change is
            // altered.
            if (!DeactivateCurrentHardwarePage())
                return false;

            // Iterate over all device changes, disconnecting all devices with newly connected parents
            foreach (VimDev.VirtualDeviceSpec devSpec in this.OutSpec.DeviceChange)
            {
                if (devSpec.Device is Vim.Device.VirtualController)
                {
                    DeviceTagObject dto = devSpec.ClientTag as DeviceTagObject;
                    // A replaced controller hands its children to its replacement: every device
                    // pointing at the old key is repointed to the new key. A device that had no
                    // operation gets "edit" so the new key reaches the server.
                    if (dto.op == DeviceOp.Replaced)
                    {
                        VimDev.VirtualDeviceSpec devSpec2 = dto.partner;
                        int oldKey = devSpec.Device.Key;
                        int newKey = devSpec2.Device.Key;
                        foreach (VimDev.VirtualDeviceSpec change2 in this.OutSpec.DeviceChange)
                        {
                            if (change2.Device.ControllerKey == oldKey)
                            {
                                change2.Device.ControllerKey = newKey;
                                if (change2.Operation_ == null)
                                    change2.Operation_ = VimDev.VirtualDeviceSpec.Operation.edit;
                            }
                        }
                    }
                }
            }

            // If we're rearranging the SCSI buses, then we need to invalidate our
            // bus manager, because the client parts didn't know that there were existing devices.
            foreach (VimDev.VirtualDeviceSpec devSpec in this.OutSpec.DeviceChange)
                if (devSpec.Device is Vim.Device.VirtualSCSIController ||
                    devSpec.Device is Vim.Device.VirtualDisk ||
                    devSpec.Device is Vim.Device.VirtualSCSIPassthrough)
                    if (devSpec.Operation_ != null)
                    {
                        // One repopulate covers every SCSI-related change, so the loop stops at
                        // the first one found.
                        mBmgrSCSI.Repopulate();
                        break;
                    }

            // Walks buses from the highest index down to zero; each call may mark that bus's
            // controller for removal, so this must run after the bus manager has been repopulated
            // above.
            for (int bus = mLimitChecker.MaximumSCSIControllers - 1; bus >= 0; bus--)
                CheckSCSIController(bus); // May set a controller to remove.

            // Remove any VMI roms when they're not supported by the guest.
            if ( !GOSDescriptor.SupportsVMI )
                foreach (Vim.Device.VirtualDeviceSpec devSpec in this.OutSpec.DeviceChange)
                    if (devSpec.Device is Vim.Device.VirtualVMIROM)
                        if (devSpec.Operation_ == VimDev.VirtualDeviceSpec.Operation.add)
                            devSpec.Operation_ = null;
                        else
                            devSpec.Operation_ = VimDev.VirtualDeviceSpec.Operation.remove;
            
            // Eliminate any spurious no-ops
            for (int i = this.OutSpec.DeviceChange.Count - 1; i >= 0; i--)
                if (this.OutSpec.DeviceChange[i].Operation_ == null)
                    this.OutSpec.DeviceChange.RemoveAt(i);

            return true;
        }

        protected bool FinalizeOptions()
        {
            if (mCurrentOptionPage != null && !mCurrentOptionPage.Deactivate())
                return false;

            // vApp options are finalized only when not connected to a single host.
            if (this.OutSpec.VAppConfig != null && !VIService.Inventory.IsSingleHost)
                FinalizeVAppOptions();

            return true;
        }

        protected void FinalizeVAppOptions()
        {
            if (this.OutSpec.VAppConfig == null)
                return; //nothing set in the descriptors

            bool appConfigPriv = VM != null && Helper.CheckPrivilegeOnEntity(VM, PrivilegeIds.VApp.ApplicationConfig);
            bool instConfigPriv = VM != null && Helper.CheckPrivilegeOnEntity(VM, PrivilegeIds.VApp.InstanceConfig);
            if (appConfigPriv)
            {
                FinalizeVAppProperties(instConfigPriv);
                // Without the instance-config privilege, IP allocation policy edits are dropped
                // here; with it, FinalizeVAppProperties is the single place that handles them, so
                // they are not applied twice.
                if (!instConfigPriv)
                    if (this.OutSpec.VAppConfig.IpAssignment != null) // taken care of with FinalizeVAppProperties if instPriv to prevent duplicates
                        this.OutSpec.VAppConfig.IpAssignment.IpAllocationPolicy_ = null;
            }
            else
            {
                if (instConfigPriv)
                {
                    // With only the instance privilege, the properties are finalized only when IP
                    // assignment data is present; otherwise the whole vApp config is discarded, so
                    // none of its edits are sent.
                    if (this.OutSpec.VAppConfig.IpAssignment != null) //Property changeSet wasn't filtered so we can pull data from it
                    {
                        FinalizeVAppProperties(instConfigPriv);
                        return;
                    }
                }
                // Holding neither privilege, or only the instance privilege without IP assignment
                // data, sends no vApp config at all.
                this.OutSpec.VAppConfig = null;
            }
        }

        protected void FinalizeVAppProperties(bool canEditValues)
        {
            if (this.OutSpec.VAppConfig != null)
            {
                // The third argument is true when the user cannot edit values, which restricts
                // what the diff keeps; an empty diff is turned into null so no property change is
                // sent.
                VimVApp.PropertySpecArray diff = VAppTools.PropertyArrayDiff(mOrigProperties, mEditedProperties, !canEditValues);
                if (diff.Count == 0)
                    this.OutSpec.VAppConfig.Property = null;
                else
                    this.OutSpec.VAppConfig.Property = diff;
            }
        }

        protected bool FinalizeResources()
        {
            if (mCurrentResourcePage != null && !mCurrentResourcePage.Deactivate())
                return false;
            return true;
        }
        #endregion

        #region Form boilerplate

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                foreach (Control c in mTagControls) 
                {
                    if (!c.IsDisposed)
                        c.Dispose();
                }
                if ( mSpec != null )
                {
                    foreach( VimDev.VirtualDeviceSpec dev in mSpec.DeviceChange )
                    {
                        // Clears the back-references from specs to the tag objects that hold
                        // controls, so the spec does not keep them reachable after the form is
                        // disposed.
                        dev.ClientTag = null;
                    }
                }
            }
            base.Dispose( disposing );
        }
        #endregion
    }
}
