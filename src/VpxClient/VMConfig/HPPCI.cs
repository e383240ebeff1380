/*
 * Edits a virtual machine's PCI passthrough device on one page of the hardware configuration
 * editor. ScanOptions finds the passthrough device option and its device backing option.
 * CheckDeviceStatus turns that result, and the device's own backing, into a device status.
 * Activate saves the original device once, fills the drop-down with the target's passthrough
 * devices, and adds the original if the target no longer lists it. Choosing an entry writes a new
 * backing onto the device and marks the editor dirty. A warning panel appears while the memory
 * reservation is below the memory size, and BeforeAdd or the button raises the reservation to
 * match.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using VpxClientCommon.Util;
using VpxClient.VMConfig.HWzInternals.Pci;
using VpxClient.Common.Localization;



namespace VpxClient.VMConfig
{

public class HPPCI : HardwarePage
{
      private String mSummaryFormat;
      private String mSummaryUnavailable;
      
      private Vmomi.Vm.Device.VirtualPCIPassthroughOption                    mPCIPassthroughOption;
      private Vmomi.Vm.Device.VirtualPCIPassthroughOption.DeviceBackingOption mPCIBackingOption;
      private Vmomi.Vm.Device.VirtualPCIPassthrough                          mPciDevice;
      private Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo        mPciBacking;

      /// <summary>
      /// Snapshot taken on the first Activate only; once set it is never replaced, so later
      /// activations compare against the state the page first saw.
      /// </summary>
      private Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo        mOriginalBacking = null;
      private Vmomi.Vm.Device.VirtualPCIPassthrough                          mOriginalDevice = null;

      private System.ComponentModel.IContainer components = null;
      private GroupBox groupBox1;
      private Label label1;
      private ComboBox mDevicesCmb;
      private PictureBox mWarningPict;
      private Label label2;
      private Panel mPanelReservation;
      private Label label4;
      private Button mButtonEqual;
      private Label label3;
      private PictureBox mWarningPict2;
      
      public HPPCI()
      {
         InitializeComponent();
      }
      /// <summary>
      /// The cast throws for any device that is not a VirtualPCIPassthrough, which is the test
      /// HandlesDevice makes.
      /// </summary>
      public HPPCI(ConfigEditor ce, Vmomi.Vm.Device.VirtualDevice device)
         : base(ce, device)
      {
      	InitializeComponent();
		
        mWarningPict.Image  = Resource.GetImage("icons/warning");
        mWarningPict2.Image  = Resource.GetImage("icons/warning");
        mSummaryFormat      = Resource.GetString("VMConfig.HPPCI.SummaryPattern");
        mSummaryUnavailable = Resource.GetString("VMConfig.HPPCI.SummaryUnavailable");
         mPciDevice = (Vmomi.Vm.Device.VirtualPCIPassthrough) device;
     }


      public static bool HandlesDevice(Vmomi.Vm.Device.VirtualDevice dev)
      {
         return dev is Vmomi.Vm.Device.VirtualPCIPassthrough;
      }

      /// <summary>
      /// If several passthrough options exist, the last one wins and the debug assert flags it.
      /// Only the first DeviceBackingOption is kept. A missing passthrough option is only traced
      /// here and leaves the options status alone; CheckDeviceStatus then reports
      /// UnsupportedDevice.
      /// </summary>
      public override void ScanOptions()
      {
         mPCIPassthroughOption = null;
         foreach(Vmomi.Vm.Device.VirtualDeviceOption opt in mCE.Options.HardwareOptions.VirtualDeviceOption) {
            if(opt is Vmomi.Vm.Device.VirtualPCIPassthroughOption){
               VpxDebug.Assert(mPCIPassthroughOption == null, "HPPCI: Two PCIPassthrough options found!");
               mPCIPassthroughOption = (Vmomi.Vm.Device.VirtualPCIPassthroughOption) opt;
            }
         }
         if(mPCIPassthroughOption == null) {
            QuabeVia.Utils.Log.Trace("HPPCI: PCIPassthroughOption is not present");
         }
         else {
            foreach(Vmomi.Vm.Device.VirtualDeviceOption.BackingOption backing in mPCIPassthroughOption.BackingOption_) {
               if(backing is Vmomi.Vm.Device.VirtualPCIPassthroughOption.DeviceBackingOption){
                  mPCIBackingOption = (Vmomi.Vm.Device.VirtualPCIPassthroughOption.DeviceBackingOption) backing;
                  break;
               }
            }
            if (mPCIBackingOption == null) {
               QuabeVia.Utils.Log.Trace("HPPCI: DeviceBackingOption not present.");
               mOptionsStatus = OptionsStatus.Invalid;
            }
         }
         base.ScanOptions();
      }

      /// <summary>
      /// The order of checks decides which status is reported: invalid options come first, then a
      /// missing passthrough option, then the backing type. Only a recognized backing reaches the
      /// base check.
      /// </summary>
      public override void CheckDeviceStatus()
      {
         if (mOptionsStatus == OptionsStatus.Invalid) {
            mStatus = DeviceStatus.InvalidOptions;
         }
         else if (mPCIPassthroughOption == null){
            mStatus = DeviceStatus.UnsupportedDevice;
         }
         else {
            // The 'as' cast yields null for any other backing type instead of throwing, which
            // selects UnsupportedBacking below.
            mPciBacking = mDevice.Backing as Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo;
            if (mPciBacking == null) {
               QuabeVia.Utils.Log.Trace("HPPCI: Unrecognized backing");
               mStatus = DeviceStatus.UnsupportedBacking;
            }
            else {
               base.CheckDeviceStatus();
            }
         }
      }

      public override String NewDeviceName()
      {
         return Resource.GetString("VMConfig.HPPCI.NewDevice");
      }

      /// <summary>
      /// The vendor, device name and device id fill the summary pattern, with the id in uppercase
      /// hex, for example 255 becomes "FF". A backing whose Id is not on the target uses the
      /// unavailable pattern with that Id instead.
      /// </summary>
      public override String SummarizeDevice()
      {
         if (mPciBacking != null) {
            Vmomi.Vm.PciPassthroughInfo info = FindTarget(mPciBacking);
            if(info != null) {
                return String.Format(mSummaryFormat, info.PciDevice.VendorName, info.PciDevice.DeviceName, info.PciDevice.DeviceId.ToString("X"));
            } else {
                return String.Format(mSummaryUnavailable, mPciBacking.Id);
            }
         } else {
            return String.Empty;
         }
      }

      public override void Activate(Object token)
      {
         base.Activate(token);
         // Cleared while the list is refilled, so the SelectedIndexChanged handler ignores these
         // programmatic selections and neither rewrites the backing nor marks the editor dirty.
         mIsActivated = false;
         // The backing is cloned and assigned separately, so the snapshot holds its own cloned
         // backing object.
         if (mOriginalBacking == null) {
            mOriginalDevice = (Vmomi.Vm.Device.VirtualPCIPassthrough) mPciDevice.ValueClone();
            mOriginalBacking = (Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo) mOriginalDevice.Backing.ValueClone();
            mOriginalDevice.Backing = mOriginalBacking;
         }
         mDevicesCmb.Items.Clear();
         int originalIndex = -1;
         int currentIndex = -1;
         // If several target devices share the backing's Id, the last one stays selected.
         foreach (Vmomi.Vm.PciPassthroughInfo info in mCE.Target.PciPassthrough)
         {
             int index = mDevicesCmb.Items.Add(new PciDeviceInfoItem(info));
             if (TargetMatch(mPciBacking, info)) {
                     currentIndex = index;
                     mDevicesCmb.SelectedIndex = index;
             }
             if (TargetMatch(mOriginalBacking, info)) {
                     originalIndex = index;
             }
         }
         // Example: the target lists two devices and neither matches the original. The original is
         // added at index 2, and if the current backing matched nothing either, it must be the
         // original, so index 2 is selected.
         if (originalIndex < 0) {
                PciDeviceInfoItem item = new PciDeviceInfoItem(mOriginalDevice);
                originalIndex = mDevicesCmb.Items.Add(item);
                if (currentIndex <0 ) {
                        VpxDebug.Assert(mOriginalBacking.IsEquivalent(mPciBacking), "HPPCI: Current backing is not available but not the original!");
                        mDevicesCmb.SelectedIndex = originalIndex;
                }
         }
         mDevicesCmb.Enabled = true;
         mPanelReservation.Visible = !IsMemoryReservationOk();
         VpxDebug.Assert(mDevicesCmb.SelectedItem != null);
         mIsActivated = true;
     }
      /// <summary>
      /// Refuses to leave the page while no device is selected, and returns focus to the list.
      /// </summary>
      public override bool Deactivate()
      {
         if (mDevicesCmb.SelectedItem == null) {
            Dialogs.ShowError(Resource.GetString("VMConfig.HPPCI.NoPCISelectedWarning"), Resource.GetString("Common.Util.Warning"));
            mDevicesCmb.Focus();
            return false;
         }
         return true;
      }

      /// <summary>
      /// Devices are matched only by Id; the other backing fields play no part.
      /// </summary>
      private bool TargetMatch(Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo backing, Vmomi.Vm.PciPassthroughInfo info) {
         if (info.PciDevice.Id == backing.Id) {
                 return true;
         }
         return false;
      }

      /// <summary>
      /// Returns the first target device with the same Id, or null when the target no longer offers
      /// it.
      /// </summary>
      private Vmomi.Vm.PciPassthroughInfo FindTarget(Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo backing) {
         foreach (Vmomi.Vm.PciPassthroughInfo info in mCE.Target.PciPassthrough) {
            if (TargetMatch(backing, info)) {
               return info;
            }
         }
         return null;
      }

     /// <summary>
     /// The device id is stored in lowercase hex here, while the summary shows it in uppercase.
     /// </summary>
     private void mDevicesCmb_SelectedIndexChanged(object sender, EventArgs e)
     {
     	PciDeviceInfoItem pci;
     	if (mIsActivated) {
     		pci = mDevicesCmb.SelectedItem as PciDeviceInfoItem;
     		if (pci.Available) {
     			Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo backing = new Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo();
     			Vmomi.Vm.PciPassthroughInfo info = pci.PciPassthroughInfo;
     			Vmomi.Host.PciDevice pciDevice = info.PciDevice;
     			backing.SystemId  = info.SystemId;
     			backing.DeviceName = pciDevice.DeviceName;
     			backing.DeviceId = pciDevice.DeviceId.ToString("x");
            	backing.Id = pciDevice.Id;
            	backing.VendorId = pciDevice.VendorId;
            	mDevice.Backing = backing;
     		} else {
     		// An unavailable entry restores a fresh clone of the original backing, so later edits
     		// to the device cannot reach the snapshot.
     		mDevice.Backing = (Vmomi.Vm.Device.VirtualPCIPassthrough.DeviceBackingInfo) mOriginalBacking.ValueClone();
     		}
     		// Any selection made after activation marks the editor dirty, even one that picks the
     		// same device again.
     		mCE.MarkDirty(mToken);
     	}
     }
	
     // We need to match the memory reservation with the memory size
     public override void BeforeAdd()
     {
         EnsureMemoryReservation();
     }

     /// <summary>
     /// Makes the reservation equal to the memory size; it does nothing when there is no output
     /// spec.
     /// </summary>
     private void EnsureMemoryReservation()
     {
         if (mCE.OutSpec != null)
         {
             mCE.OutSpec.MemoryAllocation.Reservation = mCE.OutSpec.MemoryMB;
         }
     }

     private bool IsMemoryReservationOk()
     {
         bool ok = true;
         if (mCE.OutSpec != null)
         {
             long? res = mCE.OutSpec.MemoryAllocation.Reservation;
             long? mem = mCE.OutSpec.MemoryMB;
             // With nullable values the comparison is false whenever either side is null, so a
             // missing value counts as OK. Example: reservation 512 with memory 1024 gives false.
             if (res < mem && res != null && mem != null)
             {
                 ok = false;
             }
         }
         return ok;
     }
     
     /// <summary>
     /// The panel is hidden right away, without checking the reservation again.
     /// </summary>
     private void mButtonEqual_Click(object sender, EventArgs e)
     {
        EnsureMemoryReservation();
        mPanelReservation.Visible = false;
     }

     protected override void Dispose(bool disposing)
     {
        if (disposing && components != null) {
           components.Dispose();
        }
        base.Dispose(disposing);
     }

     /// <summary>
     /// Builds the controls, applies their text and layout from this class's resources, and
     /// connects the combo-box and button handlers.
     /// </summary>
     private void InitializeComponent()
     {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HPPCI));
        this.groupBox1 = new GroupBox();
        this.mDevicesCmb = new ComboBox();
        this.label1 = new Label();
        this.mWarningPict = new PictureBox();
        this.label2 = new Label();
        this.mPanelReservation = new Panel();
        this.label4 = new Label();
        this.mButtonEqual = new Button();
        this.label3 = new Label();
        this.mWarningPict2 = new PictureBox();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mWarningPict)).BeginInit();
        this.mPanelReservation.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mWarningPict2)).BeginInit();
        this.SuspendLayout();
        //
        // groupBox1
        //
        this.groupBox1.Controls.Add(this.mDevicesCmb);
        this.groupBox1.Controls.Add(this.label1);
        resources.ApplyResources(this.groupBox1, "groupBox1");
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.TabStop = false;
        //
        // mDevicesCmb
        //
        this.mDevicesCmb.DropDownStyle = ComboBoxStyle.DropDownList;
        this.mDevicesCmb.FormattingEnabled = true;
        resources.ApplyResources(this.mDevicesCmb, "mDevicesCmb");
        this.mDevicesCmb.Name = "mDevicesCmb";
        this.mDevicesCmb.SelectedIndexChanged += new EventHandler(this.mDevicesCmb_SelectedIndexChanged);
        //
        // label1
        //
        resources.ApplyResources(this.label1, "label1");
        this.label1.Name = "label1";
        //
        // mWarningPict
        //
        resources.ApplyResources(this.mWarningPict, "mWarningPict");
        this.mWarningPict.Name = "mWarningPict";
        this.mWarningPict.TabStop = false;
        //
        // label2
        //
        resources.ApplyResources(this.label2, "label2");
        this.label2.Name = "label2";
        //
        // mPanelReservation
        //
        this.mPanelReservation.Controls.Add(this.label4);
        this.mPanelReservation.Controls.Add(this.mButtonEqual);
        this.mPanelReservation.Controls.Add(this.label3);
        this.mPanelReservation.Controls.Add(this.mWarningPict2);
        resources.ApplyResources(this.mPanelReservation, "mPanelReservation");
        this.mPanelReservation.Name = "mPanelReservation";
        //
        // label4
        //
        resources.ApplyResources(this.label4, "label4");
        this.label4.Name = "label4";
        //
        // mButtonEqual
        //
        resources.ApplyResources(this.mButtonEqual, "mButtonEqual");
        this.mButtonEqual.Name = "mButtonEqual";
        this.mButtonEqual.UseVisualStyleBackColor = true;
        this.mButtonEqual.Click += new EventHandler(this.mButtonEqual_Click);
        //
        // label3
        //
        resources.ApplyResources(this.label3, "label3");
        this.label3.Name = "label3";
        //
        // mWarningPict2
        //
        resources.ApplyResources(this.mWarningPict2, "mWarningPict2");
        this.mWarningPict2.Name = "mWarningPict2";
        this.mWarningPict2.TabStop = false;
        //
        // HPPCI
        //
        resources.ApplyResources(this, "$this");
        this.AutoScaleMode = AutoScaleMode.Font;
        this.Controls.Add(this.mPanelReservation);
        this.Controls.Add(this.label2);
        this.Controls.Add(this.mWarningPict);
        this.Controls.Add(this.groupBox1);
        this.Name = "HPPCI";
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mWarningPict)).EndInit();
        this.mPanelReservation.ResumeLayout(false);
        this.mPanelReservation.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.mWarningPict2)).EndInit();
        this.ResumeLayout(false);
     }
     
	}

} // End of namespace VpxClient.VMConfig
