/*
 * Implements a wizard page where the user names a new virtual disk, sets its capacity, picks a
 * provisioning type and chooses a datastore, either alongside the VM's configuration file or one
 * picked in a browser dialog. The page keeps its controls in step with a shared DiskBuilder:
 * handlers and refresh methods write the choices into it, and ValidateData copies the final values
 * across when the user moves on. On activation it compares the current datastores with those it
 * last saw and, if either changed, rebuilds the page and then looks up storage policy (SPBM)
 * defaults, sometimes through nested asynchronous callbacks. The Next button stays disabled during
 * that rebuild, and every path through the lookup re-enables it through SetNextPageButtonState
 * once a storage target exists.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig.HWzInternals.HardDisk;
using VmomiSupport;
using QuabeVia.Utils;
using System.Collections.Generic;
using VpxClient.VMMigration;

using VpxClient.StoragePBM;
using EvteTo.CustomControls;
using QuabeVia;
using Vmomi;
using Vmomi.Profile;
using Sps.Profile;
using QuabeVia.Utils;
using Vmomi.Core;
using VpxClientCommon.Util;
using VpxClientCommon.SchedulableWizardFramework;
using Vmomi.Vm;
using Vmomi.Vm.Device;

namespace VpxClient.VMConfig.HWzInternals.HardDisk   
{
   internal class HDDiskCapacityPage : VirtualDiskBasePage
   {
      private GroupBox     staticGroupBoxCapacity;
      private Label        staticLabelDiskSize;
      private GroupBox     staticGroupBoxDataStore;
      private Button       mButtonBrowseDataStore;
      private TextBox      mTextBoxDataStore;
      private RadioButton  mRadioButtonSpecifyDataStore;
      private RadioButton  mRadioButtonStoreWithVM;
      private CheckBox     mCheckBoxSplit;
      private CheckBox     mCheckBoxWriteThrough;
      private EvteTo.CustomControls.DiskCapControl mDiskCapControl;
      private GroupBox     staticGroupBoxName;
      private TextBox      mTextBoxDiskName;
      private Label        staticLabelDiskName;
      private GroupBox     staticGroupBoxDiskProv;
      /// <summary>
      /// Datastores seen at the end of the last full activation. ReinitializeRequired compares them
      /// by reference with the builder's current values to decide whether the page must be rebuilt.
      /// </summary>
      private StorageSummaryInfo mLastVmxStorage;
      private Vmomi.ManagedEntity mLastDiskStorage;
      /// <summary>
      /// False until FinishPageActivation has run once, so the first activation always rebuilds the
      /// page.
      /// </summary>
      private bool mActivationFinished = false;
      private RadioButton    mRadBtnFlatDisk;
      private RadioButton    mRadBtnEagerlyZeroDisk;
      private RadioButton    mRadBtnThinDisk;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// Profile found by EstablishDefaultDiskProfile, either the home profile or the VM's first
      /// associated profile. Choosing "store with VM" restores it, and the browser preselects it
      /// when nothing better is known.
      /// </summary>
      private Sps.Profile.StorageProfile mDefaultStorageProfile = null;

      #region Plumbing

      /// <summary>
      /// Recomputed on every read from the current config target and the builder's storage info, so
      /// it follows datastore changes without caching.
      /// </summary>
      private bool IsHardwareAccelerationSupported
      {
         get
         {
            Vmomi.Vm.ConfigTarget configTarget = GetConfigTarget();
            StorageSummaryInfo storage = DiskBuilder.StorageInfo;
            return NWzUtilities.Storage.CheckHardwareAccelerationSupport(configTarget, storage);
         }
      }
      /// <summary>
      /// Returns null when the wizard is neither NWz nor HWz, or when an HWz has no owner.
      /// </summary>
      private Vmomi.Vm.ConfigTarget GetConfigTarget()
      {
         Vmomi.Vm.ConfigTarget target = null;
         if (mWizard is NWz)
         {
            target = ((NWz)mWizard).Target;
         }
         else if (mWizard is HWz)
         {
            HWz hwz  = (HWz)mWizard;
            target   = hwz.owner != null ? hwz.owner.Target : null;
         }

         return target;
      }

      /// <summary>
      /// Key records whether the user has confirmed a profile in the datastore browser; Value is
      /// that choice and may be null even when Key is true. Until Key is set, the page falls back
      /// to home or default profiles.
      /// </summary>
      private KeyValuePair<bool, Sps.Profile.StorageProfile> mCurrentStorageProfileConfig = new KeyValuePair<bool, Sps.Profile.StorageProfile>(false, null);

      /// <summary>
      /// The placeholder name is set after InitializeComponent so that it replaces any text applied
      /// from resources. The gray colour marks it as a hint rather than a real name.
      /// </summary>
      public HDDiskCapacityPage()
      {
         InitializeComponent();
         LoadStrings();

         this.mTextBoxDiskName.ForeColor = Color.Gray;
         this.mTextBoxDiskName.Text = Resource.GetString( "HWz.VirtualDiskCapacityPage.UseDefaultDiskName" );
      }

      private void LoadStrings()
      {
         this.mTitle = Resource.GetString( "HWz.VirtualDiskCapacityPage.Title" );
         this.mSubtitle = Resource.GetString( "HWz.VirtualDiskCapacityPage.SubTitle" );
         this.mTocEntry = Resource.GetString( "HWz.VirtualDiskCapacityPage.TocEntry" );

         // An empty summary option means this page contributes no extra summary line.
         this.mSummaryOption = String.Empty;
      }

      protected override void OnLoad( EventArgs e )
      {
         base.OnLoad( e );
         // The designer hosts the page without a wizard or builder, so all builder access is
         // skipped there.
         if (DesignMode)
            return;

         // Subscribed before Reinit so that limit changes raised from here on update the capacity
         // control's range.
         DiskBuilder.CapacityLimitsChanged += this.DiskBuilder_CapacityLimitsChanged;

         if (mWizard is NWz)
         {
             mPageContextID = "IDH_NEW_VM_DISKCAPACITYB";
         }

         Reinit();

         mCheckBoxSplit.Visible = DiskBuilder.SplitBackingFileSwitch.Enabled;
         mCheckBoxWriteThrough.Visible = DiskBuilder.WriteThroughSwitch.Enabled;
      }

      /// <summary>
      /// When reinitialisation is needed, the controls are first disabled and then restored
      /// synchronously by FinishPageActivation. The Next button, however, stays off until the SPBM
      /// lookup that FinishPageActivation starts calls SetNextPageButtonState. Otherwise only the
      /// Next button is refreshed, and the user's earlier entries are kept.
      /// </summary>
      public override void OnActivate()
      {
         if (ReinitializeRequired())
         {
            DisableProvisioningControls();
            FinishPageActivation();
         }
         else
         {
            EnableNextPageButton(DiskBuilder.Storage != null);
         }
      }

      /// <summary>
      /// Because UpdateDataStoreGroup stores the builder's storage in mLastDiskStorage whenever the
      /// user changes it here, only changes made elsewhere in the wizard count as a change on the
      /// next activation. A null disk storage always forces a rebuild.
      /// </summary>
      private bool ReinitializeRequired()
      {
         StorageSummaryInfo    curVmxStorage = DiskBuilder.GetVmxDatastore();
         Vmomi.ManagedEntity curDiskStorage = DiskBuilder.Storage;

         // Any change of either datastore, compared by reference rather than by value, forces a
         // full reinitialisation. Until the page has finished activating once, every activation
         // reinitialises.
         return !mActivationFinished ||
                !object.ReferenceEquals(mLastVmxStorage, curVmxStorage) || 
                mLastDiskStorage == null ||
                !object.ReferenceEquals( mLastDiskStorage, curDiskStorage);
      }

      /// <summary>
      /// Blocks input and the Next button while the page is rebuilt, so that no half-initialised
      /// values can be committed.
      /// </summary>
      private void DisableProvisioningControls()
      {
         EnableNextPageButton(false);

         mTextBoxDiskName.Enabled           = false;
         mDiskCapControl.Enabled               = false;

         mRadBtnFlatDisk.Enabled            = false;
         mRadBtnEagerlyZeroDisk.Enabled     = false;
         mRadBtnThinDisk.Enabled            = false;

         this.mCheckBoxSplit.Visible        = false;
         this.mCheckBoxWriteThrough.Visible = false;

         this.mRadioButtonStoreWithVM.Enabled          = false;
         this.mRadioButtonSpecifyDataStore.Enabled     = false;
         this.mTextBoxDataStore.Enabled                = false;
         this.mButtonBrowseDataStore.Enabled           = false;
      }

      private void RestoreProvisioningControlsStates()
      {
         mTextBoxDiskName.Enabled = true;
         mDiskCapControl.Enabled = true;

         this.mRadioButtonStoreWithVM.Enabled = true;
         this.mRadioButtonSpecifyDataStore.Enabled = true;
         this.mTextBoxDataStore.Enabled = true;
         this.mButtonBrowseDataStore.Enabled = true;
      }

      /// <summary>
      /// The order matters: controls are re-enabled first, the base activation runs, and Reinit
      /// recomputes state before the datastore snapshot is taken. Taking the snapshot earlier would
      /// make the next ReinitializeRequired compare against stale references.
      /// </summary>
      private void FinishPageActivation()
      {
         RestoreProvisioningControlsStates();

         base.OnActivate();
         
         Reinit();

         mLastVmxStorage = DiskBuilder.GetVmxDatastore();
         mLastDiskStorage = DiskBuilder.Storage;
         mActivationFinished = true;

         // Clearing the Tag forgets any datastore picked in an earlier pass, so choosing "specify
         // datastore" now leaves the builder's StorageInfo null until the user browses again.
         this.mTextBoxDataStore.Text   = "";
         this.mTextBoxDataStore.Tag    = null;

         // Store-with-VM is enabled only when a VMX datastore exists (see Reinit). Setting Checked
         // raises CheckedChanged only if the state actually changes, and that handler then updates
         // the builder.
         if (this.mRadioButtonStoreWithVM.Enabled)
         {
            this.mRadioButtonStoreWithVM.Checked = true;
         }
         else
         {
            this.mRadioButtonSpecifyDataStore.Checked = true;
         }

         if (DiskBuilder.VmDiskInfo != null && DiskBuilder.VmDiskInfo.ControllerType != null)
         {
            // when we go from disk mode (with controllerType) back to VM creation we have to reset the controllerType
            DiskBuilder.VmDiskInfo.ControllerType = null;
         }

         // Runs last because it may finish asynchronously and must be the step that re-enables the
         // Next button.
         this.EstablishSpbmDefaultSettings();
      }

      /// <summary>
      /// Radio states come from the builder's store-with-VM flag. Setting them raises the
      /// CheckedChanged handlers, which write the builder's storage and profile before the
      /// datastore group is refreshed.
      /// </summary>
      private void Reinit()
      {
         this.mRadioButtonStoreWithVM.Enabled = DiskBuilder.GetVmxDatastore() != null;

         bool storeWithVm = DiskBuilder.BoolStoreWithVirtualMachine;

         this.mRadioButtonStoreWithVM.Checked = storeWithVm;
         this.mRadioButtonSpecifyDataStore.Checked = !storeWithVm;
         this.mButtonBrowseDataStore.Enabled = !storeWithVm;
         UpdateSameAsVmDatastore();
         UpdateDataStoreGroup();

         // The range is refreshed before the default capacity is applied, so SetDiskCapacity
         // checks against the builder's current limits rather than those of the previous pass.
         UpdateCapacityLimits();
         SetDiskCapacity(ComputeDefaultDiskCapacity());
      }

      /// <summary>
      /// Any value outside [Minimum, Maximum] is replaced by Maximum, including values below
      /// Minimum. For example, with a range of 1048576 to 4398046511104 bytes, a requested 0
      /// becomes 4398046511104.
      /// </summary>
      private void SetDiskCapacity(long capacity)
      {
         if (capacity >= mDiskCapControl.Minimum && capacity <= mDiskCapControl.Maximum)
         {
            mDiskCapControl.Value = capacity;
         }
         else
         {
            VpxDebug.Log.Trace("HDDiskCapacityPage -- invalid disk capacity detected!");

            //the capacity is out of range, so fall back to the maximum value
            mDiskCapControl.Value = mDiskCapControl.Maximum;
         }
      }

      /// <summary>
      /// Uses the guest OS's recommended size in MB, scaled by Constants.Megabyte, when both a
      /// virtual context and a descriptor exist. Otherwise the builder's DEFAULT_CAP_BYTES is used.
      /// </summary>
      private long ComputeDefaultDiskCapacity()
      {
         long capacity = VirtualDiskBuilder.DEFAULT_CAP_BYTES;

         IVirtualContext context = DiskBuilder.VirtualContext;
         if (context != null)
         {
            Vmomi.Vm.GuestOsDescriptor guestOsDescriptor = context.GetGuestOsDescriptor();
            if (guestOsDescriptor != null)
            {
               capacity = guestOsDescriptor.RecommendedDiskSizeMB * Constants.Megabyte;
            }
         }

         return capacity;
      }

      /// <summary>
      /// Policy defaults are skipped when there is no compute resource, on a single-host inventory,
      /// or while a schedulable wizard is scheduling; the builder's existing disk settings are
      /// kept. Otherwise the SpbmEnabled property of the one target resource is fetched
      /// asynchronously.
      /// </summary>
      private void EstablishSpbmDefaultSettings()
      {
         Vmomi.ComputeResource computeResource = this.GetTargetComputeResource();
         if (  computeResource == null
            || computeResource.Service.Inventory.IsSingleHost
            || (   this.mWizard is SchedulableTocWizard 
                && ((SchedulableTocWizard)this.mWizard).IsScheduling))
         {
            // retain injected default disk settings
            this.SetNextPageButtonState();
            return;
         }

         ComputeResource[] resources = new ComputeResource[] { computeResource };
         Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecs = 
            PropertyCollectorOps.ToFilterSpecArray(resources, new QuabeVia.PropertyPath[] { VmomiSupport.MetaTypes.Vmomi.ComputeResource.PropertyPath.ConfigurationEx.SpbmEnabled});

         computeResource.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecs, (method) =>
         {
             // A retrieval error is shown to the user, but the Next button is still re-enabled so
             // the page does not stay blocked.
             if (method.Error != null)
             {
                 Dialogs.ShowException(method.Error);
                 this.SetNextPageButtonState();
                 return;
             }

             var numberOfSpbmEnabledComputeResources = StoragePbmUtil.GetSpbmEnabledComputeResourcesCount(method);
             if (numberOfSpbmEnabledComputeResources == 1)
             {
                 // to avoid any issues with swithing between SPBM enabled and non-SPBM disk placement we favor
                 // the current disk placement over new profile settings if the VM resides somewhere with
                 // SPBM not available; before we used to switch no matter what, which made manual disk placement
                 // problematic.
                 this.EstablishDefaultDiskProfile();
             }
             else
             {
                 // When the count is not exactly 1, no profile is applied and the current
                 // placement stands.
                 this.SetNextPageButtonState();
             }
         });
      }

      /// <summary>
      /// Every completion path of the SPBM lookup ends here. Next is enabled only when the builder
      /// has a storage target.
      /// </summary>
      private void SetNextPageButtonState()
      {
          mDiskCapControl.Focus();
          EnableNextPageButton(DiskBuilder.Storage != null);
      }

      /// <summary>
      /// Prefers the home storage profile, which is applied synchronously. Otherwise the VM's
      /// associated profiles are requested from the profile manager, and the first one becomes the
      /// default. Each branch updates mDefaultStorageProfile, the builder and, for HWz, the wizard,
      /// then re-enables Next.
      /// </summary>
      private void EstablishDefaultDiskProfile()
      {
         Sps.Profile.StorageProfile storageProfile = GetHomeStorageProfile();
         if (storageProfile != null)
         {
             mDefaultStorageProfile = storageProfile;
             DiskBuilder.StorageProfile = storageProfile;
             if (mWizard is HWz)
             {
                 ((HWz)mWizard).StorageProfile = storageProfile;
             }
             this.SetNextPageButtonState();
             return;
         }

         // No home profile yet, so we extract it from the inventory VM....
         Vmomi.VirtualMachine vm = this.GetVirtualMachine();
         if (vm == null)
         {
            this.SetNextPageButtonState();
            return;
         }

         StoragePbmServicesFactory.GetStorageProfileManagerInstance(vm.Service, (profileManager) =>
         {
            if (profileManager == null)
            {
               this.SetNextPageButtonState();
               return;
            }

            // re-set default settings...
            profileManager.FindAssociatedStorageProfile(vm,(mi) =>
            {
               if (mi.Error != null)
               {
                  // On error the profile is left unchanged, and Next is still re-enabled below.
                  StoragePbmError.Handler(this, mi);
               }
               else
               {
                  Sps.Profile.StorageProfileArray associatedProfiles = mi.ReturnValue as Sps.Profile.StorageProfileArray;
                  if (associatedProfiles != null && associatedProfiles.Count > 0)
                  {
                     storageProfile = associatedProfiles[0];
                     mDefaultStorageProfile = storageProfile;
                     DiskBuilder.StorageProfile = storageProfile;
                     if (mWizard is HWz)
                     {
                         ((HWz)mWizard).StorageProfile = storageProfile;
                     }
                  }
               }
               this.SetNextPageButtonState();
            });
         });
      }

      /// <summary>
      /// For NWz, OutCluster is used unless the owner is a ConfigEditor, in which case the editor's
      /// VM, or its output resource pool when there is no VM, decides the compute resource.
      /// </summary>
      private Vmomi.ComputeResource GetTargetComputeResource()
      {
         Vmomi.ComputeResource computeResource = null;

         ConfigEditor editor = null;
         if (mWizard is HWz)
         {
            editor = ((HWz)mWizard).owner;
         }
         else
         {
            if (mWizard is NWz)
            {
               NWz newVmWizard = (NWz)mWizard;

               computeResource = newVmWizard.OutCluster;
               if (newVmWizard.Owner is ConfigEditor)
               {
                  editor = (ConfigEditor)newVmWizard.Owner;
               }
            }
         }

         if (editor != null)
         {
            Vmomi.VirtualMachine vm = editor.VM;
            if (vm != null)
            {
               computeResource = editor.VIService.Inventory.ComputeResourceFor[vm];
            }
            else
            {
               computeResource = editor.VIService.Inventory.ComputeResourceFor[editor.OutResPool];
            }
         }

         return computeResource;
      }

      /// <summary>
      /// When an editor is found, its VM replaces NWz.OriginalVM, even if the editor's VM is null.
      /// </summary>
      private Vmomi.VirtualMachine GetVirtualMachine()
      {
         Vmomi.VirtualMachine vm = null;

         ConfigEditor editor = null;
         if (mWizard is HWz)
         {
            editor = ((HWz)mWizard).owner;
         }
         else if (mWizard is NWz)
         {
            NWz newVmWizard = (NWz)mWizard;

            vm = newVmWizard.OriginalVM;
            if (newVmWizard.Owner is ConfigEditor)
            {
               editor = (ConfigEditor)newVmWizard.Owner;
            }
         }

         if (editor != null)
         {
            vm = editor.VM;
         }

         return vm;
      }

      /// <summary>
      /// Returns null for an HWz without an owner and for any other wizard type. For NWz, a
      /// ConfigEditor owner's spec wins over the wizard's own spec.
      /// </summary>
      private Sps.Profile.StorageProfile GetHomeStorageProfile()
      {
         Sps.Profile.StorageProfile storageProfile = null;

         if (mWizard is HWz)
         {
            HWz hwz = (HWz)mWizard;
            if ((hwz.owner != null) && hwz.owner.VirtualDiskTaskTrackerSpec.HomeProfile != null)
            {
               storageProfile = hwz.owner.VirtualDiskTaskTrackerSpec.HomeProfile;
            }
         }
         else if (mWizard is NWz)
         {
            NWz nwz = (NWz)mWizard;
            if (nwz.Owner != null && nwz.Owner is ConfigEditor)
            {
               // cloning a VM
               storageProfile = ((ConfigEditor)nwz.Owner).VirtualDiskTaskTrackerSpec.HomeProfile;
            }
            else
            {
               // creating a new VM
               storageProfile = nwz.VirtualDiskTaskTrackerSpec.HomeProfile;
            }
         }

         return storageProfile;
      }

      /// <summary>
      /// Only overwrites the builder's storage when a VMX datastore exists, so an earlier choice
      /// survives when there is none.
      /// </summary>
      private void UpdateSameAsVmDatastore()
      {
         StorageSummaryInfo storage = DiskBuilder.GetVmxDatastore();
         if (storage != null)
         {
             DiskBuilder.StorageInfo = storage;
         }
      }

      #region input validation and input controls processing

      /// <summary>
      /// Checks run in order: storage present, placement, allocate-space privilege, capacity
      /// confirmation. Builder values are written only after all pass, so a failed check or a
      /// cancelled warning leaves the builder unchanged. A missing StorageInfo fails silently, with
      /// no dialog.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         if (DiskBuilder.StorageInfo == null)
         {
            return PageValidationResult.Failure;
         }

         if (!ValidateStoragePlacement())
         {
            Dialogs.ShowError( Resource.GetString( "StorageDRS.PlacementError.Message" ),
                                                   Resource.GetString( "StorageDRS.PlacementError.Caption" ) );
            return PageValidationResult.Failure;
         }

         if (!HasAllocateSpacePrivilege())
         {
            return PageValidationResult.Failure;
         }

         if (!ConfirmVirtualDiskCapacity())
         {
            return PageValidationResult.Failure;
         }

          // pull the disk data into the builder
         DiskBuilder.DiskName = GetVirtualDiskName();
         DiskBuilder.CapacityInBytes = mDiskCapControl.Value;
         DiskBuilder.CapacityString  = mDiskCapControl.ValueString;

         DiskBuilder.FlatBackingFile         = true; // only flat disks available from the UI
         DiskBuilder.IsHardwareAccelerationSupported = IsHardwareAccelerationSupported;

         // Eager zeroing is kept only on non-NFS storage or NFS with hardware acceleration. On NFS
         // without acceleration, EagerlyZero is false whatever the radio shows.
         bool enableEagerlyZeroBacking = !IsNFS() || IsHardwareAccelerationSupported;
         DiskBuilder.EagerlyZero             = enableEagerlyZeroBacking && mRadBtnEagerlyZeroDisk.Checked;
         DiskBuilder.ThinProvisioning        = mRadBtnThinDisk.Checked;

         DiskBuilder.SplitBackingFile        = mCheckBoxSplit.Checked; // only flat disks available from UI
         DiskBuilder.WriteThrough            = mCheckBoxWriteThrough.Checked;

         return PageValidationResult.Success;
      }

      /// <summary>
      /// Only NWz runs the check: the distinct non-null datastores of the VMX and the new disk are
      /// passed to the validator. For other wizards placement is always valid.
      /// </summary>
      private bool ValidateStoragePlacement()
      {
         bool valid = true;

         if (mWizard is NWz)
         {
            // we need to check for intra-VM placement in a cloning operation, e.g. if an existing
            // VMs disk resides on another datastore than the VMX file we need to ask the user for confirmation
            NWz wizard = (NWz)mWizard;
            Set<ManagedEntity> entities = new Set<ManagedEntity>();
            StorageSummaryInfo vmx = wizard.GetVmxStorageSummaryInfo();
            if (vmx != null)
            {
               this.AddNew(vmx.Entity, entities);
            }

            this.AddNew(this.DiskBuilder.Storage, entities);
            valid = SDRSStoragePlacementValidator.ValidateStoragePlacement(entities);
         }

         return valid;
      }

      /// <summary>
      /// Skips null and entities already in the set, so the VMX and disk datastores count once when
      /// they are the same.
      /// </summary>
      private void AddNew(Vmomi.ManagedEntity entity, Set<ManagedEntity> entities)
      {
         if (entity != null && !entities.Contains(entity))
         {
            entities.Add(entity);
         }
      }

      /// <summary>
      /// Returns an empty string while the placeholder is shown. A name without any dot gets
      /// ".vmdk" appended, and the text box is updated to match. For example, "data" becomes
      /// "data.vmdk", while "data.disk" is kept as is.
      /// </summary>
      private string GetVirtualDiskName()
      {
         string diskName = this.mTextBoxDiskName.Text.Trim();
         if (diskName == Resource.GetString("HWz.VirtualDiskCapacityPage.UseDefaultDiskName"))
         {
            return String.Empty;
         }

         if (!diskName.Contains("."))
         {
            diskName += ".vmdk";

            //update text box to include the ".vmdk" extension
            mTextBoxDiskName.Text = diskName;
         }

         return diskName;
      }

      /// <summary>
      /// A warning appears only when the requested size exceeds the datastore's free space. Thin
      /// disks get the overcommit message and other types the space message; both default to
      /// Cancel. For example, a 20 GB thick disk on 10 GB free shows the space warning, and only OK
      /// lets validation continue.
      /// </summary>
      private bool ConfirmVirtualDiskCapacity()
      {
         long diskSize = mDiskCapControl.Value;
         long dsFreeSpace = DiskBuilder.GetDatastoreFreeSpace();
         bool thinProvisioning = mRadBtnThinDisk.Checked;

         DialogResult dialogResult = DialogResult.OK;

         if (diskSize > dsFreeSpace)
         {
            if (thinProvisioning)
            {
               dialogResult = Dialogs.ShowWarning(Resource.GetString("VMConfig.HDDiskCapacityPage.OvercommittedWarning"),
                                                  Resource.GetString("NWz.DiskCapPage.Title"),
                                                  MessageBoxButtons.OKCancel,
                                                  MessageBoxDefaultButton.Button2);
            }
            else
            {
               dialogResult = Dialogs.ShowWarning(Resource.GetString("VMConfig.HDDiskCapacityPage.SpaceWarning"), 
                                                  Resource.GetString("NWz.DiskCapPage.Title"),
                                                  MessageBoxButtons.OKCancel,
                                                  MessageBoxDefaultButton.Button2);
            }
         }

         return (dialogResult == DialogResult.OK);
      }

      /// <summary>
      /// Checks the privilege on the builder's chosen storage and names that datastore in the error
      /// message.
      /// </summary>
      private bool HasAllocateSpacePrivilege()
      {
         bool hasPrivilege = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(DiskBuilder.Storage, VmomiSupport.PrivilegeIds.Datastore.AllocateSpace);
         if (!hasPrivilege)
         {
            Dialogs.ShowError( String.Format( Resource.GetString( "Datastore.Permission.AllocateError" ),
                                                              DiskBuilder.GetDatastoreName() ),
                                              Resource.GetString( "Datastore.Permission.Caption" ) );
         }

         return hasPrivilege;
      }

      #endregion

      protected override void Dispose( bool disposing )
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      private Vmomi.HostSystem DetermineHost()
      {
         Vmomi.HostSystem host = null;
         if (mWizard is NWz)
         {
            NWz wizard = (NWz)mWizard;
            host = wizard.DetermineHost();
         }
         else if (mWizard is HWz)
         {
            HWz wizard = (HWz)mWizard;
            if (wizard.owner != null)
            {
               Vmomi.VirtualMachine vm = wizard.owner.VM;
               if (vm != null)
               {
                  host = vm.Service.Inventory.HostFor[vm];
               }
            }
         }

         return host;
      }

      #region InitializeComponent
      /// <summary>
      /// Builds the layout: four group boxes in a flow panel, with the provisioning radios and
      /// checkboxes in a nested flow panel. The capacity control starts at 1073741824 bytes within
      /// 1048576 to 4398046511104 bytes; Reinit later replaces these values with the builder's
      /// limits and the default capacity.
      /// </summary>
      private void InitializeComponent()
      {
         System.Windows.Forms.FlowLayoutPanel m_panelDiskProvisioning;
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HDDiskCapacityPage));
         this.mRadBtnFlatDisk = new System.Windows.Forms.RadioButton();
         this.mRadBtnEagerlyZeroDisk = new System.Windows.Forms.RadioButton();
         this.mRadBtnThinDisk = new System.Windows.Forms.RadioButton();
         this.mCheckBoxSplit = new System.Windows.Forms.CheckBox();
         this.mCheckBoxWriteThrough = new System.Windows.Forms.CheckBox();
         this.staticGroupBoxName = new System.Windows.Forms.GroupBox();
         this.mTextBoxDiskName = new System.Windows.Forms.TextBox();
         this.staticLabelDiskName = new System.Windows.Forms.Label();
         this.staticGroupBoxCapacity = new System.Windows.Forms.GroupBox();
         this.mDiskCapControl = new EvteTo.CustomControls.DiskCapControl();
         this.staticLabelDiskSize = new System.Windows.Forms.Label();
         this.staticGroupBoxDiskProv = new System.Windows.Forms.GroupBox();
         this.staticGroupBoxDataStore = new System.Windows.Forms.GroupBox();
         this.mButtonBrowseDataStore = new System.Windows.Forms.Button();
         this.mTextBoxDataStore = new System.Windows.Forms.TextBox();
         this.mRadioButtonSpecifyDataStore = new System.Windows.Forms.RadioButton();
         this.mRadioButtonStoreWithVM = new System.Windows.Forms.RadioButton();
         m_panelDiskProvisioning = new System.Windows.Forms.FlowLayoutPanel();
         System.Windows.Forms.FlowLayoutPanel m_panelGroupboxes;
         m_panelDiskProvisioning.SuspendLayout();
         m_panelGroupboxes = new System.Windows.Forms.FlowLayoutPanel();
         m_panelGroupboxes.SuspendLayout();
         this.staticGroupBoxName.SuspendLayout();
         this.staticGroupBoxCapacity.SuspendLayout();
         this.staticGroupBoxDiskProv.SuspendLayout();
         this.staticGroupBoxDataStore.SuspendLayout();
         this.SuspendLayout();
         // 
         // flowLayoutPanel2
         // 
         resources.ApplyResources(m_panelDiskProvisioning, "flowLayoutPanel2");
         m_panelDiskProvisioning.Controls.Add(this.mRadBtnFlatDisk);
         m_panelDiskProvisioning.Controls.Add(this.mRadBtnEagerlyZeroDisk);
         m_panelDiskProvisioning.Controls.Add(this.mRadBtnThinDisk);
         m_panelDiskProvisioning.Controls.Add(this.mCheckBoxSplit);
         m_panelDiskProvisioning.Controls.Add(this.mCheckBoxWriteThrough);
         m_panelDiskProvisioning.Name = "flowLayoutPanel2";
         // 
         // mRadBtnFlatDisk
         // 
         resources.ApplyResources(this.mRadBtnFlatDisk, "mRadBtnFlatDisk");
         this.mRadBtnFlatDisk.Name = "mRadBtnFlatDisk";
         this.mRadBtnFlatDisk.TabStop = true;
         this.mRadBtnFlatDisk.UseVisualStyleBackColor = true;
         // 
         // mRadBtnEagerlyZeroDisk
         // 
         resources.ApplyResources(this.mRadBtnEagerlyZeroDisk, "mRadBtnEagerlyZeroDisk");
         this.mRadBtnEagerlyZeroDisk.Name = "mRadBtnEagerlyZeroDisk";
         this.mRadBtnEagerlyZeroDisk.TabStop = true;
         this.mRadBtnEagerlyZeroDisk.UseVisualStyleBackColor = true;
         // 
         // mRadBtnThinDisk
         // 
         resources.ApplyResources(this.mRadBtnThinDisk, "mRadBtnThinDisk");
         this.mRadBtnThinDisk.Name = "mRadBtnThinDisk";
         this.mRadBtnThinDisk.TabStop = true;
         this.mRadBtnThinDisk.UseVisualStyleBackColor = true;
         // 
         // mCheckBoxSplit
         // 
         resources.ApplyResources(this.mCheckBoxSplit, "mCheckBoxSplit");
         this.mCheckBoxSplit.Name = "mCheckBoxSplit";
         // 
         // mCheckBoxWriteThrough
         // 
         resources.ApplyResources(this.mCheckBoxWriteThrough, "mCheckBoxWriteThrough");
         this.mCheckBoxWriteThrough.Name = "mCheckBoxWriteThrough";
         // 
         // flowLayoutPanel1
         // 
         m_panelGroupboxes.Controls.Add(this.staticGroupBoxName);
         m_panelGroupboxes.Controls.Add(this.staticGroupBoxCapacity);
         m_panelGroupboxes.Controls.Add(this.staticGroupBoxDiskProv);
         m_panelGroupboxes.Controls.Add(this.staticGroupBoxDataStore);
         resources.ApplyResources(m_panelGroupboxes, "flowLayoutPanel1");
         m_panelGroupboxes.Name = "flowLayoutPanel1";
         // 
         // staticGroupBoxName
         // 
         this.staticGroupBoxName.BackColor = System.Drawing.SystemColors.Control;
         this.staticGroupBoxName.Controls.Add(this.mTextBoxDiskName);
         this.staticGroupBoxName.Controls.Add(this.staticLabelDiskName);
         resources.ApplyResources(this.staticGroupBoxName, "staticGroupBoxName");
         this.staticGroupBoxName.Name = "staticGroupBoxName";
         this.staticGroupBoxName.TabStop = false;
         // 
         // mTextBoxDiskName
         // 
         resources.ApplyResources(this.mTextBoxDiskName, "mTextBoxDiskName");
         this.mTextBoxDiskName.Name = "mTextBoxDiskName";
         this.mTextBoxDiskName.Click += new System.EventHandler(this.mTextBoxDiskName_Clicked);
         this.mTextBoxDiskName.LostFocus += new System.EventHandler(this.mTextBoxDiskName_LostFocus);
         // 
         // staticLabelDiskName
         // 
         resources.ApplyResources(this.staticLabelDiskName, "staticLabelDiskName");
         this.staticLabelDiskName.Name = "staticLabelDiskName";
         // 
         // staticGroupBoxCapacity
         // 
         this.staticGroupBoxCapacity.BackColor = System.Drawing.SystemColors.Control;
         this.staticGroupBoxCapacity.Controls.Add(this.mDiskCapControl);
         this.staticGroupBoxCapacity.Controls.Add(this.staticLabelDiskSize);
         resources.ApplyResources(this.staticGroupBoxCapacity, "staticGroupBoxCapacity");
         this.staticGroupBoxCapacity.Name = "staticGroupBoxCapacity";
         this.staticGroupBoxCapacity.TabStop = false;
         // 
         // mDiskCapControl
         // 
         resources.ApplyResources(this.mDiskCapControl, "mDiskCapControl");
         this.mDiskCapControl.Maximum = ((long)(4398046511104));
         this.mDiskCapControl.Minimum = ((long)(1048576));
         this.mDiskCapControl.Name = "mDiskCapControl";
         this.mDiskCapControl.Value = ((long)(1073741824));
         this.mDiskCapControl.ValueAutocorrected += new System.EventHandler(this.mDiskCapControl_ValueAutocorrected);
         this.mDiskCapControl.Leave += new System.EventHandler(this.mDiskCapControl_Leave);
         // 
         // staticLabelDiskSize
         // 
         resources.ApplyResources(this.staticLabelDiskSize, "staticLabelDiskSize");
         this.staticLabelDiskSize.Name = "staticLabelDiskSize";
         // 
         // staticGroupBoxDiskProv
         // 
         resources.ApplyResources(this.staticGroupBoxDiskProv, "staticGroupBoxDiskProv");
         this.staticGroupBoxDiskProv.Controls.Add(m_panelDiskProvisioning);
         this.staticGroupBoxDiskProv.Name = "staticGroupBoxDiskProv";
         this.staticGroupBoxDiskProv.TabStop = false;
         // 
         // staticGroupBoxDataStore
         // 
         this.staticGroupBoxDataStore.Controls.Add(this.mButtonBrowseDataStore);
         this.staticGroupBoxDataStore.Controls.Add(this.mTextBoxDataStore);
         this.staticGroupBoxDataStore.Controls.Add(this.mRadioButtonSpecifyDataStore);
         this.staticGroupBoxDataStore.Controls.Add(this.mRadioButtonStoreWithVM);
         resources.ApplyResources(this.staticGroupBoxDataStore, "staticGroupBoxDataStore");
         this.staticGroupBoxDataStore.Name = "staticGroupBoxDataStore";
         this.staticGroupBoxDataStore.TabStop = false;
         // 
         // mButtonBrowseDataStore
         // 
         resources.ApplyResources(this.mButtonBrowseDataStore, "mButtonBrowseDataStore");
         this.mButtonBrowseDataStore.Name = "mButtonBrowseDataStore";
         this.mButtonBrowseDataStore.Click += new System.EventHandler(this.mButtonBrowseDataStore_Click);
         // 
         // mTextBoxDataStore
         // 
         resources.ApplyResources(this.mTextBoxDataStore, "mTextBoxDataStore");
         this.mTextBoxDataStore.Name = "mTextBoxDataStore";
         this.mTextBoxDataStore.ReadOnly = true;
         this.mTextBoxDataStore.TabStop = false;
         // 
         // mRadioButtonSpecifyDataStore
         // 
         resources.ApplyResources(this.mRadioButtonSpecifyDataStore, "mRadioButtonSpecifyDataStore");
         this.mRadioButtonSpecifyDataStore.Name = "mRadioButtonSpecifyDataStore";
         this.mRadioButtonSpecifyDataStore.CheckedChanged += new System.EventHandler(this.SpecifyDataStore_CheckedChanged);
         // 
         // mRadioButtonStoreWithVM
         // 
         resources.ApplyResources(this.mRadioButtonStoreWithVM, "mRadioButtonStoreWithVM");
         this.mRadioButtonStoreWithVM.Name = "mRadioButtonStoreWithVM";
         this.mRadioButtonStoreWithVM.CheckedChanged += new System.EventHandler(this.StoreWithVM_CheckedChanged);
         // 
         // HDDiskCapacityPage
         // 
         this.Controls.Add(m_panelGroupboxes);
         resources.ApplyResources(this, "$this");
         this.Name = "HDDiskCapacityPage";
         this.Leave += new System.EventHandler(this.mDiskCapControl_Leave);
         m_panelDiskProvisioning.ResumeLayout(false);
         m_panelDiskProvisioning.PerformLayout();
         m_panelGroupboxes.ResumeLayout(false);
         m_panelGroupboxes.PerformLayout();
         this.staticGroupBoxName.ResumeLayout(false);
         this.staticGroupBoxName.PerformLayout();
         this.staticGroupBoxCapacity.ResumeLayout(false);
         this.staticGroupBoxDiskProv.ResumeLayout(false);
         this.staticGroupBoxDiskProv.PerformLayout();
         this.staticGroupBoxDataStore.ResumeLayout(false);
         this.staticGroupBoxDataStore.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      /// <summary>
      /// Gathers the VM, pending device changes, disk locators, compute resource and home profile
      /// from the wizard. A ConfigEditor owner overrides any NWz values. The form is disposed by
      /// the using block, including on the early return when there is no wizard.
      /// </summary>
      private void mButtonBrowseDataStore_Click( object sender, EventArgs e )
      {
         using (DatastoreBrowserForm browserForm = new DatastoreBrowserForm())
         {
            if (mWizard == null)
            {
               return;
            }

            Datastore.SummaryArray dataStoreSummaryArray = DiskBuilder.GetDatastoreSummaryArray();

            Vmomi.VirtualMachine virtualMachine = null;
            StorageSummaryInfo currentVmStorageSummaryInfo = DiskBuilder.GetVmxDatastore();
            VirtualDeviceSpecArray outSpec = null;
            DiskFileLocatorArray outDiskLocators = null;

            ConfigEditor configEditor = null;

            ComputeResource computeResource = null;
            Sps.Profile.StorageProfile storageProfile = null;

            if (mWizard is HWz)
            {
               HWz hwz = (HWz)mWizard;
               if (hwz.owner != null)
               {
                  configEditor = hwz.owner;
               }
            }
            else
            {
               if (mWizard is NWz)
               {
                  NWz newVmWizard = (NWz)mWizard;

                  virtualMachine = newVmWizard.OriginalVM;
                  outSpec = newVmWizard.OutConfig.DeviceChange;
                  outDiskLocators = newVmWizard.CloneDeployDiskLocatorArray;

                  computeResource = newVmWizard.OutCluster;
                  if (newVmWizard.Owner is ConfigEditor)
                  {
                     configEditor = (ConfigEditor)newVmWizard.Owner;
                  }
                  else
                  {
                     storageProfile = newVmWizard.VirtualDiskTaskTrackerSpec.HomeProfile;
                  }
               }
            }

            if (configEditor != null)
            {
               virtualMachine = configEditor.VM;
               outSpec = configEditor.OutSpec.DeviceChange;
               outDiskLocators = configEditor.DiskFileLocators;

               if (virtualMachine != null)
               {
                  computeResource = configEditor.VIService.Inventory.ComputeResourceFor[virtualMachine];
               }
               else
               {
                  computeResource = configEditor.VIService.Inventory.ComputeResourceFor[configEditor.OutResPool];
               }
               
               storageProfile = configEditor.VirtualDiskTaskTrackerSpec.HomeProfile;
            }

            if (DiskBuilder.StorageInfo != null)
            {
               browserForm.Browser.SelectedStorageSummaryInfo = DiskBuilder.StorageInfo;
            }

            // Preselection priority is: the user's last confirmed profile, even if null; then the
            // home profile; then mDefaultStorageProfile.
            if (mCurrentStorageProfileConfig.Key)
            {
               // Preselect the Storage Profile which was most recently chosen by the user
               storageProfile = mCurrentStorageProfileConfig.Value;
            }
            else
            {
               // Preselect the VM's default StorageProfile...
               storageProfile = storageProfile ?? mDefaultStorageProfile;
            }
            browserForm.Browser.SelectedStorageProfile = storageProfile;

            bool schedulingWizard = (mWizard is SchedulableTocWizard && ((SchedulableTocWizard)mWizard).IsScheduling);
            // Policy selection is offered only outside scheduling and only for a known compute
            // resource in a multi-host inventory. Storage DRS targets are likewise hidden while
            // scheduling.
            bool enablePolicies = !schedulingWizard && (computeResource != null && !computeResource.Service.Inventory.IsSingleHost);
            browserForm.Browser.EnableStoragePolicies(enablePolicies);
            browserForm.Browser.EnableSdrsAllowed = !schedulingWizard;
            
            browserForm.Browser.PopulateControl( dataStoreSummaryArray,
                                                 virtualMachine,
                                                 currentVmStorageSummaryInfo,
                                                 outSpec,
                                                 outDiskLocators,
                                                 computeResource );

            if (DialogResult.OK == browserForm.ShowDialog())
            {
               StorageSummaryInfo selectedStorage = browserForm.Browser.GetSelectedStorageSumaryInfo();
               // The selection is also kept in the text box Tag so that
               // SpecifyDataStore_CheckedChanged can restore it after a switch to store-with-VM
               // and back.
               if( selectedStorage != null )
               {
                  DiskBuilder.StorageInfo  = selectedStorage;
                  mTextBoxDataStore.Tag    = selectedStorage;
                  mTextBoxDataStore.Text   = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(selectedStorage.Name);
               }

               // The profile choice is applied on OK even when no storage was returned. Key is set
               // to true so that later browsing and radio switches reuse this choice.
               DiskBuilder.StorageProfile = browserForm.Browser.SelectedStorageProfile;
               Sps.Profile.StorageProfile.ConfigInfo selectedProfileConfig = browserForm.Browser.SelectedStorageProfileConfig;

               this.mCurrentStorageProfileConfig = new KeyValuePair<bool, Sps.Profile.StorageProfile>(true, browserForm.Browser.SelectedStorageProfile);
               DiskBuilder.StorageProfileConfigInfo = selectedProfileConfig;
               if (selectedProfileConfig != null)
               {
                  DiskBuilder.StorageProfileName = selectedProfileConfig.Name ?? String.Empty;
               }

               if (mWizard is NWz)
               {
                  NWz wiz = (NWz)mWizard;
                  // Once the user picks a profile here, NWz is told to stop propagating its home
                  // profile.
                  wiz.SetHomeStorageProfilePropagation(false);
               }
               else if (mWizard is HWz)
               {
                  HWz wiz = (HWz)mWizard;
                  wiz.StorageProfile = DiskBuilder.StorageProfile;
               }
            }
         }

         UpdateDataStoreGroup();
      }

      /// <summary>
      /// The text box and browse button follow the "specify" radio. Backing controls are refreshed
      /// because the allowed provisioning types depend on whether the new storage is NFS. The
      /// current storage is recorded so that this change does not count as external on the next
      /// activation.
      /// </summary>
      private void UpdateDataStoreGroup()
      {
         this.mTextBoxDataStore.Enabled       = this.mButtonBrowseDataStore.Enabled = this.mRadioButtonSpecifyDataStore.Checked;

         UpdateBackingControls();

         EnableNextPageButton(null != DiskBuilder.Storage);

         mLastDiskStorage = DiskBuilder.Storage;
      }

      /// <summary>
      /// Switching radios raises this handler on both buttons, so it acts only when its button
      /// becomes checked. It restores the default profile, clears any profile name and targets the
      /// VMX datastore.
      /// </summary>
      private void StoreWithVM_CheckedChanged( object sender, EventArgs e )
      {
         if (this.mRadioButtonStoreWithVM.Checked)
         {
            DiskBuilder.StorageProfile = this.mDefaultStorageProfile;
            if( mWizard is HWz )
            {
               HWz wiz = (HWz)mWizard;
               wiz.StorageProfile = this.mDefaultStorageProfile;
            }
            DiskBuilder.StorageProfileName = String.Empty;
    
            DiskBuilder.BoolStoreWithVirtualMachine = true;
            DiskBuilder.StorageInfo                 = DiskBuilder.GetVmxDatastore();
            UpdateDataStoreGroup();
         }
      }

      /// <summary>
      /// Reapplies the user's last confirmed profile, if any, and the datastore last picked in the
      /// browser. With no Tag, StorageInfo becomes null, which disables Next until the user
      /// browses.
      /// </summary>
      private void SpecifyDataStore_CheckedChanged( object sender, EventArgs e )
      {
         if (this.mRadioButtonSpecifyDataStore.Checked)
         {
            if (this.mCurrentStorageProfileConfig.Key)
            {
               DiskBuilder.StorageProfile = this.mCurrentStorageProfileConfig.Value;
               if (mWizard is HWz)
               {
                  HWz wiz = (HWz)mWizard;
                  wiz.StorageProfile = this.mCurrentStorageProfileConfig.Value;
               }

               if (DiskBuilder.StorageProfileConfigInfo != null)
               {
                  DiskBuilder.StorageProfileName = DiskBuilder.StorageProfileConfigInfo.Name;
               }
            }

            DiskBuilder.BoolStoreWithVirtualMachine = false;
            if (this.mTextBoxDataStore.Tag != null)
            {
               DiskBuilder.StorageInfo = this.mTextBoxDataStore.Tag as StorageSummaryInfo;
            }
            else
            {
               DiskBuilder.StorageInfo = null;
            }
            UpdateDataStoreGroup();
         }
      }

      #region text box callbacks

      /// <summary>
      /// The placeholder is cleared only when it is clicked while still showing, so a typed name is
      /// never erased.
      /// </summary>
      private void mTextBoxDiskName_Clicked(object sender, EventArgs e)
      {
         if (this.mTextBoxDiskName.Text.Trim() == Resource.GetString("HWz.VirtualDiskCapacityPage.UseDefaultDiskName"))
         {
            this.mTextBoxDiskName.ForeColor = Color.Black;
            this.mTextBoxDiskName.Text = "";
         }
      }

      /// <summary>
      /// An empty or whitespace-only name brings back the gray placeholder, which
      /// GetVirtualDiskName turns into an empty name.
      /// </summary>
      private void mTextBoxDiskName_LostFocus(object sender, EventArgs e)
      {
         if (this.mTextBoxDiskName.Text.Trim().Length == 0)
         {
            this.mTextBoxDiskName.ForeColor = Color.Gray;
            this.mTextBoxDiskName.Text = Resource.GetString("HWz.VirtualDiskCapacityPage.UseDefaultDiskName");
         }
      }

      #endregion

      /// <summary>
      /// Keeps the capacity control's range in step when the builder's limits change after the page
      /// has loaded.
      /// </summary>
      private void DiskBuilder_CapacityLimitsChanged(object sender, EventArgs e)
      {
         UpdateCapacityLimits();
      }

      private void UpdateCapacityLimits()
      {
         mDiskCapControl.SetRange(DiskBuilder.MinCapacity, DiskBuilder.MaxCapacity);
      }

      /// <summary>
      /// Chooses the NFS or VMFS rules for the provisioning radios; either way, exactly one radio
      /// is expected to be checked afterwards.
      /// </summary>
      private void UpdateBackingControls()
      {
         if (IsNFS())
         {
            UpdateNFSBackingControls();
         }
         else
         {
            UpdateVMFSBackingControls();
         }

         VpxDebug.Assert(mRadBtnFlatDisk.Checked || mRadBtnEagerlyZeroDisk.Checked || mRadBtnThinDisk.Checked, "Fatal: no device backing selected!");
      }

      /// <summary>
      /// The builder's switches set the eager and thin states, but a radio the user had already
      /// chosen stays checked while its switch is enabled. Flat is checked when neither is. Because
      /// the three radios share one panel, checking one clears the others. For example, with thin
      /// chosen and its switch enabled but off, thin stays checked and flat becomes false.
      /// </summary>
      private void UpdateVMFSBackingControls()
      {
         RadioButton retainSelection = GetCheckedProvisioningRadio();
            
         mRadBtnFlatDisk.Enabled = true;

         mRadBtnEagerlyZeroDisk.Enabled   = DiskBuilder.EagerlyZeroSwitch.Enabled;
         mRadBtnEagerlyZeroDisk.Checked   = DiskBuilder.EagerlyZeroSwitch.State;
         if (mRadBtnEagerlyZeroDisk.Enabled)
         {
            mRadBtnEagerlyZeroDisk.Checked = (mRadBtnEagerlyZeroDisk == retainSelection) ||
                                              mRadBtnEagerlyZeroDisk.Checked;
         }

         mRadBtnThinDisk.Enabled = DiskBuilder.ThinProvisioningSwitch.Enabled;
         mRadBtnThinDisk.Checked = DiskBuilder.ThinProvisioningSwitch.State;
         if (mRadBtnThinDisk.Enabled)
         {
            mRadBtnThinDisk.Checked = (mRadBtnThinDisk == retainSelection) ||
                                       mRadBtnThinDisk.Checked;
         }

         mRadBtnFlatDisk.Checked = !mRadBtnEagerlyZeroDisk.Checked &&
                                   !mRadBtnThinDisk.Checked;
      }

      /// <summary>
      /// With hardware acceleration all three types are offered, and flat is the default when none
      /// is chosen. Without it, thin is forced and every radio is disabled.
      /// </summary>
      private void UpdateNFSBackingControls()
      {
         if (IsHardwareAccelerationSupported)
         {
            mRadBtnFlatDisk.Enabled         = true;
            mRadBtnEagerlyZeroDisk.Enabled  = true;
            mRadBtnThinDisk.Enabled         = true;

            // if no radio is selected. pick the default one
            if (!mRadBtnFlatDisk.Checked && !mRadBtnEagerlyZeroDisk.Checked && !mRadBtnThinDisk.Checked)
            {
               mRadBtnFlatDisk.Checked = true;
            }
         }
         else
         {
            mRadBtnFlatDisk.Enabled         = false;
            mRadBtnFlatDisk.Checked         = false;

            mRadBtnEagerlyZeroDisk.Enabled  = false;
            mRadBtnEagerlyZeroDisk.Checked  = false;

            mRadBtnThinDisk.Enabled         = false;
            mRadBtnThinDisk.Checked         = true;
         }
      }

      /// <summary>
      /// Returns the first checked radio in the order flat, eager, thin, or null when none is
      /// checked.
      /// </summary>
      private RadioButton GetCheckedProvisioningRadio()
      {
         if (mRadBtnFlatDisk.Checked)
         {
            return mRadBtnFlatDisk;
         }
         if (mRadBtnEagerlyZeroDisk.Checked)
         {
            return mRadBtnEagerlyZeroDisk;
         }
         if (mRadBtnThinDisk.Checked)
         {
            return mRadBtnThinDisk;
         }
         return null;
      }
      /// <summary>
      /// A plain datastore is tested by its own type. A storage pod is judged by its first child
      /// only. Missing storage info, an empty pod or any other entity counts as not NFS.
      /// </summary>
      private bool IsNFS()
      {
         bool            isNFS   = false;

         if (DiskBuilder.StorageInfo != null)
         {
            if (DiskBuilder.Storage is Vmomi.Datastore)
            {
               isNFS = DiskBuilder.StorageInfo.Type == "NFS";
            }
            else if (DiskBuilder.Storage is Vmomi.StoragePod)
            {
               var children = DiskBuilder.StorageInfo.Children;
               if (children != null && children.Count > 0)
               {
                  isNFS = children[0].Type == "NFS";
               }
            }
         }
         return isNFS;
      }
      #endregion

      /// <summary>
      /// After the control corrects an invalid entry, the error is shown and the text is reselected
      /// so the user can type a new value at once.
      /// </summary>
      private void mDiskCapControl_ValueAutocorrected(object sender, EventArgs e)
      {
         Dialogs.ShowError(Resource.GetString("HWz.HDDiskCapacityPage.Invalid"),
                           Resource.GetString("HWz.HDDiskCapacity.Title"));
         mDiskCapControl.Focus();
         mDiskCapControl.SelectText();
      }

      private void mDiskCapControl_Leave( object sender, EventArgs e )
      {
         long cap = this.mDiskCapControl.Value;
      }
   }
}
