/*
 * Property page for a SCSI passthrough device in the VM configuration editor. ScanOptions picks
 * the passthrough option from the editor's hardware options. CheckDeviceStatus validates the
 * controller and backing and caches the backing, and CheckPrivileges can then only lower a status
 * that is still OK. Activate fills the device list from the target's passthrough entries and fills
 * the bus node list through mCE.mBmgrSCSI. The two change handlers write selections back into the
 * shared backing and device, mark the page dirty and refresh its summary, and Deactivate blocks
 * leaving the page while no device is selected.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using QuabeVia;
using Vmomi.Option;
using Vmomi.Vm;
using Vmomi.Vm.Device;

using MessageBox = VpxClientCommon.Util.Dialogs;
using Res = VpxClient.Common.Localization.Resource;
using Utils = QuabeVia.Utils;

namespace VpxClient.VMConfig
{
   public class HPGenericScsi : HPRemovableDevice
   {
      ////////////////////////////////////
      /// STATIC METHODS
      ////////////////////////////////////
      public static bool HandlesDevice(VirtualDevice dev)
      {
         // Only VirtualSCSIPassthrough devices are routed to this page; any other device type
         // returns false.
         return dev is VirtualSCSIPassthrough;
      }

      private System.Windows.Forms.GroupBox staticGrpDevice;
      private System.Windows.Forms.Label staticLblDevice;
      private System.Windows.Forms.ComboBox cmbDevice;
      private System.Windows.Forms.GroupBox staticGrpNode;
      private System.Windows.Forms.ComboBox cmbNode;
      private System.ComponentModel.IContainer components;

      ////////////////////////////////////////////////
      /// GENERIC SCSI dropdown item subclass
      ////////////////////////////////////////////////
      private class ComboItem
      {
         public string Key;
         public string      SCSIclass;
         public string      Vendor;
         public int         Unit;
         public string      Caption;

         /// <summary>
         /// Placeholder for a backing device name that is absent from the target's list; SCSIclass
         /// and Vendor stay empty and the caption is the unavailable text formatted with the name.
         /// </summary>
         public ComboItem(string k, int u)
         {
            Key       = k;
            SCSIclass = String.Empty;
            Vendor    = String.Empty;
            Unit      = u;
            Caption   = String.Format(Res.GetString("CfgEdit.HPGenericScsi.DeviceUnavailable"), Key);
         }

         /// <summary>
         /// The caption comes from a resource key built by appending ScsiClass_ to a fixed prefix
         /// and is formatted with the vendor, so each SCSI class needs its own resource entry.
         /// </summary>
         public ComboItem(ScsiPassthroughInfo i)
         {
            Key       = i.Name;
            SCSIclass = i.ScsiClass_;
            Vendor    = i.Vendor;
            Unit      = i.PhysicalUnitNumber;
            Caption   = String.Format(Res.GetString("hardware.passthroughSCSI.SCSIDevicevar" + SCSIclass), Vendor);
         }

         public override string ToString()
         {
            return Caption;
         }
      }

      ///////////////////////////////////////
      /// INSTANCE STUFF
      ///////////////////////////////////////
      private bool     mAllowNewSCSI;
      private VirtualSCSIPassthroughOption mOption;
      private VirtualSCSIPassthrough mSCSIPT;
      private VirtualDevice.DeviceBackingInfo mBacking;
      /// <summary>
      /// Set while OnDeviceChanged runs so that a nested SelectedIndexChanged raised during that
      /// work is ignored.
      /// </summary>
      private bool mInDeviceChanged;

      public HPGenericScsi()
      {
         InitializeComponent();
      }

      public HPGenericScsi(ConfigEditor ce, VirtualDevice device) : base(ce, device)
      {
         VpxDebug.Assert(device is VirtualSCSIPassthrough);
         mSCSIPT = device as VirtualSCSIPassthrough;
	      InitializeComponent();
         mHelpID = "IDH_CFG_SCSI_DEVICE";
      }

      public override void ScanOptions()
      {
         mOption  = null;

         // Takes the first VirtualSCSIPassthroughOption, and base.ScanOptions runs only when one
         // is found; without it mOption stays null and CheckDeviceStatus reports
         // UnsupportedDevice.
         foreach(VirtualDeviceOption opt in mCE.Options.HardwareOptions.VirtualDeviceOption)
         {
            if(opt is VirtualSCSIPassthroughOption)
            {
               mOption = (VirtualSCSIPassthroughOption)opt;
               // A null connect option marks the device as not connectable before the base scan
               // runs.
               if(mOption.ConnectOption_ == null)
                  NotReallyConnectable();
               base.ScanOptions();
               return;
            }
         }
         Utils.Log.Trace("HPGenericScsi: No option found.");
      }

      public override void CheckDeviceStatus()
      {
         if(mOption == null)
         {
            mStatus = DeviceStatus.UnsupportedDevice;
            return;
         }

         // The checks run in order, and the first failure sets the status and stops: a missing
         // option, an unset or non-SCSI controller, then a backing that is not a
         // DeviceBackingInfo. Only a device that passes all three reaches the base check.
         if(mDevice.ControllerKey == null || !mCE.IsSCSIController((int)mDevice.ControllerKey))
         {
            Utils.Log.Trace("HPGenericSCSI: device's controller is not SCSI");
            mStatus = DeviceStatus.InvalidSetting;
            return;
         }

         if(mDevice.Backing == null || !(mDevice.Backing is VirtualDevice.DeviceBackingInfo))
         {
            Utils.Log.Trace("HPGenericSCSI: device's backing is not DeviceBackingInfo");
            mStatus = DeviceStatus.UnsupportedBacking;
            return;
         }
         // mBacking is assigned only here, and Activate and OnDeviceChanged read it, so this path
         // must have been reached before either runs.
         mBacking = mDevice.Backing as VirtualDevice.DeviceBackingInfo;

         base.CheckDeviceStatus();
      }

      public override void CheckPrivileges()
      {
         // Only downgrades a status that is still OK; the raw device privilege is required.
         if(mStatus != DeviceStatus.OK) return;

         if(!mCE.Privileges.RawDevice)
            mStatus = DeviceStatus.Underprivileged;
      }
      public override string NewDeviceName()
      {
         return Res.GetString("CfgEdit.HPGenericScsi.NewLabel");
      }
      public override void Activate(object token)
      {
         base.Activate(token);
         // Cleared while the lists are filled so that the SelectedIndexChanged events raised by
         // setting SelectedItem do not reach the handlers and change the backing.
         mIsActivated = false;
         // The result is passed to every FillDropdown and DropdownClicked call on the node list.
         mAllowNewSCSI = mCE.LimitChecker.IsDeviceAllowed(typeof(VirtualSCSIControllerOption));
         bool found=false;
         cmbDevice.Items.Clear();
         ComboItem i;
         foreach(ScsiPassthroughInfo info in mCE.Target.ScsiPassthrough)
         {
            i = new ComboItem(info);
            cmbDevice.Items.Add(i);
            // Selects the entry whose name matches the current backing; with duplicate names the
            // last match stays selected.
            if(info.Name == mBacking.DeviceName)
            {
               found = true;
               cmbDevice.SelectedItem = i;
            }
         }

         // When the backing names a device the target does not report, a placeholder entry using
         // the device's unit number keeps the current setting visible and selected.
         if (!found)
         {
            i = new ComboItem(mBacking.DeviceName, (int)mDevice.UnitNumber);
            cmbDevice.Items.Add(i);
            cmbDevice.SelectedItem = i;
         }

         mCE.mBmgrSCSI.FillDropdown(cmbNode, mAllowNewSCSI, mDevice);
         mIsActivated = true;

      }
      protected void UpdateStuff()
      {
         // Refreshes the summary only when a device entry is selected.
         ComboItem i = cmbDevice.SelectedItem as ComboItem;
         if (i==null)
         {
            return;
         }

         mCE.UpdateSummary(mToken);

      }
      public override bool Deactivate()
      {

         // Returning false keeps the page open until a device is chosen.
         ComboItem i=cmbDevice.SelectedItem as ComboItem;
         if (i == null)
         {
            MessageBox.ShowError(Res.GetString("VMConfig.HPGenericScsi.SCSIDeviceToUse"), Res.GetString("VMConfig.HPGenericScsi.SCSIDeviceProperties"));
            return false;
         }
         return true;
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
               components.Dispose();
         }
         base.Dispose( disposing );
      }

		#region Windows Form Designer generated code
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPGenericScsi));
         this.staticGrpNode = new System.Windows.Forms.GroupBox();
         this.cmbNode = new System.Windows.Forms.ComboBox();
         this.staticGrpDevice = new System.Windows.Forms.GroupBox();
         this.cmbDevice = new System.Windows.Forms.ComboBox();
         this.staticLblDevice = new System.Windows.Forms.Label();
         this.mGrpConnectable.SuspendLayout();
         this.staticGrpNode.SuspendLayout();
         this.staticGrpDevice.SuspendLayout();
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
         // mChkConnected
         //
         resources.ApplyResources(this.mChkConnected, "mChkConnected");
         //
         // staticGrpNode
         //
         this.staticGrpNode.Controls.Add(this.cmbNode);
         resources.ApplyResources(this.staticGrpNode, "staticGrpNode");
         this.staticGrpNode.Name = "staticGrpNode";
         this.staticGrpNode.TabStop = false;
         //
         // cmbNode
         //
         this.cmbNode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbNode, "cmbNode");
         this.cmbNode.Name = "cmbNode";
         this.cmbNode.SelectedIndexChanged += new System.EventHandler(this.OnNodeChanged);
         //
         // staticGrpDevice
         //
         this.staticGrpDevice.Controls.Add(this.cmbDevice);
         this.staticGrpDevice.Controls.Add(this.staticLblDevice);
         resources.ApplyResources(this.staticGrpDevice, "staticGrpDevice");
         this.staticGrpDevice.Name = "staticGrpDevice";
         this.staticGrpDevice.TabStop = false;
         //
         // cmbDevice
         //
         this.cmbDevice.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.cmbDevice, "cmbDevice");
         this.cmbDevice.Name = "cmbDevice";
         this.cmbDevice.SelectedIndexChanged += new System.EventHandler(this.OnDeviceChanged);
         //
         // staticLblDevice
         //
         resources.ApplyResources(this.staticLblDevice, "staticLblDevice");
         this.staticLblDevice.Name = "staticLblDevice";
         //
         // HPGenericScsi
         //
         this.Controls.Add(this.staticGrpDevice);
         this.Controls.Add(this.staticGrpNode);
         resources.ApplyResources(this, "$this");
         this.Name = "HPGenericScsi";
         this.Controls.SetChildIndex(this.mGrpConnectable, 0);
         this.Controls.SetChildIndex(this.staticGrpNode, 0);
         this.Controls.SetChildIndex(this.staticGrpDevice, 0);
         this.mGrpConnectable.ResumeLayout(false);
         this.staticGrpNode.ResumeLayout(false);
         this.staticGrpDevice.ResumeLayout(false);
         this.ResumeLayout(false);
      }
		#endregion

      private void OnDeviceChanged(object sender, System.EventArgs e)
      {
         // Acts only on a user change made after Activate finished; picking the entry already in
         // the backing does nothing.
         if (mInDeviceChanged || !mIsActivated)
            return;
         mInDeviceChanged = true;

         if(cmbDevice.SelectedItem is ComboItem)
         {
            ComboItem i = cmbDevice.SelectedItem as ComboItem;
            if(i.Key != mBacking.DeviceName)
            {
               // mBacking is the same object as mDevice.Backing, so this changes the device
               // itself. The node list is then refilled from the device before the summary is
               // updated and the page is marked dirty.
               mBacking.DeviceName = i.Key;
               mCE.mBmgrSCSI.FillDropdown(cmbNode, mAllowNewSCSI, mDevice);
               UpdateStuff();
               mCE.MarkDirty(mToken);
            }
         }
         mInDeviceChanged = false;
      }

      private void OnNodeChanged(object sender, System.EventArgs e)
      {
         // ReallyChanged filters out events where the node list still matches mDevice. If
         // DropdownClicked reports failure, the occupied-node error is shown, the list is refilled
         // from mDevice and nothing is marked dirty.
         if (mIsActivated && mCE.mBmgrSCSI.ReallyChanged(cmbNode,mDevice))
         {
            bool result = mCE.mBmgrSCSI.DropdownClicked(cmbNode, mAllowNewSCSI, mDevice);
            if (!result)
            {
               MessageBox.ShowError(Res.GetString("VMConfig.HPGenericScsi.BusNodeOccupiedMsg"),Res.GetString("VMConfig.HPGenericScsi.BusNodeOccupied"));
               mCE.mBmgrSCSI.FillDropdown(cmbNode, mAllowNewSCSI, mDevice);
               return;
            }
            UpdateStuff();
            mCE.MarkDirty(mToken);
         }
      }
   }
}
