/*
 * Builds and drives the property page for one virtual network adapter in the VM configuration
 * editor. ScanOptions caches the host's option for each adapter model and backing kind.
 * CheckDeviceStatus uses those caches to mark the adapter unsupported, or without usable networks.
 * Activate then fills the page from the working device (mNic): adapter label, connection view,
 * network lists and MAC mode. It clears mIsActivated first so that filling the controls fires no
 * handler work. After activation, the handlers and Deactivate write the user's choices back into
 * mNic's backing and MAC fields and mark the device dirty through the config editor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon.Util;
using Vim = Vmomi;
using VI = Vmomi;
using ViExt = Vmomi.Ext;
using VpxClient.Common.Localization;
using VpxClient.DVS;
using VpxClient.HostConfig.DVS;
using VpxClient.NetworkPassthrough;
using Utils = QuabeVia.Utils;

namespace VpxClient.VMConfig {
   /// <summary>
   /// Page for any VirtualEthernetCard; it shares the config editor (mCE), the device token
   /// (mToken) and the status fields with HPRemovableDevice.
   /// </summary>
   public class HPNic : HPRemovableDevice {

      /// <summary>
      /// Any subclass of VirtualEthernetCard is accepted, so every adapter model listed in
      /// CheckDeviceStatus reaches this page, and so does an unknown model, which that method then
      /// marks unsupported.
      /// </summary>
      public static bool HandlesDevice(VI.Vm.Device.VirtualDevice dev) {
         return (dev is VI.Vm.Device.VirtualEthernetCard);
      }

      /// <summary>
      /// Parameterless constructor that only builds the controls; it leaves mNic, mCE and the MAC
      /// prefix unset.
      /// </summary>
      public HPNic() {
         // This call is required by the Windows form designer.
         InitializeComponent();
      }
      /// <summary>
      /// Working constructor; mNic holds the same device object the base class keeps, seen as an
      /// ethernet card, and every later edit is written into it.
      /// </summary>
      public HPNic(ConfigEditor ce,
                   VI.Vm.Device.VirtualDevice device)
         : base(ce, device) {
         // This call is required by the Windows form designer.
         InitializeComponent();

         // Set the default MAC address.
         ulong startingVal = 0x005056;
         // The value is printed as exactly six upper-case hex digits, so the three two-character
         // slices below always exist; for example 0xABCDEF gives "ABCDEF".
         String startValHex = startingVal.ToString("X6");
         // Builds the text that OnManualChanged puts in the MAC box, with a trailing colon so the
         // user types only the last three bytes; "ABCDEF" becomes "AB:CD:EF:".
         mManualMACStart = startValHex.Substring(0, 2) + ":" + startValHex.Substring(2, 2) + ":" + startValHex.Substring(4, 2) + ":";

         // Help topic id handed to the base class.
         mHelpID = "IDH_CFG_NETWORK";
         // This cast throws if the device is not an ethernet card; HandlesDevice is the check that
         // keeps other devices away from this page.
         mNic = (VI.Vm.Device.VirtualEthernetCard)device;

         // Default icon, just in case something goes wrong.
         mNPTInfoPictureBox.BackgroundImage = VpxClient.NetworkPassthrough.Util.GetImage(VpxClient.NetworkPassthrough.Util.Images.Info);
      }

      /// <summary>
      /// Rebuilds the option caches from mCE.Options on every call, so the fields are cleared first
      /// and no option from an earlier scan can survive.
      /// </summary>
      public override void ScanOptions() {
         mOptVlance = null;
         mOptVmxnet = null;
         mOptE1000 = null;
         mOptVmxnet2 = null;
         mOptVmxnet3 = null;
         mOptE1000e = null;
         mOptLegacy = null;
         mOptDVS = null;

         // Each "is" test takes the first branch that matches. A type must therefore be tested
         // before any type it derives from, or the base-type branch would capture it. Matching is
         // done on the option object, not on the device.
         foreach (VI.Vm.Device.VirtualDeviceOption option in mCE.Options.HardwareOptions.VirtualDeviceOption) {
            if (option is VI.Vm.Device.VirtualVmxnet3Option) {
               mOptVmxnet3 = option as VI.Vm.Device.VirtualVmxnet3Option;
            } else if (option is VI.Vm.Device.VirtualVmxnet2Option) {
               mOptVmxnet2 = option as VI.Vm.Device.VirtualVmxnet2Option;
            } else if (option is VI.Vm.Device.VirtualPCNet32Option) {
               mOptVlance = option as VI.Vm.Device.VirtualPCNet32Option;
            } else if (option is VI.Vm.Device.VirtualVmxnetOption) {
               mOptVmxnet = option as VI.Vm.Device.VirtualVmxnetOption;
            } else if (option is VI.Vm.Device.VirtualE1000Option) {
               mOptE1000 = option as VI.Vm.Device.VirtualE1000Option;
            } else if (option is VI.Vm.Device.VirtualE1000eOption) {
               mOptE1000e = option as VI.Vm.Device.VirtualE1000eOption;
            } else if (option is VI.Vm.Device.VirtualEthernetCardOption) {
               // An option of the bare base type is only logged and never cached.
               Utils.Log.Trace("Ethernet card: Found a base-class option!");
            }
         }

         // -1 means no adapter option has been seen yet. The first option found sets the expected
         // backing count, and every later option is compared with it.
         int numBackings = -1;
         bool numBackingsMismatch = false;

         // Worked case: vmxnet3 offers 3 backings and e1000 offers 2. numBackings becomes 3 here,
         // the e1000 check finds 2 != 3, and numBackingsMismatch is set.
         if (mOptVmxnet3 != null) {
             if (numBackings < 0) {
                 numBackings = mOptVmxnet3.BackingOption_.Count;
             } else if (numBackings != mOptVmxnet3.BackingOption_.Count) {
                 numBackingsMismatch = true;
             }
         }

         if (mOptVmxnet2 != null) {
             if (numBackings < 0) {
                 numBackings = mOptVmxnet2.BackingOption_.Count;
             } else if (numBackings != mOptVmxnet2.BackingOption_.Count) {
                 numBackingsMismatch = true;
             }
         }

         if (mOptVmxnet != null) {
            if (numBackings < 0) {
               numBackings = mOptVmxnet.BackingOption_.Count;
            } else if (numBackings != mOptVmxnet.BackingOption_.Count) {
               numBackingsMismatch = true;
            }
         }

         if (mOptVlance != null) {
            if (numBackings < 0) {
               numBackings = mOptVlance.BackingOption_.Count;
            } else if (numBackings != mOptVlance.BackingOption_.Count) {
               numBackingsMismatch = true;
            }
         }

         if (mOptE1000 != null) {
             if (numBackings < 0) {
                 numBackings = mOptE1000.BackingOption_.Count;
             } else if (numBackings != mOptE1000.BackingOption_.Count) {
                 numBackingsMismatch = true;
             }
         }

         if (mOptE1000e != null) {
             if (numBackings < 0) {
                 numBackings = mOptE1000e.BackingOption_.Count;
             } else if (numBackings != mOptE1000e.BackingOption_.Count) {
                 numBackingsMismatch = true;
             }
         }

         // A mismatch only raises a debug assertion and scanning continues, because the backings
         // below are read from one model's option set only.
         if (numBackingsMismatch) {
             VpxDebug.Assert(false, "HPNic: Not all devices have the same backing set.");
         }

         // Legacy and DVS backing options are taken only from the PCNet32 option. If that option
         // is absent, mOptLegacy, mOptDVS and mNameToDVSInfoMap all stay null.
         if (mOptVlance != null) foreach (VI.Vm.Device.VirtualDeviceOption.BackingOption backing in mOptVlance.BackingOption_) {
            if (backing is VI.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption) {
               mOptLegacy = backing as VI.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption;
            }

            if (backing is VI.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption) {
               mOptDVS = backing as VI.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption;
               // The switch-name map is created only here. Activate fills it only in the DVS view,
               // which needs mOptDVS, so the map exists whenever it is used.
               mNameToDVSInfoMap = new Dictionary<string, VI.Dvs.DistributedVirtualSwitchInfo>();
            }
         }

         // Only allow Legacy option if it is valid.
         if (mOptLegacy != null) {
            // Both checks run one after the other; either one alone drops the legacy option, and
            // with it the legacy view in Activate.
            if (mCE.Target.LegacyNetworkInfo.Count < 1) {
               // The target has no legacy networks, despite the option
               // needing them.
               Utils.Log.Trace("No legacy networks in the HardwareInfo, ignoring presence of legacy option");
               mOptLegacy = null;
            }
            // A single legacy entry with this exact name is treated as a placeholder, not as a
            // real legacy network.
            if (mCE.Target.LegacyNetworkInfo.Count == 1 &&
                mCE.Target.LegacyNetworkInfo[0].Name == "Legacy Switch") {
               // The target has no legacy networks, despite the option
               // needing them.
               Utils.Log.Trace("HardwareInfo has dummy LegacyNetworks, ignoring presence of legacy option");
               mOptLegacy = null;
            }
         }

         if (mOptVlance == null) {
            Utils.Log.Trace("Ethernet card: Primary (Vlance) option not found");
         }

         // Logs only; neither missing option changes the caches or the status here.
         if ((mOptVlance == null || !mOptVlance.SupportsMorphing) && mOptVmxnet == null ) {
            Utils.Log.Trace("Ethernet card: Neither vmxnet nor morphing Vlance found");
         }

         // Runs last, so the base class sees the caches filled above.
         base.ScanOptions();
      }

      /// <summary>
      /// Sets mStatus, and for adapters with a recognised model also mNoNetworks, which Activate
      /// reads to choose the no-network view. Each failed check returns at once, so only the first
      /// problem found is reported.
      /// </summary>
      public override void CheckDeviceStatus() {
         // If the options aren't valid, we can't use the device,
         // unless the user wants to update.
         if (mOptionsStatus == OptionsStatus.Invalid) {
            // mOptionsStatus is set outside this class, presumably by the base class's
            // ScanOptions.
            mStatus = DeviceStatus.InvalidOptions;
            return;
         }

         // Most devices should always be supported, but just in case...
         if (mDevice is VI.Vm.Device.VirtualVmxnet3) {
             if (mOptVmxnet3 == null) {
                 Utils.Log.Trace("HPNic: VM has vmxnet3 but the environment doesn't support it.");
                 mStatus = DeviceStatus.UnsupportedDevice;
                 return;
             }
         } else if (mDevice is VI.Vm.Device.VirtualVmxnet2) {
             if (mOptVmxnet2 == null) {
                 Utils.Log.Trace("HPNic: VM has vmxnet2 but the environment doesn't support it.");
                 mStatus = DeviceStatus.UnsupportedDevice;
                 return;
             }
         } else if (mDevice is VI.Vm.Device.VirtualVmxnet) {
            if (mOptVmxnet == null) {
               Utils.Log.Trace("HPNic: VM has vmxnet but the environment doesn't support it.");
               mStatus = DeviceStatus.UnsupportedDevice;
               return;
            }
         } else if (mDevice is VI.Vm.Device.VirtualPCNet32) {
            if (mOptVlance == null) {
               Utils.Log.Trace("HPNic: VM has vlance but the environment doesn't support it.");
               mStatus = DeviceStatus.UnsupportedDevice;
               return;
            }
         } else if (mDevice is VI.Vm.Device.VirtualE1000) {
            if (mOptE1000 == null) {
               Utils.Log.Trace("HPNic: VM has e1000 but the environment doesn't support it.");
               mStatus = DeviceStatus.UnsupportedDevice;
               return;
            }
         } else if (mDevice is VI.Vm.Device.VirtualE1000e) {
             if (mOptE1000e == null) {
                 Utils.Log.Trace("HPNic: VM has e1000e but the environment doesn't support it.");
                 mStatus = DeviceStatus.UnsupportedDevice;
                 return;
             }
         } else {
            // Any ethernet card model not listed above ends here as unsupported.
            Utils.Log.Trace("HPNic: Unrecognized NIC.");
            mStatus = DeviceStatus.UnsupportedDevice;
            return;
         }

         // Check if the existing backing points to a supported network type.
         mNoNetworks = false;
         // A named-network backing counts as usable if the target has any named network, or has
         // both a distributed switch and a portgroup. It fails only when all of these are missing,
         // for example 0 networks, 1 switch and 0 portgroups.
         if (mDevice.Backing is VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo &&
             mCE.Target.Network.Count < 1 &&
             (mCE.Target.DistributedVirtualSwitch.Count < 1 ||
             mCE.Target.DistributedVirtualPortgroup.Count < 1)) {
            Utils.Log.Trace("HPNic: found modern backing but no modern networks.");
            mStatus = DeviceStatus.Underprivileged;
            mNoNetworks = true;
            return;
         }

         // A legacy backing needs at least one legacy network and does not fall back to named
         // networks.
         if (mDevice.Backing is VI.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo &&
             mCE.Target.LegacyNetworkInfo.Count < 1) {
            Utils.Log.Trace("HPNic: found legacy backing but no legacy networks.");
            mStatus = DeviceStatus.Underprivileged;
            mNoNetworks = true;
            return;
         }

         // The same rule as for named backings, with the alternatives swapped: a DVS backing still
         // counts as usable when named networks exist.
         if (mDevice.Backing is VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo &&
             (mCE.Target.DistributedVirtualSwitch.Count < 1 ||
             mCE.Target.DistributedVirtualPortgroup.Count < 1) &&
             mCE.Target.Network.Count < 1) {
            Utils.Log.Trace("HPNic: found dvs backing but no dvs networks.");
            mStatus = DeviceStatus.Underprivileged;
            mNoNetworks = true;
            return;
         }

         // Run base class checks.
         base.CheckDeviceStatus();
      }

      /// <summary>
      /// Label used for an adapter the user adds.
      /// </summary>
      public override string NewDeviceName() {
         return Resource.GetString("CfgEdit.HPNic.NewLabel");
      }

      /// <summary>
      /// Fills every control from mNic and the target. The steps run in order: views, then adapter
      /// label, then backing decoding, then network lists, then MAC. Later steps test group
      /// visibility set by earlier ones, for example mGrpDVS.Visible.
      /// </summary>
      public override void Activate(Object token) {
         base.Activate(token);

         // Setting Checked, SelectedItem and Text below fires the designer-wired handlers. Those
         // handlers do nothing while this flag is false, so filling the page never rewrites the
         // backing or marks the device dirty. The flag is set again at the end.
         mIsActivated = false;

         // Set up DisplayMember and ValueMember because we will be using ComboItems in this page.
         mComboNamed.DisplayMember = ComboItem.DISPLAY_NAME;
         // Needed because mComboNamed holds ComboItem objects rather than strings, both in the DVS
         // view and in UpdateGrpDvsBackingInfo.
         mComboNamed.ValueMember = ComboItem.VALUE;

         // Record the original device backing.
         mOrigNic = (VI.Vm.Device.VirtualEthernetCard)(ConfigEditor.GetOriginalDevice(mToken));
         // A second snapshot, found by device key in the VM's original config.
         // UpdateGrpDvsBackingInfo uses it to keep an existing port binding.
         mOriginalNicConfig = GetOriginalNicConfig();

         bool hasLegacy = false;
         bool useDVSView = false;

         // Configure the tabs.
         if (mNoNetworks) {
            mGrpNPT.Visible = false;
            mGrpUPT.Visible = false;
            mGrpModern.Visible = false;
            mGrpLegacy.Visible = false;
            mGrpDVS.Visible = false;
            mGrpNoNetwork.Visible = true;
            mGrpNoNetwork.Enabled = true;
         } else {
            mGrpNoNetwork.Visible = false;
            // The legacy view needs both the backing option and at least one legacy network.
            if (mOptLegacy != null && mCE.Target.LegacyNetworkInfo.Count > 0) {
               hasLegacy = true;
            }

            // The DVS view needs only one switch or one portgroup, which is looser than the
            // usability check in CheckDeviceStatus.
            if (mOptDVS != null &&
                (mCE.Target.DistributedVirtualSwitch.Count > 0 ||
                mCE.Target.DistributedVirtualPortgroup.Count > 0)) {
               useDVSView = true;
            }

            // Place the group boxes.
            Align(mGrpAdapter);

            // Network passthrough information
            if (!VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible()) {
               mGrpNPT.Visible = false;
            } else {
               // The NPT option is resolved from the full device option list rather than from the
               // cached fields, and is passed to each status query below.
               VI.Vm.Device.VirtualEthernetCardOption virtualEthernetCardOption = VpxClient.NetworkPassthrough.Util.GetVirtualEthernetCardOption(mNic, mCE.Options.HardwareOptions.VirtualDeviceOption);
               bool showNPTReserveAllInfo = false;
               if (VpxClient.NetworkPassthrough.Util.IsNPTInfoAvailable(mNic, virtualEthernetCardOption, mCE.VMDeviceRuntimeInfo)) {
                  mNPTStatus.Text = VpxClient.NetworkPassthrough.Util.GetNPTDisplayStatus(mNic, virtualEthernetCardOption, mCE.VMDeviceRuntimeInfo);
                  mNPTInfoPictureBox.Visible = true;
                  // The reserve-all hint shows only for a vmxnet3 adapter whose host supports
                  // memory reservation locking, whose pending spec does not lock reservation to
                  // the maximum, and whose passthrough is not already active.
                  if (mDevice is VI.Vm.Device.VirtualVmxnet3 &&
                     mCE != null && mCE.Options != null &&
                     VpxClient.Common.Util.Helper.IsMemoryReservationLockSupported(mCE.Options.Capabilities) &&
                     mCE.OutSpec != null && mCE.OutSpec.MemoryReservationLockedToMax != true &&
                     !VpxClient.NetworkPassthrough.Util.IsNPTActive(mNic, virtualEthernetCardOption, mCE.VMDeviceRuntimeInfo)) {
                     showNPTReserveAllInfo = true;
                  }
               } else {
                  mNPTStatus.Text = Resource.GetString("vpxClient.NoData");
                  mNPTInfoPictureBox.Visible = false;
               }

               mNPTReserveAllInfoLabel.Visible = showNPTReserveAllInfo;
               if (showNPTReserveAllInfo) {
                   // The group is sized to end just below the hint label when the hint is shown,
                   // or just below the status table when it is not.
                   mGrpNPT.Height = mNPTReserveAllInfoLabel.Top + mNPTReserveAllInfoLabel.Height + 10; // 10 is just a padding.
               } else {
                   mGrpNPT.Height = staticNPTTableLayoutPanel.Top + staticNPTTableLayoutPanel.Height + 10; // 10 is just a padding.
               }
            }

            mGrpUPT.Visible = false;

            // Exactly one connection view is made visible, checked in this order of priority:
            // legacy, then DVS, then named networks.
            if (hasLegacy) {
               mGrpModern.Visible = false;
               mGrpDVS.Visible = false;
               mGrpLegacy.Visible = true;
            } else if (useDVSView) {
               mGrpModern.Visible = false;
               mGrpDVS.Visible = true;
               mGrpLegacy.Visible = false;
            } else {
               mGrpModern.Visible = true;
               mGrpDVS.Visible = false;
               mGrpLegacy.Visible = false;
            }
         }

         // Display the adapter type.
         if (mDevice is VI.Vm.Device.VirtualVmxnet3) {
            mLblAdapter.Text = Resource.GetString("CfgEdit.HPNic.Vmxnet3");
         } else if (mDevice is VI.Vm.Device.VirtualVmxnet2) {
             mLblAdapter.Text = Resource.GetString("CfgEdit.HPNic.Vmxnet2");
         } else if (mDevice is VI.Vm.Device.VirtualE1000) {
             mLblAdapter.Text = Resource.GetString("CfgEdit.HPNic.E1000");
         } else if (mDevice is VI.Vm.Device.VirtualVmxnet) {
            mLblAdapter.Text = Resource.GetString("CfgEdit.HPNic.Vmxnet");
         } else if (mDevice is VI.Vm.Device.VirtualPCNet32) {
            // Only reached when CheckDeviceStatus passed with a PCNet32 device, and that check
            // requires mOptVlance to be set.
            if (mOptVlance.SupportsMorphing) {
               mLblAdapter.Text = Resource.GetString("CfgEdit.HPNic.Morphing");
            } else {
               mLblAdapter.Text = Resource.GetString("CfgEdit.HPNic.PCNet32");
            }
         } else if (mDevice is VI.Vm.Device.VirtualE1000e) {
             mLblAdapter.Text = Resource.GetString("CfgEdit.HPNic.E1000e");
         } else {
            VpxDebug.Assert(false, "HPNic: Unrecognized adapter type!");
            mLblAdapter.Text = Resource.GetString("CfgEdit.HPNic.UnrecognizedAdapter");
         }

         // Display the switch port connection.
         string dvPortgroupId = "";
         // dvPortgroupId carries the current selection key in whatever form the backing has. It is
         // a portgroup key for DVS backings, but a network or legacy switch name for the other two
         // kinds.
         string dvSwitchId = "";
         string dvPortId = "";

         // Shown when the backing has no port key or is not a DVS backing.
         mPortLbl.Text = Resource.GetString("vpxClient.NA");
         // Display the name.
         if (mNic.Backing is VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo) {
            VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo dvsBacking = mNic.Backing as VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo;
            // A portgroup key means the standard view. A port key without a portgroup key means
            // the VM is bound straight to a switch port, so the advanced switch-and-port view is
            // used.
            if (dvsBacking.Port.PortgroupKey != null) {
               if (dvsBacking.Port.PortKey != null) {
                  mPortLbl.Text = dvsBacking.Port.PortKey;
               }
               dvPortgroupId = dvsBacking.Port.PortgroupKey;
            } else if (dvsBacking.Port.PortKey != null) {
               mShowStandardSettings = false;
            }
            if (dvsBacking.Port.PortKey != null) {
               dvPortId = dvsBacking.Port.PortKey;
            }
            if (dvsBacking.Port.SwitchUuid != null) {
               dvSwitchId = dvsBacking.Port.SwitchUuid;
            }
         } else if (mNic.Backing is VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo) {
            // Outside the DVS view, a named backing selects the named radio. Inside it, the
            // standard view lists named networks and portgroups together.
            if (!mGrpDVS.Visible) {
               mRadNamed.Checked = true;
            } else {
               mShowStandardSettings = true;
            }
            VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo namedBacking = mNic.Backing as VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo;
            dvPortgroupId = namedBacking.DeviceName;
         } else {
            // Any backing that is neither DVS nor named is expected to be legacy. If it is not,
            // the "as" cast yields null and the next lines throw.
            VpxDebug.Assert(mNic.Backing is VI.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo);
            mRadLegacy.Checked = true;
            VI.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo legacyBacking = mNic.Backing as VI.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo;
            dvPortgroupId = legacyBacking.DeviceName;
         }

         if (mGrpDVS.Visible) {
            // Applies mShowStandardSettings, just decided from the backing, before the group
            // height is measured.
            ShowDVSConnectionView();
            mGrpDVS.Height = mNetworksLayoutPanel.Top + mNetworksLayoutPanel.Height + 5; // 5 is just a padding.
         }

         // Go through the adapters.
         bool accessibleNetwork = true;
         bool selectedNetwork = false;
         object selectedObj = null;
            
         if (hasLegacy) {
            mCmbNamed.Items.Clear();
            mCmbNamed.Sorted = false;
            foreach (VI.Vm.NetworkInfo network in mCE.Target.Network) {
               // A network the user cannot assign is still listed if it is the one currently in
               // use, so the current setting never disappears from the list.
               accessibleNetwork = CheckNetworkPermission(network.Network.Network);
               selectedNetwork = mRadNamed.Checked && network.Name == dvPortgroupId;
               if (selectedNetwork || accessibleNetwork) {
                  mCmbNamed.Items.Add(network.Name);
                  if (selectedNetwork) {
                     selectedObj = network.Name;
                  }
               }
            }
            // Sorting stays off while items are added and is switched on afterwards, so the
            // selection is applied by value after the final sort.
            mCmbNamed.Sorted = true;
            mCmbNamed.SelectedItem = selectedObj;

            mCmbLegacy.Items.Clear();
            foreach (VI.Vm.LegacyNetworkSwitchInfo net in mCE.Target.LegacyNetworkInfo) {
               mCmbLegacy.Items.Add(net.Name);
               if (mRadLegacy.Checked && net.Name == dvPortgroupId) {
                  // Count - 1 is the item just added. This combo is never sorted, so that index
                  // stays valid.
                  mCmbLegacy.SelectedIndex = mCmbLegacy.Items.Count - 1;
               }
            }
         } else if (!hasLegacy && !useDVSView) {
            mCmbModern.Items.Clear();
            mCmbModern.Sorted = false;
            foreach (VI.Vm.NetworkInfo network in mCE.Target.Network) {
               accessibleNetwork = CheckNetworkPermission(network.Network.Network);
               selectedNetwork = network.Name == dvPortgroupId;
               if (selectedNetwork || accessibleNetwork) {
                  mCmbModern.Items.Add(network.Name);
                  if (selectedNetwork) {
                     selectedObj = network.Name;
                  }
               }
            }
            mCmbModern.Sorted = true;

            mCmbModern.SelectedItem = selectedObj;
         } else {
            // DVS view. mComboNamed lists ComboItems for named networks, sorted, followed by
            // portgroups, sorted by PortgroupInfoComparer. Its Sorted flag is never set, so that
            // order is kept.
            mComboNamed.Items.Clear();
            mComboDVS.Items.Clear();
            mComboDVS.Sorted = false;

            List<ComboItem> initialList = new List<ComboItem>();
            foreach (VI.Vm.NetworkInfo network in mCE.Target.Network) {
               accessibleNetwork = CheckNetworkPermission(network.Network.Network);
               selectedNetwork = network.Name == dvPortgroupId;
               if (selectedNetwork || accessibleNetwork) {
                  ComboItem item = new ComboItem(network.Name, network.Name);
                  initialList.Add(item);
                  if (selectedNetwork) {
                     selectedObj = item;
                  }
               }
            }
            initialList.Sort();
            mComboNamed.Items.AddRange(initialList.ToArray());

            //Add portgroups which have ports assigned to the virtual machine but whose host uplink does not match host
            //topology.
            List<VI.Dvs.DistributedVirtualPortgroupInfo> portgroupList = new List<VI.Dvs.DistributedVirtualPortgroupInfo>();

            // Starts from the portgroups the editor says are assignable, then adds the VM's
            // current portgroup if it is missing.
            portgroupList.AddRange(mCE.AssignableDvsPortGroupInfo);
            VI.Dvs.DistributedVirtualPortgroupInfo assignedPortgroupInfo = null;

            foreach (VI.Dvs.DistributedVirtualPortgroupInfo portgroupInfo in mCE.Target.DistributedVirtualPortgroup) {
               if (dvPortgroupId == portgroupInfo.PortgroupKey) {
                  assignedPortgroupInfo = portgroupInfo;
                  break;
               }
            }

            // Avoids listing the current portgroup twice when it is already assignable.
            if ((assignedPortgroupInfo != null) && (!portgroupList.Contains(assignedPortgroupInfo))) {
               portgroupList.Add(assignedPortgroupInfo);
            }

            portgroupList.Sort(VpxClient.DVS.Util.PortgroupInfoComparer);

            foreach (VI.Dvs.DistributedVirtualPortgroupInfo portgroupInfo in portgroupList) {
               selectedNetwork = dvPortgroupId == portgroupInfo.PortgroupKey;
               // Display text comes from a resource format with the portgroup name and switch
               // name, unescaped. The item's value is the portgroup info, which
               // UpdateGrpDvsBackingInfo reads back.
               string portgroupName = Helper.UnescapeSpecialCharacters(string.Format(Resource.GetString("vpxClient.PortgroupName.Format"),
                                                                                     portgroupInfo.PortgroupName, portgroupInfo.SwitchName));
               ComboItem item = new ComboItem(portgroupName, portgroupInfo);
               if (selectedNetwork) {
                  selectedObj = item;
               }
               mComboNamed.Items.Add(item);
            }
            mComboNamed.SelectedItem = selectedObj;
            
            //Width of mComboNamed does not automatically shrinks when choosing from suggestion list. 
            //This method makes sure the width of mComboNamed shrinks to fit the width of its suggestion list.
            Helper.ShrinkwrapDropdown(mComboNamed);


            mTxtBoxPortId.Text = string.Empty;
            string selectedDVSName = null;
            // The map is keyed by unescaped display name. If two switches share a name, the later
            // one replaces the earlier one in the map, but both names are still added to the
            // combo.
            foreach (VI.Dvs.DistributedVirtualSwitchInfo dvswitch in mCE.Target.DistributedVirtualSwitch) {
               accessibleNetwork = CheckNetworkPermission(dvswitch.DistributedVirtualSwitch);
               selectedNetwork = dvswitch.SwitchUuid == dvSwitchId;
               if (selectedNetwork || accessibleNetwork) {
                  string dvSwitchName = Helper.UnescapeSpecialCharacters(dvswitch.SwitchName);
                  mNameToDVSInfoMap[dvSwitchName] = dvswitch;
                  mComboDVS.Items.Add(dvSwitchName);
                  if (selectedNetwork) {
                     selectedDVSName = dvSwitchName;
                     // The port id is filled in only for the switch that matches the backing, and
                     // stays empty otherwise.
                     mTxtBoxPortId.Text = dvPortId;
                  }
               }
            }
            mComboDVS.Sorted = true;
            mComboDVS.SelectedItem = selectedDVSName;
         }

         // In single-host mode the switch and port controls are disabled, and UpdateDvsBacking and
         // mLnkAdvanced_Click skip their DVS work.
         if (mCE.VIService.Inventory.IsSingleHost) {
            mComboDVS.Enabled = false;
            mTxtBoxPortId.Enabled = false;
            mLblVDS.Enabled = false;
            mLblPortID.Enabled = false;
         }

         // Display the MAC address.
         mTxtMAC.Text = mNic.MacAddress;

         // Case-insensitive compare against the enum name "manual". Any other address type,
         // including null, is shown as automatic.
         if (String.Compare(mNic.AddressType,
                	       Enum.GetName(typeof(VI.Vm.Device.VirtualEthernetCardOption.MacTypes), VI.Vm.Device.VirtualEthernetCardOption.MacTypes.manual), true) == 0) {
            mRadManual.Checked = true;
            mTxtMAC.ReadOnly = false;
         } else {
            mRadAutomatic.Checked = true;
            mTxtMAC.ReadOnly = true;
         }

         // MAC settings are editable only while the VM is powered off.
         mGrpMAC.Enabled = (mCE.VMPowerState == VI.VirtualMachine.PowerState.poweredOff);

         mIsActivated = true;
      }

      /// <summary>
      /// Returns null for a null device or a negative key, and when the original config has no
      /// device list. If several devices match the key, the last one wins, because the loop does
      /// not break.
      /// </summary>
      private VI.Vm.Device.VirtualEthernetCard GetOriginalNicConfig() {
          VI.Vm.Device.VirtualEthernetCard OriginalNic = null;
          if ((mNic == null) || (mNic.Key < 0)) {
              return OriginalNic;
          }

          if ((mCE.OrigConfig != null) && (mCE.OrigConfig.Hardware != null) && (mCE.OrigConfig.Hardware.Device != null)) {
              foreach (VI.Vm.Device.VirtualDevice dev in mCE.OrigConfig.Hardware.Device) {
                  if ((dev != null) && (dev.Key == mNic.Key) && (dev is VI.Vm.Device.VirtualEthernetCard)) {
                      OriginalNic = (VI.Vm.Device.VirtualEthernetCard)dev;
                  }
              }
          }

          return OriginalNic;
      }

      /// <summary>
      /// Returns false to report a rejected page. A bad MAC stops it before the backing is touched;
      /// a DVS error stops it after the MAC has been written to mNic.
      /// </summary>
      public override bool Deactivate() {
         // First see if the MAC is valid, if it exists.
         if (mRadManual.Checked) {
            string macStr = mTxtMAC.Text.Trim();
            // The parser's result of 0 is the only rejection test, so any text it cannot read is
            // refused here.
            ulong mac = ConfigHelpers.ParseMACAddress(macStr);
            if (0 == mac) {
               Dialogs.ShowError(Resource.GetString("CfgEdit.HPNic.BadMac"),
                                 Resource.GetString("CfgEdit.HPNic.ChangeMac"));
               mTxtMAC.Focus();
               mTxtMAC.SelectAll();
               return false;
            }

            mNic.AddressType = ConfigHelpers.StringifyEnum(VI.Vm.Device.VirtualEthernetCardOption.MacTypes.manual);
            mNic.MacAddress = macStr;
         } else if (mRadAutomatic.Checked) {
            // If the existing device was manually configured, use the
            // existing MAC address. Otherwise use automatic.
            if (mOrigNic != null &&
                String.Compare(mOrigNic.AddressType, 
                               Enum.GetName(typeof(VI.Vm.Device.VirtualEthernetCardOption.MacTypes),
                                            VI.Vm.Device.VirtualEthernetCardOption.MacTypes.manual),
                               true) != 0) {
               mNic.AddressType = mOrigNic.AddressType;
               mNic.MacAddress = mOrigNic.MacAddress;
            } else {
               mNic.AddressType = ConfigHelpers.StringifyEnum(VI.Vm.Device.VirtualEthernetCardOption.MacTypes.generated);
               mNic.MacAddress = null;
            }
         }

         if (!UpdateDvsBacking()) {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Writes and validates the DVS backing, and runs only in the DVS view, outside single-host
      /// mode, for a device the editor reports as edited or added. It returns true in every other
      /// case.
      /// </summary>
      private bool UpdateDvsBacking() {
          if (mGrpDVS.Visible && !mCE.VIService.Inventory.IsSingleHost) {
              if (ConfigEditor.IsDeviceEdited(mToken) || ConfigEditor.IsDeviceAdded(mToken)) {
                  if (mShowStandardSettings) {
                      if (mComboNamed.SelectedItem != null) {
                          // Standard view: the selection is turned into a backing and the summary
                          // is refreshed. The backing is not checked against the server.
                          UpdateGrpDvsBackingInfo();
                          mCE.UpdateSummary(mToken);
                      } else {
                          Dialogs.ShowError(Resource.GetString("CfgEdit.HPNic.NoNetworkError"),
                              Resource.GetString("CfgEdit.HPNic.InvalidNetworkConnection"));
                          return false;
                      }
                  } else {
                      // Advanced view: needs a switch and a non-blank port id before the backing
                      // is rebuilt. UpdateGrpDvsBackingInfo puts the trimmed port id into mNic's
                      // backing, which the port lookup below reads.
                      if (mComboDVS.SelectedItem != null && !string.IsNullOrEmpty(mTxtBoxPortId.Text.Trim())) {
                          UpdateGrpDvsBackingInfo();

                          // Check for vApp switch.
                          CheckWarnOnNetworkChange();

                          mCE.UpdateSummary(mToken);
                      } else {
                          Dialogs.ShowError(Resource.GetString("CfgEdit.HPNic.NoVDSAndPort"),
                                            Resource.GetString("CfgEdit.HPNic.InvalidNetworkConnection"));
                          return false;
                      }

                      string selectedDVSName = mComboDVS.SelectedItem.ToString();
                      VpxDebug.Assert(mNameToDVSInfoMap.ContainsKey(selectedDVSName), "mNameToDVSInfoMap does not contain vDS " + selectedDVSName);

                      VI.Dvs.DistributedVirtualSwitchInfo dvsInfo;
                      if (mNameToDVSInfoMap.TryGetValue(selectedDVSName, out dvsInfo)) {
                          VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo dvsBacking = mNic.Backing as VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo;
                          VpxDebug.Assert(dvsBacking != null && dvsBacking.Port != null && !String.IsNullOrEmpty(dvsBacking.Port.PortKey), "Invalid DistributedVirtualPortBackingInfo");

                          if (dvsBacking != null && dvsBacking.Port != null && !String.IsNullOrEmpty(dvsBacking.Port.PortKey)) {
                              // Looks up ports on the chosen switch by the single typed port key.
                              VI.Dvs.PortCriteria portCriteria = VI.Dvs.PortCriteria.NewInstance();
                              portCriteria.PortKey = new QuabeVia.StringArray();
                              portCriteria.PortKey.Append(dvsBacking.Port.PortKey);
                              try {
                                  // The wait cursor is reset in the finally block, whether the
                                  // lookup succeeds, fails the check, or throws.
                                  this.Cursor = Cursors.WaitCursor;
                                  VI.Dvs.DistributedVirtualPortArray portArr = dvsInfo.DistributedVirtualSwitch.FetchPorts(portCriteria);

                                  // NicKey is compared as a string; with no original adapter the
                                  // empty string is used, so only an unconnected port can pass for
                                  // a new adapter.
                                  string orignicKey = mOrigNic != null ? mOrigNic.Key.ToString() : String.Empty;
                                  // Accepts the port only if exactly one port matches and it is
                                  // either free or already held by this VM through the same
                                  // adapter key. The port's portgroup key is then copied into the
                                  // backing, so a port id alone resolves to its portgroup.
                                  if (portArr != null && portArr.Count == 1 &&
                                      (portArr[0].Connectee == null ||
                                      (portArr[0].Connectee.ConnectedEntity == mCE.VM && portArr[0].Connectee.NicKey == orignicKey))) {
                                      dvsBacking.Port.PortgroupKey = portArr[0].PortgroupKey;
                                  } else {
                                      Dialogs.ShowError(String.Format(Resource.GetString("CfgEdit.HPNic.InvalidPortId"),
                                                                      dvsBacking.Port.PortKey, selectedDVSName),
                                                        Resource.GetString("CfgEdit.HPNic.InvalidNetworkConnection"));
                                      mTxtBoxPortId.Focus();
                                      return false;
                                  }
                              } catch (Exception e) {
                                  // Any failure of the server call is logged and shown as one
                                  // general error, and the page is rejected.
                                  Utils.Log.Trace(e);
                                  Dialogs.ShowError(Resource.GetString("CfgEdit.HPNic.GeneralDVSError"));
                                  return false;
                              } finally {
                                  this.Cursor = Cursors.Default;
                              }

                          }
                      }
                  }
              }
          }
          return true;
       }

      /// <summary>
      /// DVS backings are summarised here and every other backing goes to the base class.
      /// </summary>
      public override string SummarizeDevice() {
         // Build a string for the network.
         if (mDevice.Backing is VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo) {
            VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo port = mDevice.Backing as VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo;
            string portInfo = Resource.GetString("vpxClient.NA");
            if (port.Port.PortKey != null) {
               portInfo = port.Port.PortKey;
            }
            // The portgroup form is used only in the standard view. If the portgroup key matches
            // no known portgroup, the result is the invalid-backing text; the switch lookup is not
            // tried.
            if (port.Port.PortgroupKey != null && mShowStandardSettings) {
               foreach (VI.Dvs.DistributedVirtualPortgroupInfo pgInfo in mCE.Target.DistributedVirtualPortgroup) {
                  if (pgInfo.PortgroupKey == port.Port.PortgroupKey) {
                     return Helper.UnescapeSpecialCharacters(string.Format(Resource.GetString("CfgEdit.HPNic.DvPgBacking"),
                                                                            pgInfo.PortgroupName, pgInfo.SwitchName, portInfo));
                  }
               }
            } else {
               // Advanced view, or no portgroup key: the switch is found by UUID and shown with
               // the port key, or with the NA text when there is no port key.
               foreach (VI.Dvs.DistributedVirtualSwitchInfo dvsInfo in mCE.Target.DistributedVirtualSwitch) {
                 if (dvsInfo.SwitchUuid == port.Port.SwitchUuid) {
                     return string.Format(Resource.GetString("CfgEdit.HPNic.DvPortBacking"), Helper.UnescapeSpecialCharacters(dvsInfo.SwitchName), portInfo);
                 }
               }
            }
            return Resource.GetString("CfgEdit.HPNic.InvalidBacking");
         }  else {
            return base.SummarizeDevice();
         }
      }

      #region Private

      /// <summary>
      /// Handles a name change in one of the three name combos. The modern combo is chosen first
      /// when its group is visible; otherwise the named or legacy radio picks the combo.
      /// </summary>
      protected void UpdateName() {
         // Update the name.
         ComboBox selectedBox = null;
         if (mGrpModern.Visible) {
            selectedBox = mCmbModern;
         } else if (mRadNamed.Checked) {
            selectedBox = mCmbNamed;
         } else {
            VpxDebug.Assert(mRadLegacy.Checked);
            selectedBox = mCmbLegacy;
         }
         
         // A DVS backing has no device name to edit, so the whole backing is rebuilt from the
         // current selection instead.
         if (mNic.Backing is VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo) {
            UpdateBackingType();
            return;
         }

         VI.Vm.Device.VirtualDevice.DeviceBackingInfo backing = mNic.Backing as VI.Vm.Device.VirtualDevice.DeviceBackingInfo;
         // Only a real change rewrites the name, warns and marks dirty, so reselecting the same
         // network changes nothing.
         if (backing.DeviceName != selectedBox.Text) {
            backing.DeviceName = selectedBox.Text;

            // Check for vApp switch.
            CheckWarnOnNetworkChange();

            mCE.MarkDirty(mToken);
         }
      }
      /// <summary>
      /// Warns at most once per page about networks used by vApp properties, because
      /// mVAppWarningShown is never cleared.
      /// </summary>
      protected void CheckWarnOnNetworkChange() {
         if (mCE.HasNetworkProperties() && !mVAppWarningShown) {
            mVAppWarningShown = true;
            string warnMsg = Resource.GetString("CfgEdit.HPNic.RemapNetworkMessage");
            string warnTitle = Resource.GetString("CfgEdit.HPNic.RemapNetworkTitle");
            Dialogs.ShowWarning(warnMsg, warnTitle, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
         }
      }

      protected bool HasNetworkProperties() {
         return true;
      }

      /// <summary>
      /// Rebuilds mNic's backing for the visible view. The modern and DVS views always rebuild. The
      /// named and legacy radios rebuild only when the backing type differs; a plain name change
      /// within a type goes through UpdateName.
      /// </summary>
      protected void UpdateBackingType() {
         VpxDebug.Assert(mGrpLegacy.Visible || mGrpModern.Visible || mGrpDVS.Visible);
         if (mGrpModern.Visible) {
            VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo backInfo = new VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo();
            backInfo.DeviceName = mCmbModern.Text;
            mNic.Backing = backInfo;

            // Check for vApp network changes.
            CheckWarnOnNetworkChange();

            mCE.MarkDirty(mToken);
         } else if (mGrpDVS.Visible) {
            UpdateGrpDvsBackingInfo();

            // Check for vApp network changes.
            CheckWarnOnNetworkChange();

            mCE.MarkDirty(mToken);
         } else if (mRadNamed.Checked && !(mNic.Backing is VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo)) {
            // Requires a network to be listed and selected, since the new backing takes its name
            // from the combo text.
            VpxDebug.Assert(mCmbNamed.Items.Count > 0);
            VpxDebug.Assert(mCmbNamed.SelectedItem != null);
            VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo networkBacking =
               new VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo();
            networkBacking.DeviceName = mCmbNamed.Text;
            mNic.Backing = networkBacking;

            // Check for vApp network changes.
            CheckWarnOnNetworkChange();

            mCE.MarkDirty(mToken);
         } else if (mRadLegacy.Checked && !(mNic.Backing is VI.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo)) {
            VpxDebug.Assert(mCmbLegacy.Items.Count > 0);
            VpxDebug.Assert(mCmbLegacy.SelectedItem != null);
            VI.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo legacyBacking =
               new VI.Vm.Device.VirtualEthernetCard.LegacyNetworkBackingInfo();
            legacyBacking.DeviceName = mCmbLegacy.Text;
            mNic.Backing = legacyBacking;

            // Check for vApp network changes.
            CheckWarnOnNetworkChange();

            mCE.MarkDirty(mToken);
         }
      }

      /// <summary>
      /// Turns the DVS view's selection into a backing on mNic. If nothing is selected in the
      /// active view, mNic's backing is left unchanged.
      /// </summary>
      private void UpdateGrpDvsBackingInfo() {
         VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo dvsBackingInfo = VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo.NewInstance();

         if (mShowStandardSettings && mComboNamed.SelectedItem != null) {
            ComboItem selectedItem = mComboNamed.SelectedItem as ComboItem;
            // A portgroup item becomes a DVS backing with portgroup key and switch UUID. A plain
            // network item, whose value is its name, becomes a named-network backing.
            if (selectedItem.Value is VI.Dvs.DistributedVirtualPortgroupInfo) {
               VI.Dvs.DistributedVirtualPortgroupInfo pgInfo = selectedItem.Value as VI.Dvs.DistributedVirtualPortgroupInfo;
               dvsBackingInfo.Port.PortgroupKey = pgInfo.PortgroupKey;
               dvsBackingInfo.Port.SwitchUuid = pgInfo.SwitchUuid;

               
               // If the original adapter was already on the same portgroup and switch, a clone of
               // its backing is used instead. This keeps its port key, so reselecting the
               // portgroup does not drop the existing port.
               if (mOriginalNicConfig != null && mOriginalNicConfig.Backing is VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo) {
                   VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo origbfrInfo = (VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo)mOriginalNicConfig.Backing;

                   // if vm has been already connected to the port with same combination of dvPortgroupId and dvSwitchId, then update the connection
                   // with port Id.
                   if (origbfrInfo.Port != null && !string.IsNullOrEmpty(origbfrInfo.Port.PortgroupKey)
                       && origbfrInfo.Port.PortgroupKey == pgInfo.PortgroupKey
                       && origbfrInfo.Port.SwitchUuid == pgInfo.SwitchUuid) {

                       dvsBackingInfo = origbfrInfo.ValueClone() as VI.Vm.Device.VirtualEthernetCard.DistributedVirtualPortBackingInfo;
                   }
               }
               mNic.Backing = dvsBackingInfo;
            } else {
               VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo namedBacking =
                  new VI.Vm.Device.VirtualEthernetCard.NetworkBackingInfo();
               namedBacking.DeviceName = selectedItem.Value as string;
               mNic.Backing = namedBacking;
            }
         } else if (!mShowStandardSettings && mComboDVS.SelectedItem != null) {
            string selectedDVSName = mComboDVS.SelectedItem.ToString();
            // If the name is missing from the map, a backing with neither switch nor port is still
            // assigned.
            VpxDebug.Assert(mNameToDVSInfoMap.ContainsKey(selectedDVSName));
            if (mNameToDVSInfoMap.ContainsKey(selectedDVSName)) {
               dvsBackingInfo.Port.SwitchUuid = mNameToDVSInfoMap[selectedDVSName].SwitchUuid;
               // The trimmed text is stored as the port key; UpdateDvsBacking later checks it
               // against the server.
               dvsBackingInfo.Port.PortKey = mTxtBoxPortId.Text.Trim();
            }
            mNic.Backing = dvsBackingInfo;
         }
      }

      ///<summary>
      ///Clean up any resources being used.
      ///</summary>
      protected override void Dispose(bool disposing) {
         // Releases the designer's component container, then lets the base class dispose the
         // controls.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Designer layout. Note the event wiring it sets up: the legacy, named and modern combos
      /// call OnNameSelection, while the radios, mComboDVS and mComboNamed call OnTypeSelection.
      /// mCmbNamed and mRadNamed live inside mGrpLegacy, and all groups sit in one flow panel, so
      /// hiding a group closes the gap it leaves.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPNic));
         this.mGrpLegacy = new System.Windows.Forms.GroupBox();
         this.staticLegacyWarning = new System.Windows.Forms.Label();
         this.mCmbLegacy = new System.Windows.Forms.ComboBox();
         this.mRadLegacy = new System.Windows.Forms.RadioButton();
         this.mCmbNamed = new System.Windows.Forms.ComboBox();
         this.mRadNamed = new System.Windows.Forms.RadioButton();
         this.mGrpModern = new System.Windows.Forms.GroupBox();
         this.staticLabel = new System.Windows.Forms.Label();
         this.mCmbModern = new System.Windows.Forms.ComboBox();
         this.mGrpAdapter = new System.Windows.Forms.GroupBox();
         this.mLblAdapter = new System.Windows.Forms.Label();
         this.staticAdapter = new System.Windows.Forms.Label();
         this.mRadAutomatic = new System.Windows.Forms.RadioButton();
         this.mRadManual = new System.Windows.Forms.RadioButton();
         this.mGrpMAC = new System.Windows.Forms.GroupBox();
         this.mTxtMAC = new System.Windows.Forms.TextBox();
         this.mGrpDVS = new System.Windows.Forms.GroupBox();
         this.mNetworksLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mPnlAdvanced = new System.Windows.Forms.Panel();
         this.mLnkAdvanced = new EvteTo.CustomControls.LinkLabelEx();
         this.mPnlSetPort = new System.Windows.Forms.Panel();
         this.mTxtBoxPortId = new System.Windows.Forms.TextBox();
         this.mLblPortID = new System.Windows.Forms.Label();
         this.mLblVDS = new System.Windows.Forms.Label();
         this.mComboDVS = new System.Windows.Forms.ComboBox();
         this.mPnlSelectNetwork = new System.Windows.Forms.Panel();
         this.label4 = new System.Windows.Forms.Label();
         this.mPortLbl = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.mComboNamed = new System.Windows.Forms.ComboBox();
         this.mGrpUPT = new System.Windows.Forms.GroupBox();
         this.mUPTStatus = new System.Windows.Forms.Label();
         this.staticUPT = new System.Windows.Forms.Label();
         this.mGrpNoNetwork = new System.Windows.Forms.GroupBox();
         this.lblWarning2 = new System.Windows.Forms.Label();
         this.lblWarning1 = new System.Windows.Forms.Label();
         this.picWarning = new System.Windows.Forms.PictureBox();
         this.mGrpNPT = new System.Windows.Forms.GroupBox();
         this.mNPTReserveAllInfoLabel = new System.Windows.Forms.Label();
         this.staticNPTTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mNPTStatus = new System.Windows.Forms.Label();
         this.staticNPT = new System.Windows.Forms.Label();
         this.mNPTInfoPictureBox = new System.Windows.Forms.PictureBox();
         this.mLayoutPanelNICDevice = new System.Windows.Forms.FlowLayoutPanel();
         this.mGrpConnectable.SuspendLayout();
         this.mGrpLegacy.SuspendLayout();
         this.mGrpModern.SuspendLayout();
         this.mGrpAdapter.SuspendLayout();
         this.mGrpMAC.SuspendLayout();
         this.mGrpDVS.SuspendLayout();
         this.mNetworksLayoutPanel.SuspendLayout();
         this.mPnlAdvanced.SuspendLayout();
         this.mPnlSetPort.SuspendLayout();
         this.mPnlSelectNetwork.SuspendLayout();
         this.mGrpUPT.SuspendLayout();
         this.mGrpNoNetwork.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.picWarning)).BeginInit();
         this.mGrpNPT.SuspendLayout();
         this.staticNPTTableLayoutPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNPTInfoPictureBox)).BeginInit();
         this.mLayoutPanelNICDevice.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGrpConnectable
         //
         resources.ApplyResources(this.mGrpConnectable, "mGrpConnectable");
         //
         // mChkStartConnected
         //
         resources.ApplyResources(this.mChkStartConnected, "mChkStartConnected");
         // 
         // mGrpLegacy
         // 
         this.mGrpLegacy.BackColor = System.Drawing.Color.Transparent;
         this.mGrpLegacy.Controls.Add(this.staticLegacyWarning);
         this.mGrpLegacy.Controls.Add(this.mCmbLegacy);
         this.mGrpLegacy.Controls.Add(this.mRadLegacy);
         this.mGrpLegacy.Controls.Add(this.mCmbNamed);
         this.mGrpLegacy.Controls.Add(this.mRadNamed);
         resources.ApplyResources(this.mGrpLegacy, "mGrpLegacy");
         this.mGrpLegacy.Name = "mGrpLegacy";
         this.mGrpLegacy.TabStop = false;
         // 
         // staticLegacyWarning
         // 
         resources.ApplyResources(this.staticLegacyWarning, "staticLegacyWarning");
         this.staticLegacyWarning.Name = "staticLegacyWarning";
         // 
         // mCmbLegacy
         // 
         this.mCmbLegacy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mCmbLegacy, "mCmbLegacy");
         this.mCmbLegacy.Name = "mCmbLegacy";
         this.mCmbLegacy.SelectedIndexChanged += new System.EventHandler(this.OnNameSelection);
         // 
         // mRadLegacy
         // 
         resources.ApplyResources(this.mRadLegacy, "mRadLegacy");
         this.mRadLegacy.Name = "mRadLegacy";
         this.mRadLegacy.CheckedChanged += new System.EventHandler(this.OnTypeSelection);
         // 
         // mCmbNamed
         // 
         this.mCmbNamed.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.mCmbNamed.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.mCmbNamed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mCmbNamed, "mCmbNamed");
         this.mCmbNamed.Name = "mCmbNamed";
         this.mCmbNamed.SelectedIndexChanged += new System.EventHandler(this.OnNameSelection);
         // 
         // mRadNamed
         // 
         resources.ApplyResources(this.mRadNamed, "mRadNamed");
         this.mRadNamed.Name = "mRadNamed";
         this.mRadNamed.CheckedChanged += new System.EventHandler(this.OnTypeSelection);
         // 
         // mGrpModern
         // 
         this.mGrpModern.Controls.Add(this.staticLabel);
         this.mGrpModern.Controls.Add(this.mCmbModern);
         resources.ApplyResources(this.mGrpModern, "mGrpModern");
         this.mGrpModern.Name = "mGrpModern";
         this.mGrpModern.TabStop = false;
         // 
         // staticLabel
         // 
         resources.ApplyResources(this.staticLabel, "staticLabel");
         this.staticLabel.Name = "staticLabel";
         // 
         // mCmbModern
         // 
         this.mCmbModern.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.mCmbModern.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.mCmbModern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mCmbModern, "mCmbModern");
         this.mCmbModern.Name = "mCmbModern";
         this.mCmbModern.SelectedIndexChanged += new System.EventHandler(this.OnNameSelection);
         // 
         // mGrpAdapter
         // 
         this.mGrpAdapter.Controls.Add(this.mLblAdapter);
         this.mGrpAdapter.Controls.Add(this.staticAdapter);
         resources.ApplyResources(this.mGrpAdapter, "mGrpAdapter");
         this.mGrpAdapter.Name = "mGrpAdapter";
         this.mGrpAdapter.TabStop = false;
         // 
         // mLblAdapter
         // 
         resources.ApplyResources(this.mLblAdapter, "mLblAdapter");
         this.mLblAdapter.Name = "mLblAdapter";
         // 
         // staticAdapter
         // 
         resources.ApplyResources(this.staticAdapter, "staticAdapter");
         this.staticAdapter.Name = "staticAdapter";
         // 
         // mRadAutomatic
         // 
         resources.ApplyResources(this.mRadAutomatic, "mRadAutomatic");
         this.mRadAutomatic.Name = "mRadAutomatic";
         this.mRadAutomatic.CheckedChanged += new System.EventHandler(this.OnAutomaticChanged);
         // 
         // mRadManual
         // 
         resources.ApplyResources(this.mRadManual, "mRadManual");
         this.mRadManual.Name = "mRadManual";
         this.mRadManual.CheckedChanged += new System.EventHandler(this.OnManualChanged);
         // 
         // mGrpMAC
         // 
         this.mGrpMAC.Controls.Add(this.mTxtMAC);
         this.mGrpMAC.Controls.Add(this.mRadAutomatic);
         this.mGrpMAC.Controls.Add(this.mRadManual);
         resources.ApplyResources(this.mGrpMAC, "mGrpMAC");
         this.mGrpMAC.Name = "mGrpMAC";
         this.mGrpMAC.TabStop = false;
         // 
         // mTxtMAC
         // 
         resources.ApplyResources(this.mTxtMAC, "mTxtMAC");
         this.mTxtMAC.Name = "mTxtMAC";
         this.mTxtMAC.ReadOnly = true;
         this.mTxtMAC.TextChanged += new System.EventHandler(this.OnMACTextChanged);
         // 
         // mGrpDVS
         // 
         resources.ApplyResources(this.mGrpDVS, "mGrpDVS");
         this.mGrpDVS.BackColor = System.Drawing.Color.Transparent;
         this.mGrpDVS.Controls.Add(this.mNetworksLayoutPanel);
         this.mGrpDVS.Name = "mGrpDVS";
         this.mGrpDVS.TabStop = false;
         // 
         // mNetworksLayoutPanel
         // 
         resources.ApplyResources(this.mNetworksLayoutPanel, "mNetworksLayoutPanel");
         this.mNetworksLayoutPanel.Controls.Add(this.mPnlAdvanced, 0, 2);
         this.mNetworksLayoutPanel.Controls.Add(this.mPnlSetPort, 0, 1);
         this.mNetworksLayoutPanel.Controls.Add(this.mPnlSelectNetwork, 0, 0);
         this.mNetworksLayoutPanel.Name = "mNetworksLayoutPanel";
         // 
         // mPnlAdvanced
         // 
         this.mPnlAdvanced.Controls.Add(this.mLnkAdvanced);
         resources.ApplyResources(this.mPnlAdvanced, "mPnlAdvanced");
         this.mPnlAdvanced.Name = "mPnlAdvanced";
         // 
         // mLnkAdvanced
         // 
         resources.ApplyResources(this.mLnkAdvanced, "mLnkAdvanced");
         this.mLnkAdvanced.Name = "mLnkAdvanced";
         this.mLnkAdvanced.TabStop = true;
         this.mLnkAdvanced.Click += new System.EventHandler(this.mLnkAdvanced_Click);
         // 
         // mPnlSetPort
         // 
         this.mPnlSetPort.Controls.Add(this.mTxtBoxPortId);
         this.mPnlSetPort.Controls.Add(this.mLblPortID);
         this.mPnlSetPort.Controls.Add(this.mLblVDS);
         this.mPnlSetPort.Controls.Add(this.mComboDVS);
         resources.ApplyResources(this.mPnlSetPort, "mPnlSetPort");
         this.mPnlSetPort.Name = "mPnlSetPort";
         // 
         // mTxtBoxPortId
         // 
         resources.ApplyResources(this.mTxtBoxPortId, "mTxtBoxPortId");
         this.mTxtBoxPortId.Name = "mTxtBoxPortId";
         this.mTxtBoxPortId.TextChanged += new System.EventHandler(this.mTxtBoxPortId_TextChanged);
         // 
         // mLblPortID
         // 
         resources.ApplyResources(this.mLblPortID, "mLblPortID");
         this.mLblPortID.Name = "mLblPortID";
         // 
         // mLblVDS
         // 
         resources.ApplyResources(this.mLblVDS, "mLblVDS");
         this.mLblVDS.Name = "mLblVDS";
         // 
         // mComboDVS
         // 
         this.mComboDVS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboDVS, "mComboDVS");
         this.mComboDVS.Name = "mComboDVS";
         this.mComboDVS.SelectedIndexChanged += new System.EventHandler(this.OnTypeSelection);
         // 
         // mPnlSelectNetwork
         // 
         this.mPnlSelectNetwork.Controls.Add(this.label4);
         this.mPnlSelectNetwork.Controls.Add(this.mPortLbl);
         this.mPnlSelectNetwork.Controls.Add(this.label3);
         this.mPnlSelectNetwork.Controls.Add(this.mComboNamed);
         resources.ApplyResources(this.mPnlSelectNetwork, "mPnlSelectNetwork");
         this.mPnlSelectNetwork.Name = "mPnlSelectNetwork";
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // mPortLbl
         // 
         resources.ApplyResources(this.mPortLbl, "mPortLbl");
         this.mPortLbl.Name = "mPortLbl";
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // mComboNamed
         // 
         this.mComboNamed.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
         this.mComboNamed.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
         this.mComboNamed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboNamed, "mComboNamed");
         this.mComboNamed.Name = "mComboNamed";
         this.mComboNamed.SelectedIndexChanged += new System.EventHandler(this.OnTypeSelection);
         // 
         // mGrpUPT
         // 
         this.mGrpUPT.Controls.Add(this.mUPTStatus);
         this.mGrpUPT.Controls.Add(this.staticUPT);
         resources.ApplyResources(this.mGrpUPT, "mGrpUPT");
         this.mGrpUPT.Name = "mGrpUPT";
         this.mGrpUPT.TabStop = false;
         // 
         // mUPTStatus
         // 
         resources.ApplyResources(this.mUPTStatus, "mUPTStatus");
         this.mUPTStatus.Name = "mUPTStatus";
         // 
         // staticUPT
         // 
         resources.ApplyResources(this.staticUPT, "staticUPT");
         this.staticUPT.Name = "staticUPT";
         // 
         // mGrpNoNetwork
         // 
         this.mGrpNoNetwork.Controls.Add(this.lblWarning2);
         this.mGrpNoNetwork.Controls.Add(this.lblWarning1);
         this.mGrpNoNetwork.Controls.Add(this.picWarning);
         resources.ApplyResources(this.mGrpNoNetwork, "mGrpNoNetwork");
         this.mGrpNoNetwork.Name = "mGrpNoNetwork";
         this.mGrpNoNetwork.TabStop = false;
         // 
         // lblWarning2
         // 
         resources.ApplyResources(this.lblWarning2, "lblWarning2");
         this.lblWarning2.Name = "lblWarning2";
         // 
         // lblWarning1
         // 
         resources.ApplyResources(this.lblWarning1, "lblWarning1");
         this.lblWarning1.Name = "lblWarning1";
         // 
         // picWarning
         // 
         resources.ApplyResources(this.picWarning, "picWarning");
         this.picWarning.Name = "picWarning";
         this.picWarning.TabStop = false;
         // 
         // mGrpNPT
         // 
         this.mGrpNPT.Controls.Add(this.mNPTReserveAllInfoLabel);
         this.mGrpNPT.Controls.Add(this.staticNPTTableLayoutPanel);
         resources.ApplyResources(this.mGrpNPT, "mGrpNPT");
         this.mGrpNPT.Name = "mGrpNPT";
         this.mGrpNPT.TabStop = false;
         // 
         // mNPTReserveAllInfoLabel
         // 
         this.mNPTReserveAllInfoLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mNPTReserveAllInfoLabel, "mNPTReserveAllInfoLabel");
         this.mNPTReserveAllInfoLabel.MaximumSize = new System.Drawing.Size(294, 40);
         this.mNPTReserveAllInfoLabel.Name = "mNPTReserveAllInfoLabel";
         // 
         // staticNPTTableLayoutPanel
         // 
         resources.ApplyResources(this.staticNPTTableLayoutPanel, "staticNPTTableLayoutPanel");
         this.staticNPTTableLayoutPanel.Controls.Add(this.mNPTStatus, 1, 0);
         this.staticNPTTableLayoutPanel.Controls.Add(this.staticNPT, 0, 0);
         this.staticNPTTableLayoutPanel.Controls.Add(this.mNPTInfoPictureBox, 2, 0);
         this.staticNPTTableLayoutPanel.Name = "staticNPTTableLayoutPanel";
         // 
         // mNPTStatus
         // 
         resources.ApplyResources(this.mNPTStatus, "mNPTStatus");
         this.mNPTStatus.Name = "mNPTStatus";
         // 
         // staticNPT
         // 
         resources.ApplyResources(this.staticNPT, "staticNPT");
         this.staticNPT.Name = "staticNPT";
         // 
         // mNPTInfoPictureBox
         // 
         this.mNPTInfoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
         resources.ApplyResources(this.mNPTInfoPictureBox, "mNPTInfoPictureBox");
         this.mNPTInfoPictureBox.Name = "mNPTInfoPictureBox";
         this.mNPTInfoPictureBox.TabStop = false;
         this.mNPTInfoPictureBox.Click += new System.EventHandler(this.mNPTInfoPictureBox_Click);
         // 
         // mLayoutPanelNICDevice
         // 
         resources.ApplyResources(this.mLayoutPanelNICDevice, "mLayoutPanelNICDevice");
         this.mLayoutPanelNICDevice.Controls.Add(this.mGrpAdapter);
         this.mLayoutPanelNICDevice.Controls.Add(this.mGrpMAC);
         this.mLayoutPanelNICDevice.Controls.Add(this.mGrpNPT);
         this.mLayoutPanelNICDevice.Controls.Add(this.mGrpUPT);
         this.mLayoutPanelNICDevice.Controls.Add(this.mGrpModern);
         this.mLayoutPanelNICDevice.Controls.Add(this.mGrpLegacy);
         this.mLayoutPanelNICDevice.Controls.Add(this.mGrpDVS);
         this.mLayoutPanelNICDevice.Controls.Add(this.mGrpNoNetwork);
         this.mLayoutPanelNICDevice.Name = "mLayoutPanelNICDevice";
         // 
         // HPNic
         // 
         this.Controls.Add(this.mLayoutPanelNICDevice);
         this.Name = "HPNic";
         resources.ApplyResources(this, "$this");
         this.Controls.SetChildIndex(this.mLayoutPanelNICDevice, 0);
         this.Controls.SetChildIndex(this.mGrpConnectable, 0);
         this.mGrpConnectable.ResumeLayout(false);
         this.mGrpLegacy.ResumeLayout(false);
         this.mGrpLegacy.PerformLayout();
         this.mGrpModern.ResumeLayout(false);
         this.mGrpModern.PerformLayout();
         this.mGrpAdapter.ResumeLayout(false);
         this.mGrpAdapter.PerformLayout();
         this.mGrpMAC.ResumeLayout(false);
         this.mGrpMAC.PerformLayout();
         this.mGrpDVS.ResumeLayout(false);
         this.mGrpDVS.PerformLayout();
         this.mNetworksLayoutPanel.ResumeLayout(false);
         this.mPnlAdvanced.ResumeLayout(false);
         this.mPnlAdvanced.PerformLayout();
         this.mPnlSetPort.ResumeLayout(false);
         this.mPnlSetPort.PerformLayout();
         this.mPnlSelectNetwork.ResumeLayout(false);
         this.mPnlSelectNetwork.PerformLayout();
         this.mGrpUPT.ResumeLayout(false);
         this.mGrpUPT.PerformLayout();
         this.mGrpNoNetwork.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.picWarning)).EndInit();
         this.mGrpNPT.ResumeLayout(false);
         this.mGrpNPT.PerformLayout();
         this.staticNPTTableLayoutPanel.ResumeLayout(false);
         this.staticNPTTableLayoutPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mNPTInfoPictureBox)).EndInit();
         this.mLayoutPanelNICDevice.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      /// <summary>
      /// Selections made while Activate fills the page are ignored; afterwards every change
      /// rebuilds the backing.
      /// </summary>
      private void OnTypeSelection(object sender, EventArgs e) {
         if (mIsActivated) {
            UpdateBackingType();
         }
      }

      /// <summary>
      /// Same guard as OnTypeSelection, for the name-only path.
      /// </summary>
      private void OnNameSelection(object sender, EventArgs e) {
         if (mIsActivated) {
            UpdateName();
         }
      }

      /// <summary>
      /// Both radios raise CheckedChanged when one is picked, so the Checked test keeps the
      /// unchecked one from acting.
      /// </summary>
      private void OnAutomaticChanged(object sender, EventArgs e) {
         if (mIsActivated && mRadAutomatic.Checked) {
            mTxtMAC.ReadOnly = true;
            mCE.MarkDirty(mToken);

            // Restores the original address text only when the original adapter was not manual;
            // otherwise the box keeps whatever was typed.
            if (mOrigNic != null &&
                String.Compare(mOrigNic.AddressType,
                               Enum.GetName(typeof(VI.Vm.Device.VirtualEthernetCardOption.MacTypes),
                                            VI.Vm.Device.VirtualEthernetCardOption.MacTypes.manual),
                               true) != 0) {
               mTxtMAC.Text = mOrigNic.MacAddress;
            }
         }
      }

      /// <summary>
      /// Choosing manual replaces any text with the prefix built in the constructor, so an earlier
      /// manual address is discarded.
      /// </summary>
      private void OnManualChanged(object sender, EventArgs e) {
         if (mIsActivated && mRadManual.Checked) {
            mTxtMAC.ReadOnly = false;
            mCE.MarkDirty(mToken);
            mTxtMAC.Text = mManualMACStart;
         }
      }

      /// <summary>
      /// Marks dirty only in manual mode, since automatic mode sets the text from code.
      /// </summary>
      private void OnMACTextChanged(object sender, EventArgs e) {
         if (mIsActivated && mRadManual.Checked) {
            mCE.MarkDirty(mToken);
         }
      }

      /// <summary>
      /// Port id edits only mark the device dirty; the backing takes the new id when
      /// UpdateDvsBacking runs.
      /// </summary>
      private void mTxtBoxPortId_TextChanged(object sender, EventArgs e) {
         if (mIsActivated) {
            mCE.MarkDirty(mToken);
         }
      }

      /// <summary>
      /// True when the user holds the network assign privilege on the entity. The network lists in
      /// Activate use it to filter networks and switches.
      /// </summary>
      private bool CheckNetworkPermission(VI.ManagedEntity entity) {
         return VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(entity, VmomiSupport.PrivilegeIds.Network.Assign);
      }

      /// <summary>
      /// Opens the passthrough detail popup for this adapter, with the option, host capability and
      /// switch resolved at click time rather than cached.
      /// </summary>
      private void mNPTInfoPictureBox_Click(object sender, EventArgs e) {
         // Params for the next form.
         VI.Vm.Device.VirtualEthernetCardOption virtualEthernetCardOption = VpxClient.NetworkPassthrough.Util.GetVirtualEthernetCardOption(mNic, mCE.Options.HardwareOptions.VirtualDeviceOption);
         VI.Host.Capability hostCapability = mCE.HostCapability;
         VI.DistributedVirtualSwitch distributedVirtualSwitch = VpxClient.NetworkPassthrough.Util.GetDVSAssociatedWithVMVnic(mNic, mCE.Target.DistributedVirtualSwitch);
         FormPopupNPTVMVnic npt = new FormPopupNPTVMVnic(mNPTInfoPictureBox,
                                                         mNic,
                                                         virtualEthernetCardOption,
                                                         mCE.VMDeviceRuntimeInfo,
                                                         hostCapability,
                                                         distributedVirtualSwitch);
         npt.Show(this);
      }

      /// <summary>
      /// Toggles between the portgroup view and the switch-and-port view. Outside single-host mode
      /// the backing is rebuilt at once to match the new view, and the device is marked dirty.
      /// </summary>
      private void mLnkAdvanced_Click(object sender, EventArgs e) {
         mShowStandardSettings = !mShowStandardSettings;
         ShowDVSConnectionView();
         if (!mCE.VIService.Inventory.IsSingleHost) {
            //change connectee of port only in Client Server Mode
            this.UpdateGrpDvsBackingInfo();
            mCE.MarkDirty(mToken);
         }
      }

      /// <summary>
      /// Shows one of the two panels according to mShowStandardSettings and labels the link with
      /// the other view. Layout is suspended so the swap is laid out once.
      /// </summary>
      private void ShowDVSConnectionView() {
         mNetworksLayoutPanel.SuspendLayout();

         mPnlSelectNetwork.Visible = mShowStandardSettings;
         mPnlSetPort.Visible = !mShowStandardSettings;

         if (mShowStandardSettings) {
            mLnkAdvanced.Text = Resource.GetString("CfgEdit.HPNic.LnkAdvanced.SwitchToAdvanced");
         } else {
            mLnkAdvanced.Text = Resource.GetString("CfgEdit.HPNic.LnkAdvanced.SwitchToStandard");
         }

         mNetworksLayoutPanel.ResumeLayout(true);
      }
      #endregion Event Handlers

      #region Members
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.ComboBox mCmbNamed;
      private System.Windows.Forms.RadioButton mRadNamed;
      private System.Windows.Forms.GroupBox mGrpLegacy;
      private System.Windows.Forms.RadioButton mRadLegacy;
      private System.Windows.Forms.ComboBox mCmbLegacy;
      private System.Windows.Forms.Label staticLegacyWarning;
      private System.Windows.Forms.GroupBox mGrpModern;
      private System.Windows.Forms.Label staticLabel;
      private System.Windows.Forms.ComboBox mCmbModern;
      private System.Windows.Forms.GroupBox mGrpAdapter;
      private System.Windows.Forms.Label staticAdapter;
      private System.Windows.Forms.Label mLblAdapter;
      private System.Windows.Forms.GroupBox mGrpMAC;
      private System.Windows.Forms.TextBox mTxtMAC;
      private System.Windows.Forms.RadioButton mRadAutomatic;
      private System.Windows.Forms.RadioButton mRadManual;
      private System.Windows.Forms.GroupBox mGrpUPT;
      private System.Windows.Forms.Label mUPTStatus;
      private System.Windows.Forms.Label staticUPT;
      private System.Windows.Forms.GroupBox mGrpDVS;
      private System.Windows.Forms.GroupBox mGrpNoNetwork;
      private System.Windows.Forms.Label lblWarning1;
      private System.Windows.Forms.PictureBox picWarning;
      private System.Windows.Forms.Label lblWarning2;
      private System.Windows.Forms.GroupBox mGrpNPT;
      private System.Windows.Forms.Label mNPTStatus;
      private System.Windows.Forms.Label staticNPT;
      private System.Windows.Forms.TableLayoutPanel staticNPTTableLayoutPanel;
      private System.Windows.Forms.TableLayoutPanel mNetworksLayoutPanel;
      private System.Windows.Forms.Panel mPnlAdvanced;
      private System.Windows.Forms.Panel mPnlSetPort;
      private System.Windows.Forms.TextBox mTxtBoxPortId;
      private System.Windows.Forms.Label mLblPortID;
      private System.Windows.Forms.Label mLblVDS;
      private System.Windows.Forms.ComboBox mComboDVS;
      private System.Windows.Forms.Panel mPnlSelectNetwork;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.Label mPortLbl;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.ComboBox mComboNamed;
      private EvteTo.CustomControls.LinkLabelEx mLnkAdvanced;
      private System.Windows.Forms.FlowLayoutPanel mLayoutPanelNICDevice;
      private System.Windows.Forms.Label mNPTReserveAllInfoLabel;
      private System.Windows.Forms.PictureBox mNPTInfoPictureBox;

      /// <summary>
      /// Working copy of the device; every edit on this page is written into it.
      /// </summary>
      private VI.Vm.Device.VirtualEthernetCard mNic;
      /// <summary>
      /// Saved device from the editor for this token; it may be null.
      /// </summary>
      private VI.Vm.Device.VirtualEthernetCard mOrigNic;
      /// <summary>
      /// Device with the same key in the VM's original config; null for a negative key or when none
      /// is found.
      /// </summary>
      private VI.Vm.Device.VirtualEthernetCard mOriginalNicConfig;
      /// <summary>
      /// MAC prefix put in the box when manual mode is chosen.
      /// </summary>
      private string mManualMACStart;

      // For caching options.
      private VI.Vm.Device.VirtualPCNet32Option mOptVlance;
      /// <summary>
      /// Filled by ScanOptions; null means the target offers no option of that kind.
      /// </summary>
      private VI.Vm.Device.VirtualVmxnetOption mOptVmxnet;
      private VI.Vm.Device.VirtualE1000Option mOptE1000;
      private VI.Vm.Device.VirtualVmxnet2Option mOptVmxnet2;
      private VI.Vm.Device.VirtualVmxnet3Option mOptVmxnet3;
      private VI.Vm.Device.VirtualE1000eOption mOptE1000e;
      private VI.Vm.Device.VirtualEthernetCardOption.LegacyNetworkBackingOption mOptLegacy;
      private VI.Vm.Device.VirtualEthernetCardOption.DistributedVirtualPortBackingOption mOptDVS;
      /// <summary>
      /// Unescaped switch display name to switch info, filled in Activate and read when the backing
      /// is built or validated.
      /// </summary>
      private System.Collections.Generic.Dictionary<string, VI.Dvs.DistributedVirtualSwitchInfo> mNameToDVSInfoMap;

      // Indicates whether there were no accessible networks.
      private bool mNoNetworks;

      // Indicates whether the vApp warning was displayed already.
      private bool mVAppWarningShown;

      // keep track of dvs usage
      private bool mShowStandardSettings = true;
      #endregion Members
   }
}
