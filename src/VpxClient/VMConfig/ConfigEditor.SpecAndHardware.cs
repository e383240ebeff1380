/*
 * Builds and displays the hardware side of the VM configuration editor. ConstructSpec turns either
 * an existing VM's ConfigInfo or a ConfigSpec into the working spec mSpec, recording SCSI, IDE and
 * PCI controller keys along the way. A registrar then attaches a DeviceTagObject and a checked
 * HardwarePage to each device change. Run fills the tabs and shows the dialog. PopulateHardware
 * lists memory, CPU and the tagged device changes, and TweakHardwareItem gives each row its label,
 * font, summary and an icon whose index must match the order set in BuildColumnImages.
 * MakeController adds a new SCSI controller to both mSpec and the list.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Collections.Generic;

using QuabeVia;

using VpxClientUICmds = VpxClient.Common.UiCommands;

using System.IO;
using System.Drawing;
using System.Globalization;
using VpxClient.Common.Localization;
using static VpxClient.Common.Constants;
using VpxClient.Common.Util;
using entities = QuabeVia;
using EvteTo.CustomControls;
using Vmo = Vmomi;
using VmHw = Vmomi.Vm.Device;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig
{
	public partial class ConfigEditor : System.Windows.Forms.Form
	{

		/// <summary>
		/// Picks the class for a new SCSI controller: the type of the first controller found on
		/// buses 0 through 3, otherwise the guest OS's recommended controller, and BusLogic only as
		/// a last resort after the debug assertion.
		/// </summary>
		protected Type ImplicitSCSIControllerType()
      {
         VmHw.VirtualController bus;
         if (mBmgrSCSI != null && mBmgrSCSI.ControllersExtant() > 0)
         {
            for (int bc = 0; bc <= 3; bc++)
            {
               bus = mBmgrSCSI.GetController(bc);
               if (bus != null)
                  return bus.GetType();
            }
         }
         Vmo.Vm.GuestOsDescriptor gosDesc = ConfigHelpers.FindGOS(mSpec.GuestId, mOptions, true);
         if (gosDesc != null)
            return gosDesc.RecommendedSCSIController;
         VpxDebug.Assert(false, "Shouldn't get here - no existing SCSI controllers and no GOS descriptor");
         return typeof(VmHw.VirtualBusLogicController);
      }

      /// <summary>
      /// Returns null without changing anything when asked for an IDE controller, when the bus
      /// already has a controller, or when the limit checker refuses another SCSI controller.
      /// Otherwise it queues an add operation in mSpec, records the key and adds an unselected row
      /// to the hardware list.
      /// </summary>
      protected VmHw.VirtualController MakeController(bool isSCSI, int bus)
      {
         if (!isSCSI)
         {
            VpxDebug.Assert(false, "Trying to create an IDE controller, they are always both present");
            return null;
         }

         if (mBmgrSCSI.GetController(bus) != null)
         {
            VpxDebug.Assert(false, "Trying to create controller for a bus that's already got one");
            return null;
         }
         if (!mLimitChecker.IsDeviceAllowed(typeof(Vmomi.Vm.Device.VirtualSCSIControllerOption)))
         {
            return null;
         }
         
         Type type = ImplicitSCSIControllerType();
         VmHw.VirtualSCSIController controller = (VmHw.VirtualSCSIController)ConfigHelpers.NewInstanceOf(type);
         controller.SharedBus = VirtualSCSIController.Sharing.noSharing;

         Vmo.Vm.Device.VirtualDeviceSpec spec;
         HPSCSICntrl page;
         DeviceTagObject tagObj;

         // Post-decrement: the controller takes the current value and the counter moves on, so if
         // the counter is -5 this controller gets -5 and the next new device gets -6.
         controller.Key = mNextNewDeviceKey--;
         controller.BusNumber = bus;
         // The new controller hangs off the PCI controller key found in ConstructSpec.
         controller.ControllerKey = mPCIKey;

         spec = Vmo.Vm.Device.VirtualDeviceSpec.NewInstance();
         spec.Device = controller;
         spec.Operation_ = Vmo.Vm.Device.VirtualDeviceSpec.Operation.add;
         mSpec.DeviceChange.Append(spec);

         // The key goes into mSCSIKeys so IsSCSIController recognises the new controller straight
         // away.
         VpxDebug.Assert(!mSCSIKeys.Contains(controller.Key), "Trying to create SCSI controller with already existing key");
         mSCSIKeys.Add(controller.Key);

         // The page is scanned and checked before the tag object is built, because NewDeviceName
         // and the row summary depend on that state.
         page = new HPSCSICntrl(this, spec.Device);
         page.ScanOptions();
         VpxDebug.Assert(page.OptionsScanResults == HardwarePage.OptionsStatus.Scanned,
                         "MakeController: Can't happen, new page rejected options");
         page.CheckDeviceStatus();
         VpxDebug.Assert(page.Status == HardwarePage.DeviceStatus.OK, "MakeController: Can't happen, new page not OK");
         tagObj = new DeviceTagObject(spec, page, page.NewDeviceName());
         spec.ClientTag = tagObj;
         AddHardwareItem(tagObj, false);

         return controller;
      }

      /// <summary>
      /// FinishConstruction has to run before the Populate calls. Each list indexed with [0] below
      /// must hold at least one item at this point, or the indexing throws.
      /// </summary>
      public DialogResult Run(Form owner)
      {
         FinishConstruction();
         PopulateHardware();
         PopulateOptions();
         PopulateResources();
         PopulateProfiles();
         PopulateVServices();

         tabs.SelectedTab = mStartWithProfilesTab ? tabProfiles : tabHardware;
         mListOptions.Items[0].Selected = true;
         mListRes.Items[0].Selected = true;
         mListProfiles.Items[0].Selected = true;


         // A suspended VM cannot gain or lose devices, so both buttons are disabled whatever the
         // limit checker allows.
         if (mVMPowerState == Vmo.VirtualMachine.PowerState.suspended)
         {
            btnAdd.Enabled = false;
            btnRemove.Enabled = false;
         }
         else
         {
            btnAdd.Enabled = mLimitChecker.AllowAdd;
            btnRemove.Enabled = mLimitChecker.AllowRemove;
         }

         // In the storage DRS rules-only mode, everything except the options tab is hidden, and
         // inside it only the rules page stays.
         if (mEditorMode == ConfigEditor.EditorMode.CloneDeploy && mEditSDRSRulesOnly)
         {
            string formText = Resource.GetString("EditSDRSRulesForm.Text");
            Text = string.Format(formText, mCloneSpec.Config.Name);

            // Other pages removal
            List<TabPage> pagesToRemove = new List<TabPage>(tabs.TabPages.Count - 1);
            // Pages are gathered first and removed in a second loop, because removing from
            // TabPages while enumerating it would throw.
            foreach (TabPage page in tabs.TabPages)
            {
               if (page != tabOptions) { pagesToRemove.Add(page); }
            }
            foreach (TabPage page in pagesToRemove)
            {
               tabs.TabPages.Remove(page);
            }

            // Other option pages removal
            {
               var optionsToRemove = new List<ListViewItem>();
               foreach (ListViewItem lviOption in mListOptions.Items)
               {
                  // Option items with no tag are kept. Only items tied to a page other than
                  // OPSDRSRulesPage are removed.
                  object optionPage = mListOptions.GetItemTag(lviOption);
                  if ((optionPage != null) && !(optionPage is OPSDRSRulesPage))
                  {
                     optionsToRemove.Add(lviOption);
                  }
               }
               foreach (ListViewItem item in optionsToRemove)
               {
                  mListOptions.Items.Remove(item);
               }
               // Selection is set again because the item selected earlier may have just been
               // removed.
               if (mListOptions.Items.Count > 0)
               {
                  mListOptions.Items[0].Selected = true;
               }
            }
         }
            
         
         return ShowDialog(owner);
      }

      /// <summary>
      /// A missing resource becomes a 1x1 blank bitmap, so every AddColumnImage call still uses a
      /// slot and later image indexes stay aligned.
      /// </summary>
      protected Image SafeGetImage(string path)
      {
         Image rv = Resource.GetImage(path);
         if (rv == null)
            rv = new Bitmap(1, 1);
         return rv;
      }

      protected void BuildColumnImages()
      {
         // This tightly-coupled relationship between index into
         // the column image array, and the hardware page classes
         // is fugly.

         hardwareColumn.AddColumnImage(
            SafeGetImage("icons/Memory"));
         // The order of these calls fixes the indexes TweakHardwareItem uses: memory 0, CPU 1, USB
         // 2, sound 3, floppy 4, CD-ROM 5, NIC 6, SCSI controller 7, SCSI device 8, parallel 9,
         // serial 10, disk 11, display 12, PCI 13, USB device 14.
         hardwareColumn.AddColumnImage(
            SafeGetImage("icons/CPU"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("icons/usb"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("icons/sound"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/floppy"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/cdrom"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/nic"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/scsi"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/scsi_dev"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/parallel"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/serial"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/disk"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/display"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/pci"));
         hardwareColumn.AddColumnImage(
            SafeGetImage("devices/usb_dev"));

         // The options column has its own separate image list, indexed from 0 again.
         colOptions.AddColumnImage(
            SafeGetImage("hostConfig/towerAndMonitor"));
         colOptions.AddColumnImage(
            SafeGetImage("icons/vm-poweron"));
         colOptions.AddColumnImage(
            SafeGetImage("icons/advanced"));
      }
      /// <summary>
      /// Builds the pages that are not tied to a device change (null device): the shared page for
      /// removed devices, memory and CPU.
      /// </summary>
      protected void CreateSpecialPages()
      {
         mPageRemoved = new HPRemoved(this, null);
         // Only the removed page is added to mTagControls here. Memory and CPU pages get there
         // later through AddHardwareItem.
         mTagControls.Add(mPageRemoved);
         mPageRemoved.ScanOptions();
         mPageRemoved.CheckDeviceStatus();

         mPageMemory = new HPMemory(this, null);
         mPageMemory.ScanOptions();
         mPageMemory.CheckDeviceStatus();
         mPageMemory.CheckPrivileges();
         mDtoMemory = new DeviceTagObject(mPageMemory, mPageMemory.NewDeviceName());
         // When a new VM is being created, memory and CPU are marked as added, so their rows show
         // the added label and font.
         if (mEditorMode == ConfigEditor.EditorMode.Create)
            mDtoMemory.op = DeviceOp.Added;

         mPageCPU = new HPVirtualCPU(this, null);
         mPageCPU.ScanOptions();
         mPageCPU.CheckDeviceStatus();
         mPageCPU.CheckPrivileges();
         mDtoCPU = new DeviceTagObject(mPageCPU, mPageCPU.NewDeviceName());
         if (mEditorMode == ConfigEditor.EditorMode.Create)
            mDtoCPU.op = DeviceOp.Added;
      }
      /// <summary>
      /// Answers from the key lists filled by ConstructSpec and extended by MakeController.
      /// </summary>
      public bool IsSCSIController(int controllerKey)
      {
         return mSCSIKeys.Contains(controllerKey);
      }
      public bool IsIDEController(int controllerKey)
      {
         return mIDEKeys.Contains(controllerKey);
      }

      /// <summary>
      /// Registrar for editing existing VMs: the tag object is built from the device itself rather
      /// than marked as added.
      /// </summary>
      protected void NormalDeviceRegistrar(Vmo.Vm.Device.VirtualDeviceSpec spec)
      {
         HardwarePage hPage = FindAndInitializeHPage(spec);

         // We create this unconditionally - if it appears in the device spec, it goes in the hardware tab, too
         DeviceTagObject tagObj = new DeviceTagObject(spec, hPage, spec.Device);
         // A StorageSummaryInfo left in ClientTag is moved into destinationStorage before
         // ClientTag is overwritten, so the storage choice is not lost.
         if (spec.ClientTag is StorageSummaryInfo)
            tagObj.destinationStorage = (StorageSummaryInfo)spec.ClientTag;
         spec.ClientTag = tagObj;
      }
      /// <summary>
      /// Registrar for devices that do not exist yet. Each one is tagged with DeviceOp.Added.
      /// </summary>
      protected void NewDeviceRegistrar(Vmo.Vm.Device.VirtualDeviceSpec spec)
      {
         HardwarePage hPage = FindAndInitializeHPage(spec);

         // We create this unconditionally - if it appears in the device spec, it goes in the hardware tab, too
         DeviceTagObject tagObj = new DeviceTagObject(spec, hPage, DeviceOp.Added);
         if (spec.ClientTag is StorageSummaryInfo)
            tagObj.destinationStorage = (StorageSummaryInfo)spec.ClientTag;
         spec.ClientTag = tagObj;
      }
      /// <summary>
      /// Runs the page's checks in order, and each step happens only if the previous one succeeded:
      /// options scan, then device status unless the options are invalid, then privileges only when
      /// the status is OK.
      /// </summary>
      private HardwarePage FindAndInitializeHPage(Vmo.Vm.Device.VirtualDeviceSpec spec)
      {
         HardwarePage hPage = FindPage(spec.Device);
         if (hPage.OptionsScanResults != HardwarePage.OptionsStatus.Scanned)
            hPage.ScanOptions();
         if (hPage.OptionsScanResults != HardwarePage.OptionsStatus.Invalid)
            hPage.CheckDeviceStatus();
         if (hPage.Status == HardwarePage.DeviceStatus.OK)
            hPage.CheckPrivileges();

         // Any of these failure states swaps the page for HPUnsupported, which carries the failing
         // status. A page whose status is OK or otherwise acceptable is returned as it is.
         if (hPage.Status == HardwarePage.DeviceStatus.InvalidOptions ||
             hPage.Status == HardwarePage.DeviceStatus.InvalidSetting ||
             hPage.Status == HardwarePage.DeviceStatus.UnsupportedDevice ||
             hPage.Status == HardwarePage.DeviceStatus.UnsupportedBacking ||
             hPage.Status == HardwarePage.DeviceStatus.UnsupportedController)
         {

            hPage = new HPUnsupported(this, spec.Device, hPage.Status);
         }
         return hPage;
      }
      /// <summary>
      /// Starts from an existing VM's configuration. The controller keys are gathered first because
      /// device registration and later controller checks depend on them.
      /// </summary>
      protected void ConstructSpec(Vmomi.Vm.ConfigInfo config)
      {
         VpxDebug.Assert(config != null, "VM.GetConfig() failed!");
         mSCSIKeys = new List<int>();
         mIDEKeys = new List<int>();
         mPCIKey = null;
         foreach (Vmomi.Vm.Device.VirtualDevice dev in config.Hardware.Device)
         {
            if (dev is VmHw.VirtualSCSIController)
               mSCSIKeys.Add(dev.Key);
            else if (dev is VmHw.VirtualIDEController)
               mIDEKeys.Add(dev.Key);
            else if (dev is VmHw.VirtualPCIController)
            {
               // Only one PCI controller is expected. If there are more, the last one seen wins.
               VpxDebug.Assert(mPCIKey == null, "Found more than one PCI controller!");
               mPCIKey = dev.Key;
            }
         }

         // Edit and CloneDeploy treat devices as existing. Every other mode treats them as new
         // additions.
         if (mEditorMode == ConfigEditor.EditorMode.Edit ||
             mEditorMode == ConfigEditor.EditorMode.CloneDeploy)
            mSpec = ConfigHelpers.CreateSpec(config, new ConfigHelpers.DeviceSpecRegistrar(this.NormalDeviceRegistrar));
         else
            mSpec = ConfigHelpers.CreateSpec(config, new ConfigHelpers.DeviceSpecRegistrar(this.NewDeviceRegistrar));

         // A null VM means the editor is working on a clone. The clone spec must be set, and its
         // datastore, if any, becomes the bare path prefix, for example "[ds1]" for a datastore
         // named ds1.
         if (VM == null)
         {
         	VpxDebug.Assert (mCloneSpec != null, "CE is started from Clone VM Wizard but the mCloneSpec is not set!");            
            mSpec.Files = Vmo.Vm.FileInfo.NewInstance();
            if ( mCloneSpec.Location.Datastore != null )
            {
	            Vmo.Datastore datastore = mCloneSpec.Location.Datastore;
	            Vmo.Datastore.Info dsInfo = VpxClientUICmds.Datastore.GetDatastoreInfo(datastore);
	            mSpec.Files.VmPathName = "[" + dsInfo.Name + "]";
	         }
         }

         // The CPUID mask is cloned, so edits in the editor do not change the config that was
         // passed in.
         mCPUID = (Vmo.Host.CpuIdInfoArray)config.CpuFeatureMask.ValueClone();
         if (config.VAppConfig != null && config.VAppConfig.Property != null)
         {
            // Two separate copies of the vApp properties are kept: the untouched original and the
            // copy being edited.
            mOrigProperties = (Vmo.VApp.PropertyInfoArray)config.VAppConfig.Property.ValueClone();
            mEditedProperties = (Vmo.VApp.PropertyInfoArray)config.VAppConfig.Property.ValueClone();
         }
      }
      /// <summary>
      /// Starts from a spec that has not been created yet. Controller keys come from the spec's
      /// device changes and from the option's default devices, and every device is registered as
      /// new.
      /// </summary>
      protected void ConstructSpec(Vmomi.Vm.ConfigSpec origSpec)
      {
         mSCSIKeys = new List<int>();
         mIDEKeys = new List<int>();

         foreach (Vmomi.Vm.Device.VirtualDeviceSpec dev in origSpec.DeviceChange)
         {
            if (dev.Device is VmHw.VirtualSCSIController)
               mSCSIKeys.Add(dev.Device.Key);
            else if (dev.Device is VmHw.VirtualIDEController)
               mIDEKeys.Add(dev.Device.Key);
         }
         foreach (Vmomi.Vm.Device.VirtualDevice dev in mOptions.DefaultDevice)
         {
            if (dev is Vmomi.Vm.Device.VirtualSCSIController)
               mSCSIKeys.Add(dev.Key);
            else if (dev is Vmomi.Vm.Device.VirtualIDEController)
               mIDEKeys.Add(dev.Key);
         }

         mSpec = ConfigHelpers.CreateSpec(origSpec, mOptions, new ConfigHelpers.DeviceSpecRegistrar(this.NewDeviceRegistrar));

         // A CPUID mask in the incoming spec is not carried over. The mask is taken from the guest
         // OS descriptor instead, which must be found or the next lines throw.
         VpxDebug.Assert((origSpec.CpuFeatureMask == null || origSpec.CpuFeatureMask.Count == 0),
               "Non-null CPUID Feature Mask not supported in EditBeforeCreate case");
         Vmo.Vm.GuestOsDescriptor gd = ConfigHelpers.FindGOS(origSpec.GuestId, mOptions, true);
         mCPUID = (Vmo.Host.CpuIdInfoArray)gd.CpuFeatureMask.ValueClone();
      }

      /// <summary>
      /// When the user may change settings and the host supports it, an exec usage of hvAuto
      /// together with MMU usage on is upgraded to hvOn. Both comparisons ignore case against the
      /// server enum names.
      /// </summary>
      protected void AmendSpec()
      {
         if (mPrivileges.Settings && mHostCapability != null && mHostCapability.VirtualExecUsageSupported &&
            string.Compare(mSpec.Flags.VirtualExecUsage_, QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.FlagInfo.VirtualExecUsage.hvAuto), true) == 0 &&
            string.Compare(mSpec.Flags.VirtualMmuUsage_, QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.FlagInfo.VirtualMmuUsage.on), true) == 0)
         {
            mSpec.Flags.VirtualExecUsage_ = QuabeVia.Utils.TypeOps.ServerGivenEnumName(Vmomi.Vm.FlagInfo.VirtualExecUsage.hvOn);
         }
      }

      protected void OnDebugDumpEnv(object sender, EventArgs args)
      {
         DoDebugDumpEnv();
      }
      /// <summary>
      /// The form is disabled and the wait cursor shown while the trace is written, and both are
      /// restored afterwards. The numbers passed to the dump helpers are indentation widths.
      /// </summary>
      protected void DoDebugDumpEnv()
      {
         this.Cursor = Cursors.WaitCursor;
         this.Enabled = false;
         entities.Utils.Log.Trace("Config Editor Debug Dump:");
         if (null == VM)
            entities.Utils.Log.Trace("   constructed without a VM");
         else
            entities.Utils.Log.Trace("   VM Suid " + this.VM.Suid + ", name " + VM.GetName());
         entities.Utils.Log.Trace("   Env Browser Suid " + EnvBrowser.Suid);
         ConfigHelpers.DumpOptions(Options, 3);
         entities.Utils.Log.Trace("   ConfigTarget:");
         ConfigHelpers.DumpTargets(Target, 6);
         this.Cursor = Cursors.Default;

         this.Enabled = true;
      }

      protected void OnDebugDumpGOSList(object sender, EventArgs args)
      {
         DoDebugDumpGOSList(false);
      }
      protected void OnDebugDumpGOSListFull(object sender, EventArgs args)
      {
         DoDebugDumpGOSList(true);
      }
      /// <summary>
      /// The full flag is passed through to DumpGOSList, which decides how much of each descriptor
      /// to trace.
      /// </summary>
      protected void DoDebugDumpGOSList(bool full)
      {
         this.Cursor = Cursors.WaitCursor;
         this.Enabled = false;
         entities.Utils.Log.Trace("Config Editor GOS Dump:");
         ConfigHelpers.DumpGOSList(mOptions.GuestOSDescriptor, 3, full);
         this.Cursor = Cursors.Default;

         this.Enabled = true;
      }

      /// <summary>
      /// Reports whether the guest OS supports hot-add and hot-remove next to the current spec
      /// settings, and copies the report to the clipboard before showing it.
      /// </summary>
      protected void OnDebugDisplayHotplugLogic(object sender, EventArgs args)
      {
         Vmo.Vm.GuestOsDescriptor gos = GOSDescriptor;

         string info = "ConfigOption version: " + mOptions.Version + "\r\n";
         string line = "GOS: " + gos.Id + " (" + gos.FullName + ")\r\n";
         info += line;

         info += "\r\n";

         line = "  SupportsMemoryHotAdd: " + gos.SupportsMemoryHotAdd.ToString() + "\r\n";
         info += line;
         line = "  SupportsCpuHotAdd:    " + gos.SupportsCpuHotAdd.ToString() + "\r\n";
         info += line;
         line = "  SupportsCpuHotRemove: " + gos.SupportsCpuHotRemove.ToString() + "\r\n";
         info += line;

         info += "\r\n";
         line = "Memory hotadd setting: " + mSpec.MemoryHotAddEnabled.ToString() + "\r\n";
         info += line;
         line = "CPU hotadd setting:    " + mSpec.CpuHotAddEnabled.ToString() + "\r\n";
         info += line;
         line = "CPU hotremove setting: " + mSpec.CpuHotRemoveEnabled.ToString() + "\r\n";
         info += line;

         // The clipboard gets the text before the closing note is appended, so the note appears
         // only in the message box.
         Clipboard.Clear();
         Clipboard.SetText(info);
         info += "\r\n(This information has been copied to the clipboard.)";

         MessageBox.Show(this, info, "Hotplug Analysis");
      }
		
      /// <summary>
      /// The checks run in this fixed order and the first page class that accepts the device wins,
      /// so moving a line changes which page a device gets.
      /// </summary>
      protected HardwarePage FindPage(VmHw.VirtualDevice dev)
      {
         if (HPAudio.HandlesDevice(dev)) { return new HPAudio(this, dev); }
         if (HPCdrom.HandlesDevice(dev)) { return new HPCdrom(this, dev); }
         if (HPFloppy.HandlesDevice(dev)) { return new HPFloppy(this, dev); }
         if (HPGenericScsi.HandlesDevice(dev)) { return new HPGenericScsi(this, dev); }
         if (HPNic.HandlesDevice(dev)) { return new HPNic(this, dev); }
         if (HPParallel.HandlesDevice(dev)) { return new HPParallel(this, dev); }
         if (HPSCSICntrl.HandlesDevice(dev)) { return new HPSCSICntrl(this, dev); }
         if (HPSerial.HandlesDevice(dev)) { return new HPSerial(this, dev); }
         if (HPUSB.HandlesDevice(dev)) { return new HPUSB(this, dev); }
         if (HPUSBXHCI.HandlesDevice(dev)) { return new HPUSBXHCI(this, dev); }
         if (HPUSBDevice.HandlesDevice(dev)) { return new HPUSBDevice(this, dev); }
         if (HPVideo.HandlesDevice(dev)) { return new HPVideo(this, dev); }
         if (HPVirtualDisk.HandlesDevice(dev)) { return new HPVirtualDisk(this, dev); }
         if (HPVMIROM.HandlesDevice(dev)) { return new HPVMIROM(this, dev);}
         if (HPPCI.HandlesDevice(dev)) { return new HPPCI(this, dev); }
         if (HPVMCI.HandlesDevice(dev)) { return new HPVMCI(this, dev); }

         // DefaultHardwarePage is the fallback. The assertion only flags devices that even the
         // default page does not claim, and the page is still created for them.
         VpxDebug.Assert(DefaultHardwarePage.HandlesDevice(dev), "No hardware page, even the default, likes device '" + dev.ToString() + "' of type '" + dev.GetType().ToString() + "'");

         // Fallback, can't handle it at all
         return new DefaultHardwarePage(this, dev);
      }

      /// <summary>
      /// Rows hidden outside show-all mode are skipped. For every other row, this rebuilds the
      /// label, summary, font and icon from the tag object's current state.
      /// </summary>
      protected void TweakHardwareItem(DeviceTagObject dto)
      {
         if (!mShowAllMode && !dto.showAlways)
            return;

         ListViewItem lvi = dto.item;
         HardwarePage hp  = dto.page;

         VpxDebug.Assert(lvi != null, "TweakHardwareItem on a dto with no item!");
         VpxDebug.Assert(hp != null, "TweakHardwareItem on a dto with no page!");
         if (lvi == null || hp == null)
            return;

         string label;
         // The label comes from the first source available: the tag's own label, then the owning
         // device's label, then a new device name that is also stored in dto.label. If none of
         // these works, a visible placeholder is used.
         if (dto.label != string.Empty)
         {
            label = dto.label;
         }
         else if (dto.owner != null)
         {
            if (dto.owner.Device.DeviceInfo != null && dto.owner.Device.DeviceInfo.Label != string.Empty)
               label = dto.owner.Device.DeviceInfo.Label;
            else if (dto.page != null)
            {
               dto.label = dto.page.NewDeviceName();

               if (dto.label != string.Empty)
                  label = dto.label;
               else
               {
                  VpxDebug.Assert(false, "TweakHardwareItem: No label, no device label, no new device label");
                  label = "XXX INVALID XXX";
               }
            }
            else
            {
               VpxDebug.Assert(false, "TweakHardwareItem: No label, no page");
               label = "XXX INVALID XXX";
            }
         }
         else
         {
            VpxDebug.Assert(false, "TweakHardwareItem: No label, no device");
            label = "XXX INVALID XXX";
         }

         // The summary comes from the page unless the row is removed or replaced, in which case a
         // fixed text takes its place.
         string summary = hp.SummarizeDevice();
         Font font = smFontNormal;

         switch (dto.op)
         {
            case DeviceOp.Edited:
               label = string.Format(CultureInfo.CurrentCulture, smEdited, label);
               font = smFontEdited;
               break;
            case DeviceOp.Added:
               label = string.Format(CultureInfo.CurrentCulture, smAdded, label);
               font = smFontAdded;
               break;
            case DeviceOp.Replacement:
               label = string.Format(CultureInfo.CurrentCulture, smReplacement, label);
               font = smFontAdded;
               break;
            case DeviceOp.Removed:
               // A removal that also destroys files is shown as deleted. A plain removal is shown
               // as removed.
               if (dto.owner.FileOperation_ == Vmomi.Vm.Device.VirtualDeviceSpec.FileOperation.destroy)
               {
                  label = string.Format(CultureInfo.CurrentCulture, smDeleted, label);
                  summary = Resource.GetString("CfgEdit.HPRemoved.DeletedSummary");
               }
               else
               {
                  label = string.Format(CultureInfo.CurrentCulture, smRemoved, label);
                  summary = Resource.GetString("CfgEdit.HPRemoved.RemovedSummary");
               }
               font = smFontRemoved;
               break;
            case DeviceOp.Replaced:
               label = string.Format(CultureInfo.CurrentCulture, smReplaced, label);
               summary = Resource.GetString("CfgEdit.HPRemoved.ReplacedSummary");
               font = smFontRemoved;
               break;
            case DeviceOp.Nop:
               font = smFontNormal;
               break;
         }

         // Both text sub-items were created by AddHardwareItem, so both are expected to be present
         // here.
         TextObject to = mListViewHardware.GetObject(lvi.SubItems[0]) as TextObject;
         
         TextObject to2 = mListViewHardware.GetObject(lvi.SubItems[1]) as TextObject;

         to.TextList[0] = label;
         to.Invalidate();

         to2.TextList[0] = summary;
         to2.Invalidate();

         lvi.Text = label;
         lvi.UseItemStyleForSubItems = true;
         lvi.Font = font;

         // The indexes match the order set in BuildColumnImages. Both USB controller pages share
         // index 2. Any page not listed, such as HPVMCI, HPVMIROM, HPUnsupported or the default
         // page, falls through to 11, the disk image.
         if (hp is HPMemory) { to.ImageIndex = 0; return; }
         if (hp is HPVirtualCPU) { to.ImageIndex = 1; return; }
         if (hp is HPUSB || hp is HPUSBXHCI) { to.ImageIndex = 2; return; }
         if (hp is HPAudio) { to.ImageIndex = 3; return; }
         if (hp is HPFloppy) { to.ImageIndex = 4; return; }
         if (hp is HPCdrom) { to.ImageIndex = 5; return; }
         if (hp is HPNic) { to.ImageIndex = 6; return; }
         if (hp is HPSCSICntrl) { to.ImageIndex = 7; return; }
         if (hp is HPGenericScsi) { to.ImageIndex = 8; return; }
         if (hp is HPParallel) { to.ImageIndex = 9; return; }
         if (hp is HPSerial) { to.ImageIndex = 10; return; }
         if (hp is HPVirtualDisk) { to.ImageIndex = 11; return; }
         if (hp is HPVideo) { to.ImageIndex = 12; return; }
         if (hp is HPPCI) { to.ImageIndex = 13; return; }
         if (hp is HPUSBDevice) { to.ImageIndex = 14; return; }
         to.ImageIndex = 11;
      }

      /// <summary>
      /// The row starts with placeholder text. TweakHardwareItem then fills in the real label and
      /// icon, and the item is selected, if asked, before it is added to the list.
      /// </summary>
      private void AddHardwareItem(DeviceTagObject dto, bool select)
      {
         System.Windows.Forms.ListViewItem lvi = new System.Windows.Forms.ListViewItem();
         // Each added row also registers its page in mTagControls.
         mTagControls.Add(dto.page);
         ItemInfo itemInfo = mListViewHardware.CreateItemInfo(dto);
         itemInfo.Style = ItemStyle.RowSelect | ItemStyle.FullRowSelect;
         lvi.Tag = itemInfo;
         lvi.UseItemStyleForSubItems = true;
         dto.item = lvi;

         TextObject to = mListViewHardware.AddTextSubItem(lvi, string.Empty, 0, "XXX MISSING LABEL XXX");
         to.ImageIndex = 0;

         mListViewHardware.AddTextSubItem(lvi, string.Empty, 1, string.Empty);

         lvi.Text = "XXX MISSING LABEL XXX";

         TweakHardwareItem(dto);

         if (select)
         {
            lvi.Selected = true;
         }

         mListViewHardware.Items.Add(lvi);
      }

      /// <summary>
      /// The list is rebuilt from scratch inside BeginUpdate and EndUpdate. Memory is selected only
      /// when no page was already selected, and SelectCurrentPage restores the selection at the
      /// end.
      /// </summary>
      protected void PopulateHardware()
      {
         mListViewHardware.BeginUpdate();

         mListViewHardware.Items.Clear();

         bool selectMemory = true;

         if (mCurrentSelectedPage != null)
         {
            selectMemory = false;
         }

         AddHardwareItem(mDtoMemory, selectMemory);
         // The CPU row appears only when the spec has more than one CPU or the options allow more
         // than one CPU count.
         if (mSpec.NumCPUs > 1 || mOptions.HardwareOptions.NumCPU.Count > 1)
            AddHardwareItem(mDtoCPU, false);

         foreach (Vmo.Vm.Device.VirtualDeviceSpec dev in mSpec.DeviceChange)
         {
            DeviceTagObject dto = dev.ClientTag as DeviceTagObject;
            VpxDebug.Assert(dto != null, "DeviceSpec clientTag was not a DeviceTagObject");
            if (dto != null)
            {
               // Devices not shown get a null item, so they are marked as having no row in the
               // list.
               if (mShowAllMode || dto.showAlways)
                  AddHardwareItem(dto, false);
               else
                  dto.item = null;
            }
         }

         mListViewHardware.EndUpdate();

         SelectCurrentPage();
      }
      /// <summary>
      /// Handles the selection change. A cleared selection is undone when the current page refuses
      /// to deactivate.
      /// </summary>
      private void OnHardwareAfterSelect(object sender,
                             EvteTo.CustomControls.ListViewEventArgs e)
      {
         // sForcingSelection stops the reselection below from re-entering this handler.
         if (sForcingSelection)
            return;

         // This flag is set after a forced reselection, so the next selection event is ignored
         // once and the flag is cleared.
         if (sAvoidDoubleSelectionChanged)
         {
            sAvoidDoubleSelectionChanged = false;
            return;
         }
         // Only a cleared selection (null item) is checked. If the current page will not give up
         // focus, its row is selected again and the hardware view is refreshed.
         if ((e.Item == null) && (mCurrentSelectedPage != null) && !mCurrentSelectedPage.page.Deactivate())
         {
            sForcingSelection = true;
            if (mCurrentSelectedPage.item != null)
               mCurrentSelectedPage.item.Selected = true;
            sForcingSelection = false;
            sAvoidDoubleSelectionChanged = true;
            UpdateHardware();
         }
      }
   }
}
