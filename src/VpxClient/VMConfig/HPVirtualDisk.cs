/*
 * Shows and edits one virtual disk in the VM configuration editor. The page layout depends on the
 * disk's backing type, and the disk mode, bus node and capacity are written back into the device
 * held by the ConfigEditor. ScanOptions picks the SCSI and IDE disk options and the backing
 * options for this disk's controller, and CheckDeviceStatus then rejects any controller or backing
 * those options lack. Activate reads privileges and runs SetDiskExtend to fix the original size,
 * the maximum size and whether growing is allowed. It then lays out the RDM, ESX, GSX or unknown
 * view and loads mode and capacity while mIsActivated is false. Deactivate commits a changed
 * capacity after ConfirmDiskCapacity, and the RDM paths button runs a chain of asynchronous host
 * queries that ends in the multipathing dialog.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Security;
using VpxClient.Common;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Most state lives in fields filled by ScanOptions, SetDiskExtend and Activate, and Deactivate
   /// and the event handlers read those fields, so they depend on those methods having run first.
   /// </summary>
   public class HPVirtualDisk : HardwarePage
   {
      private System.Windows.Forms.TextBox txtDiskFile;
      private System.Windows.Forms.ComboBox cmbDeviceNode;
      private System.Windows.Forms.GroupBox grpDiskFile;
      private System.Windows.Forms.GroupBox grpDiskProv;
      private System.Windows.Forms.GroupBox grpDeviceNode;
      private System.Windows.Forms.GroupBox grpDiskInfo;
      private System.Windows.Forms.CheckBox chkFlat;
      private System.Windows.Forms.CheckBox chkChunky;
      private System.Windows.Forms.RadioButton radPhysical;
      private System.Windows.Forms.RadioButton radVirtual;
      private System.Windows.Forms.GroupBox grpRDM;
      private System.Windows.Forms.TextBox txtRDM;
      private System.Windows.Forms.TextBox txtLUN;
      private System.Windows.Forms.Label mLblProvSizeUnits;
      private System.Windows.Forms.GroupBox grpCompatMode;
      private System.Windows.Forms.Button btnRDMPaths;
      private System.Windows.Forms.Label lblDiskMax;
      private System.Windows.Forms.Label lblDiskMaxSize;
      private DiskModeControl modeCtl;
      private EvteTo.CustomControls.DiskCapControl mDiskCapControl;
      private System.Windows.Forms.Label mLblDiskTypeValue;
      private System.Windows.Forms.Label mLblDiskType;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// The device being edited, cast once in the constructor; every backing, capacity and mode
      /// change is written to this object.
      /// </summary>
      private Vmomi.Vm.Device.VirtualDisk mDisk;
      /// <summary>
      /// Disk options whose ControllerType is assignable to the SCSI or IDE controller type.
      /// ScanOptions never clears them, and when several options match, the last one in the list
      /// wins.
      /// </summary>
      private Vmomi.Vm.Device.VirtualDiskOption mOptSCSI;
      private Vmomi.Vm.Device.VirtualDiskOption mOptIDE;
      /// <summary>
      /// Backing options for the disk's own controller. Each stays null when that controller's
      /// option lists no such backing, which later makes CheckDeviceStatus reject disks using it.
      /// </summary>
      private Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption mOptFlat;
      private Vmomi.Vm.Device.VirtualDiskOption.SparseVer2BackingOption mOptSparse;
      private Vmomi.Vm.Device.VirtualDiskOption.RawDiskMappingVer1BackingOption mOptRDM;
      private Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption mOptGSX;
      private Vmomi.Vm.Device.VirtualDiskOption.PartitionedRawDiskVer2BackingOption mOptGSX2;
      /// <summary>
      /// Whether the bus node dropdown may offer slots on a new SCSI controller, taken from the
      /// limit checker in Activate.
      /// </summary>
      private bool mAllowNewSCSI;
      private bool mRawPriv;
      private bool mEditPriv;
      private bool mDiskExtendPriv;
      /// <summary>
      /// Backing option matching the current backing, chosen in Activate or RDMLayout and passed to
      /// ConfigHelpers.GetDiskModeSet; null for unknown backings.
      /// </summary>
      private Vmomi.Vm.Device.VirtualDeviceOption.BackingOption mAssociatedOption;
      private DiskModeSet mAssociatedDiskModeSet;
      /// <summary>
      /// Reflected DiskMode property of the backing's runtime type. It is set only when modeCtl is
      /// visible during Activate, and OnModeChanged writes through it.
      /// </summary>
      private System.Reflection.PropertyInfo mModeProperty;
      private bool mIsSCSI;
      private bool mIsIDE;
      /// <summary>
      /// Backing flags copied in Activate: mFlat selects the flat or sparse label, and the nullable
      /// Split, EagerlyScrub and ThinProvisioned values count as false when absent.
      /// </summary>
      private bool mFlat;
      private bool mSplit;
      private bool mEagerlyZeroed;
      private bool mThinProvisioned;
      /// <summary>
      /// Capacity of the device as first loaded, in KB, set by SetDiskExtend only after its earlier
      /// gates pass; Deactivate compares the new size against it.
      /// </summary>
      private long mOrigSize;
      /// <summary>
      /// Set only through AllowExtend; while false, Deactivate never touches CapacityInKB.
      /// </summary>
      private bool mAllowExtend;
      private string mDiskDescription = string.Empty;
      /// <summary>
      /// Upper bound for the capacity control in bytes. -1 means no bound was found, in which case
      /// CapacityUpdateHelper disables the control and shows N/A.
      /// </summary>
      private long mMaxDiskSize = -1L;

      /// <summary>
      /// True for any VirtualDisk whatever its backing; unsupported backings are filtered later by
      /// CheckDeviceStatus.
      /// </summary>
      public static bool HandlesDevice(Vmomi.Vm.Device.VirtualDevice dev)
      {
         return dev is Vmomi.Vm.Device.VirtualDisk;
      }

      /// <summary>
      /// Builds the controls only; mDisk and the base editor state stay unset, so only the
      /// two-argument constructor yields a usable page.
      /// </summary>
      public HPVirtualDisk()
      {
         InitializeComponent();
      }

      public HPVirtualDisk(ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device)
         : base(ce, device)
      {
         InitializeComponent();

         mHelpID = "IDH_CFG_VIRTUAL_DISK";
         // HandlesDevice accepts exactly the devices for which this cast succeeds; any other
         // device throws InvalidCastException here.
         mDisk = (Vmomi.Vm.Device.VirtualDisk) device;
      }

      /// <summary>
      /// CheckDeviceStatus relies on every field set here. An error dialog is shown for each
      /// missing option, but scanning still continues, so one missing controller option can be
      /// followed by a second error about the flat backing.
      /// </summary>
      public override void ScanOptions()
      {
         // Clear them out
         mOptFlat = null;
         mOptSparse = null;
         mOptRDM = null;
         mOptGSX = null;
         mOptGSX2 = null;

         // First, find controller option

         Vmomi.Vm.Device.VirtualDiskOption diskOption = null;
         // First pass: each disk option is assigned to a controller family by testing its
         // ControllerType.
         foreach (Vmomi.Vm.Device.VirtualDeviceOption o in mCE.Options.HardwareOptions.VirtualDeviceOption) {
            if (o is Vmomi.Vm.Device.VirtualDiskOption) {
               diskOption = o as Vmomi.Vm.Device.VirtualDiskOption;

               if (typeof(Vmomi.Vm.Device.VirtualSCSIController).IsAssignableFrom(diskOption.ControllerType)) {
                  mOptSCSI = diskOption;
               } else if (typeof(Vmomi.Vm.Device.VirtualIDEController).IsAssignableFrom(diskOption.ControllerType)) {
                  mOptIDE = diskOption;
               }
            }
         }

         // A device with no ControllerKey counts as neither SCSI nor IDE, which later makes
         // CheckDeviceStatus report InvalidSetting.
         mIsSCSI = mDevice.ControllerKey.HasValue && mCE.IsSCSIController(mDevice.ControllerKey.Value);
         mIsIDE = mDevice.ControllerKey.HasValue && mCE.IsIDEController(mDevice.ControllerKey.Value);

         if (mOptSCSI == null && mOptIDE == null) {
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.ScsiIdeNotFound"));
         } else if (mIsSCSI && mOptSCSI == null) {
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.ScsiNotSupported"));
        } else if (mIsIDE && mOptIDE == null) {
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.IdeNotSupported"));
        }

         // Now find associated backing options

         diskOption = null;

         // SCSI wins when both flags are set. If the device's own controller family has no option,
         // diskOption stays null and every backing option remains null.
         if (mIsSCSI && mOptSCSI != null) {
            diskOption = mOptSCSI;
         } else if (mIsIDE && mOptIDE != null) {
            diskOption = mOptIDE;
         }

         if (diskOption != null) {
            // Each backing subclass is tested separately; a later entry of the same type replaces
            // an earlier one.
            foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption o in diskOption.BackingOption_) {
               if (o is Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption) {
                  mOptFlat = o as Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption;
               } else if (o is Vmomi.Vm.Device.VirtualDiskOption.SparseVer2BackingOption) {
                  mOptSparse = o as Vmomi.Vm.Device.VirtualDiskOption.SparseVer2BackingOption;
               } else if (o is Vmomi.Vm.Device.VirtualDiskOption.RawDiskMappingVer1BackingOption) {
                  mOptRDM = o as Vmomi.Vm.Device.VirtualDiskOption.RawDiskMappingVer1BackingOption;
               } else if (o is Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption) {
                  mOptGSX = o as Vmomi.Vm.Device.VirtualDiskOption.RawDiskVer2BackingOption;
               } else if (o is Vmomi.Vm.Device.VirtualDiskOption.PartitionedRawDiskVer2BackingOption) {
                  mOptGSX2 = o as Vmomi.Vm.Device.VirtualDiskOption.PartitionedRawDiskVer2BackingOption;
               }
            }
         }

         if (mOptFlat == null) {
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.FlatBackingNotFound"));
        }
        base.ScanOptions();
      }

      /// <summary>
      /// Refines the base status only when the base result is OK. The first failing check returns
      /// at once, so this method adds at most one error dialog per call.
      /// </summary>
      public override void CheckDeviceStatus()
      {
        base.CheckDeviceStatus();

         if (mStatus != DeviceStatus.OK) return;

         // Controller first: SCSI and IDE need their option from ScanOptions. A device on any
         // other controller, or on none, gets InvalidSetting rather than UnsupportedController.
         if (mIsSCSI) {
            if (mOptSCSI == null) {
               mStatus = DeviceStatus.UnsupportedController;
               return;
            }
         } else if (mIsIDE) {
            if (mOptIDE == null) {
               mStatus = DeviceStatus.UnsupportedController;
               return;
            }
         } else {
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.UnsupportedController"));
            mStatus = DeviceStatus.InvalidSetting;
            return;
         }

         bool NeedsLicense = false;

         // Then backing: each known backing type needs its matching backing option, and an
         // unlisted backing type reports its runtime type name in the message.
         if (mDevice.Backing is Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo) {
            if (mOptRDM == null) {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.RawDiskMappingVer1NotSupported"));
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo) {
            if (mOptFlat == null) {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.FlatVer2NotSupported"));
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo) {
            if (mOptSparse == null) {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.SparseVer2NotSupported"));
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualDisk.RawDiskVer2BackingInfo) {
            NeedsLicense = true;
            if (mOptGSX == null) {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.RawDiskVer2NotSupported"));
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualDisk.PartitionedRawDiskVer2BackingInfo) {
            NeedsLicense = true;
            if (mOptGSX2 == null) {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.PartitionedRawDiskVer2NotSupported"));
               mStatus = DeviceStatus.UnsupportedBacking;
               return;
            }
         } else {
            string msg = string.Format(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualCPU.UnsupportedBacking"),
               mDevice.Backing.GetType().Name);
            VpxClientCommon.Util.Dialogs.ShowError(msg);
            mStatus = DeviceStatus.UnsupportedBacking;
            return;
         }

         // Raw disk Ver2 and partitioned raw disk Ver2 backings reach this point only when their
         // option exists, and they still end as UnsupportedBacking, with a debug assertion naming
         // the type.
         if (NeedsLicense) {
            VpxDebug.Assert(false, "Encountered a hosted virtual disk backing the client hasn't implemented support for: '" + mDevice.Backing.GetType().Name + "'.");
            mStatus = DeviceStatus.UnsupportedBacking;
         }
      }

      public override void CheckPrivileges()
      {
         //No privileges to check
      }

      public override HardwareRemoveType RemoveType {
         get {
            return HardwareRemoveType.RemoveDelete;
         }
      }

      public override string NewDeviceName()
      {
         return VpxClient.Common.Localization.Resource.GetString("CfgEdit.HPVirtualDisk.NewLabel");
      }

      /// <summary>
      /// Three summaries: RDM; flat or sparse as a virtual disk; everything else as a legacy disk.
      /// </summary>
      public override string SummarizeDevice()
      {
         if (mDevice.Backing is Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo) {
            return VpxClient.Common.Localization.Resource.GetString("CfgEdit.DeviceSummary.RDM");
         } else if (mDevice.Backing is Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo ||
            mDevice.Backing is Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo) {
            return VpxClient.Common.Localization.Resource.GetString("CfgEdit.DeviceSummary.VirtualDisk");
         } else {
            return VpxClient.Common.Localization.Resource.GetString("CfgEdit.DeviceSummary.LegacyDisk");
         }
      }

      // Activate
      // When the page is activated, fill in all the values
      //
      public override void Activate(object token)
      {
         base.Activate(token);

         //
         // We don't disable controls for RDM because we also use these controls
         // for hosted usage
         //

         grpDiskFile.Enabled = true;
         grpRDM.Enabled = true;

         // Cleared while controls are filled so OnModeChanged ignores the programmatic
         // modeCtl.Value assignment below; set true again at the very end.
         mIsActivated = false;
         mAllowNewSCSI = mCE.LimitChecker.IsDeviceAllowed(typeof(Vmomi.Vm.Device.VirtualSCSIControllerOption));

         // Privileges are cached before SetDiskExtend and the layout methods, which read them.
         mRawPriv = mCE.Privileges.RawDevice;
         mEditPriv = mCE.Privileges.EditDevice;
         mDiskExtendPriv = mCE.Privileges.DiskExtend;

         // Default mode set, replaced below only when modeCtl ends up visible.
         mAssociatedDiskModeSet = DiskModeSet.Modern;

         // Must run before the capacity block: it sets mOrigSize, mMaxDiskSize and mAllowExtend,
         // which CapacityUpdate and Deactivate read.
         SetDiskExtend();

         // IDE dropdowns always allow new nodes; SCSI ones follow the limit checker.
         if (mIsSCSI) {
            mCE.mBmgrSCSI.FillDropdown(cmbDeviceNode, mAllowNewSCSI, mDevice);
         } else {
            mCE.mBmgrIDE.FillDropdown(cmbDeviceNode, true, mDevice);
         }

         // Configure based on drive type & version
         //
         if (mDisk.Backing is Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo) {
            // RDMLayout sets mAssociatedOption and mDiskDescription itself.
            RDMLayout();
         } else if (mDisk.Backing is Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo) {
            mAssociatedOption = mOptFlat;
            mDiskDescription = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.VirtualDisk");

            Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo flatVer2 =
               mDisk.Backing as Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo;
            mFlat = true;
            // Nullable flags are read as false when the server leaves them unset.
            this.mSplit = flatVer2.Split != null ? (bool) flatVer2.Split : false;
            this.mEagerlyZeroed = flatVer2.EagerlyScrub != null ? (bool) flatVer2.EagerlyScrub : false;
            this.mThinProvisioned = flatVer2.ThinProvisioned != null ? (bool) flatVer2.ThinProvisioned : false;
            //Activate the ESX layout if we support thin provisioning - else fall back to the GSX layout
            if (mOptFlat != null && mOptFlat.ThinProvisioned.Supported) { 
               // The ESX layout, which has no flat/split info group, is used when the flat option
               // reports thin provisioning support; otherwise the GSX layout shows those
               // checkboxes.
               ESXLayout();
            } else { 
               GSXLayout();
            }
            txtDiskFile.Text = flatVer2.FileName;
         } else if (mDisk.Backing is Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo) {
            mAssociatedOption = mOptSparse;
            mDiskDescription = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.VirtualDisk");

            Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo sparseVer2 =
               mDisk.Backing as Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo;
            mFlat = false;
            this.mSplit = sparseVer2.Split != null ? (bool) sparseVer2.Split : false;
            // Sparse disks always use the GSX layout; because mFlat is false, the provisioning
            // label reads Sparse regardless of the other flags.
            GSXLayout();
            txtDiskFile.Text = sparseVer2.FileName;
         } else {
            mAssociatedOption = null;
            mDiskDescription = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.LegacyHardDisk");
            // UnknownLayout hides modeCtl and the provisioning group, so the mode and capacity
            // blocks below are skipped.
            UnknownLayout();
         }

         // Runs for every backing; for RDM the file box is hidden and keeps its previous text.
         txtDiskFile.Text = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(txtDiskFile.Text);

         // Do the mode dance
         //
         if (modeCtl.Visible) {
            // modeCtl is visible after the ESX or GSX layout, but after RDMLayout only in virtual
            // compatibility mode. Physical RDMs therefore skip this block and leave mModeProperty
            // unset.
            mAssociatedDiskModeSet = ConfigHelpers.GetDiskModeSet(mAssociatedOption);
            // Reset the correct set before sizing
            modeCtl.ModesAllowed = mAssociatedDiskModeSet;
            // Height follows DesiredSize for the newly allowed mode set.
            modeCtl.Size = new System.Drawing.Size(modeCtl.Width, modeCtl.DesiredSize.Height);

            // DiskMode is found by reflection on the backing's runtime type, so any backing class
            // with a string DiskMode property works; the property is kept for OnModeChanged.
            Type t = mDisk.Backing.GetType();
            mModeProperty = t.GetProperty("DiskMode");
            VpxDebug.Assert(mModeProperty != null);

            Object modeObj = mModeProperty.GetValue(mDisk.Backing, null);
            VpxDebug.Assert(modeObj != null);
            VpxDebug.Assert(modeObj is string);

            string modeStr = modeObj as string;
            Vmomi.Vm.Device.VirtualDiskOption.DiskMode diskMode = ConfigHelpers.DiskModeFromString(modeStr);
            modeCtl.Value = diskMode;
         }
         // Label precedence for flat disks: eagerly zeroed reads Thick, then thin, then plain
         // Flat. A flat disk with both flags set shows Thick.
         if (grpDiskProv.Visible) {
            if (mFlat) {
               if (mEagerlyZeroed) {
                  mLblDiskTypeValue.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.DiskType.Thick");
               } else if (mThinProvisioned) {
                  mLblDiskTypeValue.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.DiskType.Thin");              
               }
               else{
                  mLblDiskTypeValue.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.DiskType.Flat");
               }
            } else {
               mLblDiskTypeValue.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.DiskType.Sparse");
            }
            
            // Units are chosen from mOrigSize in KB: at least Constants.Megabyte KB shows GB, at
            // least Constants.Kilobyte KB shows MB, and smaller sizes fall to the KB case, which
            // CapacityUpdate draws in GB.
            if (mDisk.CapacityInKB > 0) {
               decimal provSize = (decimal)mOrigSize;
               if (provSize >= Constants.Megabyte) {
                  provSize = provSize / Constants.Megabyte;
                  CapacityUpdate(CapacityUnits.GB);
               } else if (provSize >= Constants.Kilobyte) {
                  provSize = provSize / Constants.Kilobyte;
                  CapacityUpdate(CapacityUnits.MB);
               } else {
                  CapacityUpdate(CapacityUnits.KB);
               }
            } else {
               // Zero or negative capacity: the range collapses to 0..0 and the maximum reads N/A.
               mDiskCapControl.SetRange(0, 0);
               mDiskCapControl.Value = 0;
               lblDiskMaxSize.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.MaxDiskSize");
               lblDiskMax.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.NA");
            }
         }
         mIsActivated = true;
      }

      // Deactivate
      //
      public override bool Deactivate()
      {
         // Returns true when nothing changes or the user confirms. It returns false only when
         // ConfirmDiskCapacity is declined, and then CapacityInKB is left untouched.
         bool ret = true;
         if (mAllowExtend) {
            // The control holds bytes, and dividing by Constants.Kilobyte gives KB to compare with
            // mOrigSize. Example: a new size of 15,728,640 KB against a 10,485,760 KB original
            // gives kbExtend 5,242,880 KB.
            long kbVal = mDiskCapControl.Value / Constants.Kilobyte;
            if (kbVal != mOrigSize) {
               long kbExtend = kbVal - mOrigSize;
               ret = ConfirmDiskCapacity(kbExtend);
               if (ret) {
                  mDisk.CapacityInKB = kbVal;
                  mCE.MarkDirty(mToken);
               }
            }
         }
         return ret;
      }

      /// <summary>
      /// Asks only when the growth exceeds the datastore's free space converted to KB; otherwise
      /// result stays OK and true is returned. Thin disks get the overcommit warning and other
      /// disks the space warning, both offering OK and Cancel with Cancel as the default. Example:
      /// growing by 5,242,880 KB with 4,000,000 KB free shows a warning, and any answer but OK
      /// returns false.
      /// </summary>
      private bool ConfirmDiskCapacity(long additionalCapacity)
      {
         // disk extend is allowed only if the disk is hosted on a datastore, so datastore should not be null
         Vmomi.Datastore datastore = ((Vmomi.Vm.Device.VirtualDevice.FileBackingInfo) mDisk.Backing).Datastore;
         VpxDebug.Assert(datastore != null, "Disk extend is not allowed if no datastore is attached!");
         Vmomi.Datastore.Info dsInfo = VpxClient.Common.UiCommands.Datastore.GetDatastoreInfo(datastore);
         long freeSpace = dsInfo.FreeSpace / Constants.Kilobyte;
         DialogResult result = DialogResult.OK;
         if (additionalCapacity > freeSpace) {
            if (mThinProvisioned) {
               result = VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.OvercommittedWarning"),
                                                           VpxClient.Common.Localization.Resource.GetString("NWz.DiskCapPage.Title"),
                                                           MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            } else {
               result = VpxClientCommon.Util.Dialogs.ShowWarning(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.SpaceWarning"),
                                                           VpxClient.Common.Localization.Resource.GetString("NWz.DiskCapPage.Title"),
                                                           MessageBoxButtons.OKCancel, MessageBoxDefaultButton.Button2);
            }
         }
         return result == DialogResult.OK;
      }

      /// <summary>
      /// Maps display units to a divisor for the maximum label: GB divides by Constants.Megabyte
      /// times 1024, and MB by Constants.Kilobyte times 1024. The default case, reached for KB,
      /// uses the GB divisor and label.
      /// </summary>
      private void CapacityUpdate(CapacityUnits units)
      {
         switch (units) {
            case CapacityUnits.GB:
               CapacityUpdateHelper(Constants.Megabyte);
               lblDiskMaxSize.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.MaxDiskSizeGB");
               break;
            case CapacityUnits.MB:
               CapacityUpdateHelper(Constants.Kilobyte);
               lblDiskMaxSize.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.MaxDiskSizeMB");
               break;
            default:
               CapacityUpdateHelper(Constants.Megabyte);
               lblDiskMaxSize.Text = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.MaxDiskSizeGB");
               break;
         }
      }
      /// <summary>
      /// Bytes is multiplied by 1024 to form the divisor for mMaxDiskSize. With a maximum known,
      /// the control's range runs from the original size in bytes to mMaxDiskSize, and the label
      /// shows the maximum in the chosen unit to two decimals. With mMaxDiskSize still -1, the
      /// control is disabled. Any exception is shown, and extending is switched off.
      /// </summary>
      private void CapacityUpdateHelper(long Bytes)
      {
         try {
            if (mMaxDiskSize >= 0) {
               VpxDebug.Assert((mMaxDiskSize >= (mOrigSize * Constants.Kilobyte)), "Max size less than disk size");
               mDiskCapControl.SetRange(mOrigSize * Constants.Kilobyte, mMaxDiskSize);
               lblDiskMax.Text = (Decimal.Divide(mMaxDiskSize, (Bytes * 1024))).ToString("#0.00");
            } else {
               this.mDiskCapControl.Enabled = false;
               lblDiskMax.Text = VpxClient.Common.Localization.Resource.GetString("vpxClient.NA");
            }

            // Current size in bytes from CapacityInKB, assigned after SetRange so it is checked
            // against the new range.
            this.mDiskCapControl.Value = mDisk.CapacityInKB * Constants.Kilobyte;
         } catch (Exception e) {
            VpxClientCommon.Util.Dialogs.ShowException(e);
            AllowExtend(false);
         }
      }

      /// <summary>
      /// The provisioning group is only ever switched on here, never off, so an already enabled
      /// group stays enabled when extending is refused. The capacity control and mAllowExtend
      /// follow enable directly.
      /// </summary>
      private void AllowExtend(bool enable)
      {
         if (!grpDiskProv.Enabled)
            grpDiskProv.Enabled = enable;
         mAllowExtend = enable; 
         this.mDiskCapControl.Enabled = enable;
      }

      /// <summary>
      /// Runs a chain of gates, and the first one that fails calls AllowExtend(false) and returns.
      /// Growth needs the DiskExtend privilege, a backing that is neither RDM nor delta, a device
      /// that existed before this edit, an original disk, and a datastore with info. It also needs
      /// room above the current size and a growable option for the current power state.
      /// </summary>
      private void SetDiskExtend()
      {
         try {
            // If we don't have "DiskExtend" privilege we don't want users to edit Size of the Disk
            // but they should still be able to view the values squashing the prov group visible flag does this
            if (!mDiskExtendPriv) {
               AllowExtend(false);
               return;
            }
            Vmomi.Vm.Device.VirtualDevice.BackingInfo backing = mDisk.Backing;
            if (backing is Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo) {
               AllowExtend(false);
               return;
            }
            if (ConfigHelpers.IsDeltaDiskBacking(backing)) {
               // cannot extend disk with child disks, has to remove child disks before extend
               AllowExtend(false);
               return;
            }

            // Newly added disks leave here, so mOrigSize is not refreshed for them.
            if (DeviceOp.Added == mCE.DeviceOperation(mToken)) {
               AllowExtend(false);
               return;
            }

            Vmomi.Vm.Device.VirtualDevice origDevice = ConfigEditor.GetOriginalDevice(mToken);
            Vmomi.Vm.Device.VirtualDisk origDisk = origDevice as Vmomi.Vm.Device.VirtualDisk;
            VpxDebug.Assert(origDisk != null, "HPVirtualDisk: Couldn't get orignal disk even though not an added device");
            if (origDisk == null) {
               AllowExtend(false);
               return;
            }
            // From here on, mOrigSize is the KB baseline for the capacity range, the unit
            // thresholds in Activate and the comparison in Deactivate.
            mOrigSize = origDisk.CapacityInKB;
            // Any backing that is not a FileBackingInfo throws InvalidCastException here, and the
            // catch below shows it before disabling extension.
            Vmomi.Datastore datastore = ((Vmomi.Vm.Device.VirtualDevice.FileBackingInfo) mDisk.Backing).Datastore;
            if (datastore == null) {
               // not deployed on a datastore, cannot extend multiple disks
               AllowExtend(false);
               return;
            }
            Vmomi.Datastore.Info dsInfo = VpxClient.Common.UiCommands.Datastore.GetDatastoreInfo(datastore);
            if (dsInfo == null) {
               AllowExtend(false);
               return;
            }

            // the datastore implementation does not take into account the space consumed by the disk
            // so for now calculate the free space by add the original capacity back to the free space.
            long drvSizeMax = mOrigSize * 1024L;
            // drvSizeMax is the current size in bytes. Example: a 10,485,760 KB disk is
            // 10,737,418,240 bytes, and with 5,000,000,000 bytes free, freeSpace becomes
            // 15,737,418,240.
            long freeSpace = dsInfo.FreeSpace + drvSizeMax;

            // consider the maximum supported file size for this datastore
            mMaxDiskSize = Math.Min(freeSpace, dsInfo.MaxFileSize);
            // mMaxDiskSize is the smaller of that sum and MaxFileSize. If MaxFileSize were
            // 8,000,000,000, it would fall below the 10,737,418,240-byte disk, and the next check
            // would refuse extension.
            VpxDebug.Assert(mMaxDiskSize >= drvSizeMax, "Max disk size is less than current disk size.");

            if (mMaxDiskSize < drvSizeMax) {
               AllowExtend(false);
               return;
            }

            bool extendAllowed = false;

            // Powered off needs Growable and powered on needs HotGrowable on the matching flat or
            // sparse option; any other power state leaves extendAllowed false.
            switch (mCE.VMPowerState) {

               case Vmomi.VirtualMachine.PowerState.poweredOff:

                  if (backing is Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo && mOptSparse != null &&
                     mOptSparse.Growable) {
                     extendAllowed = true;
                  }

                  else if (backing is Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo && mOptFlat != null &&
                     mOptFlat.Growable) {
                     extendAllowed = true;
                  }
                  break;


               case Vmomi.VirtualMachine.PowerState.poweredOn:
                  if (backing is Vmomi.Vm.Device.VirtualDisk.FlatVer2BackingInfo && mOptFlat != null &&
                     mOptFlat.HotGrowable) {
                     extendAllowed = true;
                  } else if (backing is Vmomi.Vm.Device.VirtualDisk.SparseVer2BackingInfo && mOptSparse != null &&
                     mOptSparse.HotGrowable) {
                     extendAllowed = true;
                  }
                  break;

            }

            AllowExtend(extendAllowed);
         } catch (Exception e) {
            // A NoPermission fault disables extension without a dialog; other exceptions are shown
            // first.
            if (!(e is Vmomi.Fault.NoPermission)) {
               VpxClientCommon.Util.Dialogs.ShowException(e);
            }
            AllowExtend(false);
         }
      }

      /// <summary>
      /// Shows the RDM group in place of the disk file group and stacks the device node,
      /// compatibility mode and modeCtl below it. The paths button needs the raw device privilege
      /// and a device that existed before this edit.
      /// </summary>
      private void RDMLayout()
      {
         mAssociatedOption = mOptRDM;
         mDiskDescription = VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.RawDiskMapping");

         grpRDM.Visible = true;

         grpDiskFile.Visible = false;
         grpDiskProv.Visible = false;
         grpDiskInfo.Visible = false;
         grpDeviceNode.Visible = true;
         btnRDMPaths.Visible = true;

         DeviceOp op = mCE.DeviceOperation(mToken);

         btnRDMPaths.Enabled = mRawPriv && op != DeviceOp.Added;

         // Reorder controls in the tab
         //
         grpRDM.Location = grpDiskFile.Location;
         MoveBelow(grpRDM, grpDeviceNode);
         MoveBelow(grpDeviceNode, grpCompatMode);
         MoveBelow(grpCompatMode, modeCtl);

         // Initialize values
         //
         Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo rdm =
            mDisk.Backing as Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo;

         // An empty compatibility mode hides both the radio buttons and modeCtl, which also makes
         // Activate skip the DiskMode read.
         if (rdm.CompatibilityMode == null || rdm.CompatibilityMode == String.Empty) {
            // @HEURISTIC: possibly edit the device with a permission
            // @HEURISTIC: there is one left over from freshly added hardware
            // lacking serverside default, null or empty in 2.5
            VpxDebug.Assert(mCE.DeviceOperation(mToken) == DeviceOp.Added,
               "Null or empty CompatabilityMode on non-added RDM device");

            // Kill the radio buttons and the virtual-lun control
            grpCompatMode.Visible = false;
            modeCtl.Visible = false;
         } else {
            Vmomi.Vm.Device.VirtualDiskOption.CompatibilityMode compatMode = ConfigHelpers.RDMModeFromString(rdm.CompatibilityMode);

            grpCompatMode.Visible = true;

            // Any mode other than virtual is shown as physical. modeCtl appears only in virtual
            // mode and is editable only with the edit privilege, a powered-off VM and a limit
            // checker that allows updates.
            radVirtual.Checked = (compatMode == Vmomi.Vm.Device.VirtualDiskOption.CompatibilityMode.virtualMode);
            radPhysical.Checked = !radVirtual.Checked;

            modeCtl.Visible = (compatMode == Vmomi.Vm.Device.VirtualDiskOption.CompatibilityMode.virtualMode);
            modeCtl.Enabled = mEditPriv && mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff
               && mCE.LimitChecker.AllowUpdate;
            
         }

         // DeviceName fills the LUN box and FileName the mapping file box; both boxes are
         // read-only.
         txtLUN.Text = rdm.DeviceName;
         txtRDM.Text = rdm.FileName;
      }

      /// <summary>
      /// Stacks disk file, provisioning, device node and modeCtl, and hides the disk info group and
      /// all RDM controls; modeCtl follows the same edit rule as in RDMLayout.
      /// </summary>
      private void ESXLayout()
      {
         grpDiskFile.Visible = true;

         grpDiskProv.Visible = true;
         MoveBelow(grpDiskFile, grpDiskProv);

         grpDeviceNode.Visible = true;
         MoveBelow(grpDiskProv, grpDeviceNode);

         modeCtl.Visible = true;
         MoveBelow(grpDeviceNode, modeCtl);

         modeCtl.Enabled = mEditPriv && mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff 
            && mCE.LimitChecker.AllowUpdate;

         grpDiskInfo.Visible = false;
         grpCompatMode.Visible = false;
         grpRDM.Visible = false;
         btnRDMPaths.Visible = false;

      }

      /// <summary>
      /// Same stack as ESXLayout, with the disk info group between provisioning and device node.
      /// Its checkboxes mirror mFlat and mSplit, which Activate sets before calling this.
      /// </summary>
      private void GSXLayout()
      {
         grpDiskFile.Visible = true;
         MoveBelow(grpDiskFile, grpDiskProv);

         grpDiskProv.Visible = true;

         grpDiskInfo.Visible = true;
         MoveBelow(grpDiskProv, grpDiskInfo);

         grpDeviceNode.Visible = true;
         MoveBelow(grpDiskInfo, grpDeviceNode);

         // Initialize values
         //
         chkFlat.Checked = mFlat;
         chkChunky.Checked = mSplit;

         modeCtl.Visible = true;
         MoveBelow(grpDeviceNode, modeCtl);

         modeCtl.Enabled = mEditPriv && mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff && mCE.LimitChecker.AllowUpdate;

         grpCompatMode.Visible = false;
         grpRDM.Visible = false;
         btnRDMPaths.Visible = false;
      }

      private void UnknownLayout()
      {
         //
         // Leave backing angle out of it.
         // The client doesn't know about this hardware "version".
         // Even if its a RACI kind of backing, we would need
         // a new interface to allow the user to do anything about it.
         //

         if (mDisk.Backing is Vmomi.Vm.Device.VirtualDevice.FileBackingInfo) {
            // File-based backings still show their path. Every other group, including provisioning
            // and modeCtl, is hidden, so Activate skips mode and capacity for this disk.
            grpDiskFile.Visible = true;
            txtDiskFile.Text = (mDisk.Backing as Vmomi.Vm.Device.VirtualDevice.FileBackingInfo).FileName;
         } else {
            // RACI or other non-file backing
            grpDiskFile.Visible = false;
         }
         grpDiskProv.Visible = false;
         grpDeviceNode.Visible = false;
         modeCtl.Visible = false;
         grpDiskInfo.Visible = false;
         grpCompatMode.Visible = false;
         grpRDM.Visible = false;

      }

      /// <summary>
      /// Places bottom 8 pixels under top and keeps its X; for example, a top at Y 10 with height
      /// 50 puts bottom at Y 68. Visibility is ignored, so a hidden top still reserves its space.
      /// </summary>
      void MoveBelow(Control top, Control bottom)
      {
         bottom.Location = new System.Drawing.Point(bottom.Location.X, top.Location.Y + top.Height + 8);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// The event wiring connects the bus node dropdown, modeCtl.ValueChanged and the RDM paths
      /// button to the handlers below; sizes and positions come from the resource file.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPVirtualDisk));
         this.grpDiskFile = new System.Windows.Forms.GroupBox();
         this.txtDiskFile = new System.Windows.Forms.TextBox();
         this.grpDiskProv = new System.Windows.Forms.GroupBox();
         this.mLblDiskTypeValue = new System.Windows.Forms.Label();
         this.mLblDiskType = new System.Windows.Forms.Label();
         this.mDiskCapControl = new EvteTo.CustomControls.DiskCapControl();
         this.mLblProvSizeUnits = new System.Windows.Forms.Label();
         this.lblDiskMax = new System.Windows.Forms.Label();
         this.lblDiskMaxSize = new System.Windows.Forms.Label();
         this.grpDeviceNode = new System.Windows.Forms.GroupBox();
         this.cmbDeviceNode = new System.Windows.Forms.ComboBox();
         this.grpDiskInfo = new System.Windows.Forms.GroupBox();
         this.chkChunky = new System.Windows.Forms.CheckBox();
         this.chkFlat = new System.Windows.Forms.CheckBox();
         this.grpCompatMode = new System.Windows.Forms.GroupBox();
         this.radPhysical = new System.Windows.Forms.RadioButton();
         this.radVirtual = new System.Windows.Forms.RadioButton();
         this.grpRDM = new System.Windows.Forms.GroupBox();
         this.txtRDM = new System.Windows.Forms.TextBox();
         this.txtLUN = new System.Windows.Forms.TextBox();
         this.modeCtl = new DiskModeControl();
         this.btnRDMPaths = new System.Windows.Forms.Button();
         this.grpDiskFile.SuspendLayout();
         this.grpDiskProv.SuspendLayout();
         this.grpDeviceNode.SuspendLayout();
         this.grpDiskInfo.SuspendLayout();
         this.grpCompatMode.SuspendLayout();
         this.grpRDM.SuspendLayout();
         this.SuspendLayout();
         //
         // grpDiskFile
         //
         this.grpDiskFile.Controls.Add(this.txtDiskFile);
         resources.ApplyResources(this.grpDiskFile, "grpDiskFile");
         this.grpDiskFile.Name = "grpDiskFile";
         this.grpDiskFile.TabStop = false;
         //
         // txtDiskFile
         //
         resources.ApplyResources(this.txtDiskFile, "txtDiskFile");
         this.txtDiskFile.Name = "txtDiskFile";
         this.txtDiskFile.ReadOnly = true;
         //
         // grpDiskProv
         //
         this.grpDiskProv.Controls.Add(this.mLblDiskTypeValue);
         this.grpDiskProv.Controls.Add(this.mLblDiskType);
         this.grpDiskProv.Controls.Add(this.mDiskCapControl);
         this.grpDiskProv.Controls.Add(this.mLblProvSizeUnits);
         this.grpDiskProv.Controls.Add(this.lblDiskMax);
         this.grpDiskProv.Controls.Add(this.lblDiskMaxSize);
         resources.ApplyResources(this.grpDiskProv, "grpDiskProv");
         this.grpDiskProv.Name = "grpDiskProv";
         this.grpDiskProv.TabStop = false;
         //
         // mLblDiskTypeValue
         //
         resources.ApplyResources(this.mLblDiskTypeValue, "mLblDiskTypeValue");
         this.mLblDiskTypeValue.AutoEllipsis = true;
         this.mLblDiskTypeValue.Name = "mLblDiskTypeValue";
         //
         // mLblDiskType
         //
         resources.ApplyResources(this.mLblDiskType, "mLblDiskType");
         this.mLblDiskType.Name = "mLblDiskType";
         //
         // mDiskCapControl
         //
         resources.ApplyResources(this.mDiskCapControl, "mDiskCapControl");
         this.mDiskCapControl.Maximum = 4398046511104L;
         this.mDiskCapControl.Minimum = 1048576L;
         this.mDiskCapControl.Name = "mDiskCapControl";
         this.mDiskCapControl.Value = 4294967296L;
         //
         // mLblProvSizeUnits
         //
         resources.ApplyResources(this.mLblProvSizeUnits, "mLblProvSizeUnits");
         this.mLblProvSizeUnits.Name = "mLblProvSizeUnits";
         //
         // lblDiskMax
         //
         resources.ApplyResources(this.lblDiskMax, "lblDiskMax");
         this.lblDiskMax.Name = "lblDiskMax";
         //
         // lblDiskMaxSize
         //
         resources.ApplyResources(this.lblDiskMaxSize, "lblDiskMaxSize");
         this.lblDiskMaxSize.Name = "lblDiskMaxSize";
         //
         // grpDeviceNode
         //
         this.grpDeviceNode.Controls.Add(this.cmbDeviceNode);
         resources.ApplyResources(this.grpDeviceNode, "grpDeviceNode");
         this.grpDeviceNode.Name = "grpDeviceNode";
         this.grpDeviceNode.TabStop = false;
         //
         // cmbDeviceNode
         //
         resources.ApplyResources(this.cmbDeviceNode, "cmbDeviceNode");
         this.cmbDeviceNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.cmbDeviceNode.Name = "cmbDeviceNode";
         this.cmbDeviceNode.SelectedIndexChanged += new System.EventHandler(this.cmbDeviceNode_SelectedIndexChanged);
         //
         // grpDiskInfo
         //
         this.grpDiskInfo.Controls.Add(this.chkChunky);
         this.grpDiskInfo.Controls.Add(this.chkFlat);
         resources.ApplyResources(this.grpDiskInfo, "grpDiskInfo");
         this.grpDiskInfo.Name = "grpDiskInfo";
         this.grpDiskInfo.TabStop = false;
         //
         // chkChunky
         //
         resources.ApplyResources(this.chkChunky, "chkChunky");
         this.chkChunky.Name = "chkChunky";
         //
         // chkFlat
         //
         resources.ApplyResources(this.chkFlat, "chkFlat");
         this.chkFlat.Name = "chkFlat";
         //
         // grpCompatMode
         //
         this.grpCompatMode.Controls.Add(this.radPhysical);
         this.grpCompatMode.Controls.Add(this.radVirtual);
         resources.ApplyResources(this.grpCompatMode, "grpCompatMode");
         this.grpCompatMode.Name = "grpCompatMode";
         this.grpCompatMode.TabStop = false;
         //
         // radPhysical
         //
         resources.ApplyResources(this.radPhysical, "radPhysical");
         this.radPhysical.Name = "radPhysical";
         //
         // radVirtual
         //
         this.radVirtual.Checked = true;
         resources.ApplyResources(this.radVirtual, "radVirtual");
         this.radVirtual.Name = "radVirtual";
         this.radVirtual.TabStop = true;
         //
         // grpRDM
         //
         this.grpRDM.Controls.Add(this.txtRDM);
         this.grpRDM.Controls.Add(this.txtLUN);
         resources.ApplyResources(this.grpRDM, "grpRDM");
         this.grpRDM.Name = "grpRDM";
         this.grpRDM.TabStop = false;
         //
         // txtRDM
         //
         resources.ApplyResources(this.txtRDM, "txtRDM");
         this.txtRDM.Name = "txtRDM";
         this.txtRDM.ReadOnly = true;
         //
         // txtLUN
         //
         resources.ApplyResources(this.txtLUN, "txtLUN");
         this.txtLUN.Name = "txtLUN";
         this.txtLUN.ReadOnly = true;
         //
         // modeCtl
         //
         resources.ApplyResources(this.modeCtl, "modeCtl");
         this.modeCtl.ModesAllowed = DiskModeSet.OldESX;
         this.modeCtl.Name = "modeCtl";
         this.modeCtl.Value = Vmomi.Vm.Device.VirtualDiskOption.DiskMode.persistent;
         this.modeCtl.ValueChanged += new System.EventHandler(this.OnModeChanged);
         //
         // btnRDMPaths
         //
         resources.ApplyResources(this.btnRDMPaths, "btnRDMPaths");
         this.btnRDMPaths.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
         this.btnRDMPaths.Name = "btnRDMPaths";
         this.btnRDMPaths.Click += new System.EventHandler(this.btnRDMPaths_Click);
         //
         // HPVirtualDisk
         //
         this.Controls.Add(this.btnRDMPaths);
         this.Controls.Add(this.modeCtl);
         this.Controls.Add(this.grpRDM);
         this.Controls.Add(this.grpCompatMode);
         this.Controls.Add(this.grpDiskInfo);
         this.Controls.Add(this.grpDeviceNode);
         this.Controls.Add(this.grpDiskProv);
         this.Controls.Add(this.grpDiskFile);
         resources.ApplyResources(this, "$this");
         this.Name = "HPVirtualDisk";
         this.grpDiskFile.ResumeLayout(false);
         this.grpDiskFile.PerformLayout();
         this.grpDiskProv.ResumeLayout(false);
         this.grpDeviceNode.ResumeLayout(false);
         this.grpDiskInfo.ResumeLayout(false);
         this.grpCompatMode.ResumeLayout(false);
         this.grpRDM.ResumeLayout(false);
         this.grpRDM.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      /// <summary>
      /// Display unit picked in Activate for the provisioning size; CapacityUpdate draws KB the
      /// same way as GB.
      /// </summary>
      private enum CapacityUnits
      {
         GB = 0,
         MB = 1,
         KB = 2
      }

      #region Event Handlers

      /// <summary>
      /// Acts only when the manager reports a real change. A refused move shows the occupied-node
      /// error and refills the dropdown from the device's current node; an accepted move marks the
      /// page dirty.
      /// </summary>
      private void cmbDeviceNode_SelectedIndexChanged(object sender, EventArgs e)
      {
         BusNodeManager mBmgr = mIsSCSI ? mCE.mBmgrSCSI : mCE.mBmgrIDE;

         if (mBmgr.ReallyChanged(cmbDeviceNode, mDevice)) {
            bool ok = mBmgr.DropdownClicked(cmbDeviceNode, mAllowNewSCSI, mDevice);

            if (!ok) {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.BusNodeOccupiedMsg"), VpxClient.Common.Localization.Resource.GetString("VMConfig.HPVirtualDisk.BusNodeOccupied"));
               mBmgr.FillDropdown(cmbDeviceNode, mAllowNewSCSI, mDevice);
            } else {
               mCE.MarkDirty(mToken);
            }
         }
      }

      /// <summary>
      /// Ignored until Activate finishes. Writes the chosen mode string back through the reflected
      /// DiskMode property, which relies on mModeProperty having been set while modeCtl was
      /// visible.
      /// </summary>
      private void OnModeChanged(object sender, System.EventArgs e)
      {
         if (mIsActivated) {
            string modeStr = ConfigHelpers.DiskModeToString(modeCtl.Value);

            mModeProperty.SetValue(mDisk.Backing, modeStr, null);
            mCE.MarkDirty(mToken);
         }
      }

      /// <summary>
      /// Starts an asynchronous chain: the host's config manager, then its storage device info,
      /// then the multipathing dialog. Only errors thrown while starting the request are caught
      /// here; later errors arrive in the callbacks.
      /// </summary>
      private void btnRDMPaths_Click(object sender, EventArgs e)
      {
         try {
            VmomiSupport.VirtualMachineNode vmNode = mCE.VM.Service.Inventory.GetNode(mCE.VM) as VmomiSupport.VirtualMachineNode;
            vmNode.Host.GetConfigManager(OnGetConfigManager);
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      /// <summary>
      /// Errors are shown before the disposal check runs. On success, it sets the wait cursor and
      /// requests storage info, and the lambda captures storageSystem so the next step can pass it
      /// to the dialog.
      /// </summary>
      void OnGetConfigManager(QuabeVia.PropertyInvocation pi)
      {
         if (pi.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(pi.Error);
            return;
         }
         // Form already disposed
         if (IsDisposed) return;

         Vmomi.Host.ConfigManager configManager = pi.ReturnValue as Vmomi.Host.ConfigManager;
         Vmomi.Host.StorageSystem storageSystem = configManager.StorageSystem;

         if (storageSystem == null) {
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("CfgEdit.VirtualDiskPathInfoNotFound"));
            return;
         }

         try {
            Cursor = Cursors.WaitCursor;

            storageSystem.GetStorageDeviceInfo((QuabeVia.PropertyInvocation piDeviceInfo) =>
            {
                OnGetStorageDeviceInfo(piDeviceInfo, storageSystem);
            });
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      void OnGetStorageDeviceInfo(QuabeVia.PropertyInvocation pi, Vmomi.Host.StorageSystem storageSystem)
      {
         // The cursor is restored first, before any early return.
         Cursor = Cursors.Default;

         if (pi.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(pi.Error);
            return;
         }
         // Form already disposed
         if (IsDisposed) return;

         try {
            VpxClient.HostConfig.DatastoresAndVolumes.FormMultipathing fm;
            Vmomi.Host.StorageDeviceInfo storageDeviceInfo = pi.ReturnValue as Vmomi.Host.StorageDeviceInfo;

            Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo rdm =
               mDisk.Backing as Vmomi.Vm.Device.VirtualDisk.RawDiskMappingVer1BackingInfo;

            // The multipath LUN list is searched first, then the plug-store topology devices, for
            // a LUN whose Uuid equals the mapping's LunUuid. The first match in each list wins,
            // and the second search runs only when the first found nothing.
            string lunCanonicalName = null;
            Vmomi.Host.ScsiLun scsiLun = null;

            // Search by Uuid in each object directly matches to LunUuid which holds the Uuid value

            foreach (Vmomi.Host.MultipathInfo.LogicalUnit lun in storageDeviceInfo.MultipathInfo.Lun) {
               if (lun.Lun.Uuid == rdm.LunUuid) {
                  scsiLun = lun.Lun;
                  lunCanonicalName = scsiLun.CanonicalName;
                  break;
               }
            }

            // Search by Uuid in each plugstore topology object and search by LunUuid which holds Uuid value

            if (scsiLun == null || lunCanonicalName == null) {
               foreach (Vmomi.Host.PlugStoreTopology.Device pluginDevice in storageDeviceInfo.PlugStoreTopology.Device_) {
                  if (pluginDevice.Lun.Uuid == rdm.LunUuid) {
                     scsiLun = pluginDevice.Lun;
                     lunCanonicalName = scsiLun.CanonicalName;
                     break;
                  }
               }
            }

            // When neither list matched, the not-found error is shown and no dialog opens.
            if (scsiLun == null || lunCanonicalName == null) {
               VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("CfgEdit.VirtualDiskRDMPathNotFound"));
               return;
            }

            // The dialog is modal and receives the storage system, the canonical name and the
            // display name of the matched LUN.
            fm = new VpxClient.HostConfig.DatastoresAndVolumes.FormMultipathing();
            fm.SetData(storageSystem, lunCanonicalName, scsiLun.DisplayName);
            fm.ShowDialog();

         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }
      #endregion

   }
}
