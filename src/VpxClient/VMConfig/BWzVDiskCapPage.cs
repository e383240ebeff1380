using System;
using System.Drawing;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Page for the size and provisioning of a new virtual disk: its capacity in GB and whether it
   /// is thick (allocated lazily, or zeroed at once so that it supports clustering) or thin. The
   /// disk is flat (preallocated files) unless the options give only sparse disks, and split in
   /// chunks only where the host asks for it. The wizard reads the choices when it builds the
   /// disk. The datastore's free space is checked when the page is validated.
   /// </summary>
   public class BWzVDiskCapPage : TocWzPage
   {
      public Vmomi.Vm.ConfigOption mOptions;
      public Vmomi.Vm.ConfigTarget mConfigTarget;
      public Vmomi.Vm.GuestOsDescriptor mGOS;
      protected StorageSummaryInfo mStoreInfo;

      private Label mLblCapacity;
      private NumericUpDown mSpinGB;
      private Label mLblGB;
      private GroupBox mGrpProvisioning;
      private RadioButton mRadThick;
      private RadioButton mRadEagerlyZero;
      private RadioButton mRadThin;
      private Label mLblFree;
      private bool mChunky;
      private bool mMakeDiskSCSI;
      private bool mHideBrowse;
      private Vmomi.Vm.Device.VirtualDisk mDisk;

      public BWzVDiskCapPage()
      {
         InitializeComponent();
      }

      public BWzVDiskCapPage(TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();
         mGroupDepth = 0;
         mTitle = Resource.GetString("BWz.VDiskCap.Title");
         mSubtitle = Resource.GetString("BWz.VDiskCap.Subtitle");
         mTocEntry = Resource.GetString("BWz.VDiskCap.TOCentry");
         mSummaryOption = Resource.GetString("BWz.Summary.DiskCap");
         mPageContextID = "IDH_NEW_VM_DISK_CAPACITY";
      }

      private void InitializeComponent()
      {
         mLblCapacity = new Label();
         mSpinGB = new NumericUpDown();
         mLblGB = new Label();
         mGrpProvisioning = new GroupBox();
         mRadThick = new RadioButton();
         mRadEagerlyZero = new RadioButton();
         mRadThin = new RadioButton();
         mLblFree = new Label();
         SuspendLayout();
         mLblCapacity.AutoSize = true;
         mLblCapacity.Location = new Point(8, 11);
         mLblCapacity.Text = Resource.GetString("BWz.VDiskCap.Capacity");
         mSpinGB.DecimalPlaces = 1;
         mSpinGB.Increment = 1;
         mSpinGB.Location = new Point(140, 8);
         mSpinGB.Maximum = 2048;
         mSpinGB.Minimum = 0.1m;
         mSpinGB.Name = "mSpinGB";
         mSpinGB.Size = new Size(90, 20);
         mLblGB.AutoSize = true;
         mLblGB.Location = new Point(236, 11);
         mLblGB.Text = "GB";
         mGrpProvisioning.Location = new Point(8, 40);
         mGrpProvisioning.Name = "mGrpProvisioning";
         mGrpProvisioning.Size = new Size(380, 100);
         mGrpProvisioning.Text = Resource.GetString("BWz.VDiskCap.Provisioning");
         mRadThick.AutoSize = true;
         mRadThick.Checked = true;
         mRadThick.Location = new Point(10, 20);
         mRadThick.Name = "mRadThick";
         mRadThick.Text = Resource.GetString("BWz.VDiskCap.Thick");
         mRadEagerlyZero.AutoSize = true;
         mRadEagerlyZero.Location = new Point(10, 44);
         mRadEagerlyZero.Name = "mRadEagerlyZero";
         mRadEagerlyZero.Text = Resource.GetString("BWz.VDiskCap.EagerlyZero");
         mRadThin.AutoSize = true;
         mRadThin.Location = new Point(10, 68);
         mRadThin.Name = "mRadThin";
         mRadThin.Text = Resource.GetString("BWz.VDiskCap.Thin");
         mGrpProvisioning.Controls.Add(mRadThick);
         mGrpProvisioning.Controls.Add(mRadEagerlyZero);
         mGrpProvisioning.Controls.Add(mRadThin);
         mLblFree.AutoSize = true;
         mLblFree.Location = new Point(8, 150);
         Controls.Add(mLblCapacity);
         Controls.Add(mSpinGB);
         Controls.Add(mLblGB);
         Controls.Add(mGrpProvisioning);
         Controls.Add(mLblFree);
         Name = "BWzVDiskCapPage";
         ResumeLayout(false);
         PerformLayout();
      }

      /// <summary>
      /// The capacity in bytes.
      /// </summary>
      public long Capacity
      {
         get { return (long)(mSpinGB.Value * Common.Constants.Gigabyte); }
         set
         {
            decimal gb = (decimal)value / Common.Constants.Gigabyte;
            mSpinGB.Value = Math.Max(mSpinGB.Minimum, Math.Min(mSpinGB.Maximum, Math.Round(gb, 1)));
         }
      }

      public bool Thin
      {
         get { return mRadThin.Checked; }
      }

      public bool EagerlyZero
      {
         get { return mRadEagerlyZero.Checked; }
      }

      /// <summary>
      /// Whether the disk is flat (preallocated): unless the options offer only sparse disks.
      /// </summary>
      public bool Flat
      {
         get
         {
            if (mOptions == null || mOptions.HardwareOptions == null || mOptions.HardwareOptions.VirtualDeviceOption == null)
            {
               return true;
            }
            foreach (Vmomi.Vm.Device.VirtualDeviceOption option in mOptions.HardwareOptions.VirtualDeviceOption)
            {
               if (option is Vmomi.Vm.Device.VirtualDiskOption && option.BackingOption_ != null)
               {
                  foreach (Vmomi.Vm.Device.VirtualDeviceOption.BackingOption backing in option.BackingOption_)
                  {
                     if (backing is Vmomi.Vm.Device.VirtualDiskOption.FlatVer2BackingOption)
                        return true;
                  }
                  return false;
               }
            }
            return true;
         }
      }

      /// <summary>
      /// Whether the disk is split in chunks (of a hosted product).
      /// </summary>
      public bool Chunky
      {
         get { return mChunky; }
         set { mChunky = value; }
      }

      public bool MakeDiskSCSI
      {
         get { return mMakeDiskSCSI; }
         set { mMakeDiskSCSI = value; }
      }

      public bool HideBrowse
      {
         get { return mHideBrowse; }
         set { mHideBrowse = value; }
      }

      /// <summary>
      /// The disk of the machine being made, whose capacity the page shows.
      /// </summary>
      public Vmomi.Vm.Device.VirtualDisk Disk
      {
         get { return mDisk; }
         set
         {
            mDisk = value;
            if (mDisk != null)
            {
               Capacity = mDisk.CapacityInKB * Common.Constants.Kilobyte;
            }
         }
      }

      public StorageSummaryInfo StoreInfo
      {
         get { return mStoreInfo; }
         set { mStoreInfo = value; }
      }

      /// <summary>
      /// Leaves only the provisioning choice on the page (a disk whose size is given elsewhere).
      /// </summary>
      protected void HideVirtualDiskSize()
      {
         mLblCapacity.Visible = mSpinGB.Visible = mLblGB.Visible = false;
         mGrpProvisioning.Top = mLblCapacity.Top;
         mLblFree.Top = mGrpProvisioning.Bottom + 10;
      }

      public override void OnActivate()
      {
         base.OnActivate();
         bool thinSupported = mStoreInfo == null || mStoreInfo.ThinProvSupported;
         mRadThin.Enabled = thinSupported && Flat;
         mRadEagerlyZero.Enabled = Flat;
         if (!mRadThin.Enabled && mRadThin.Checked)
         {
            mRadThick.Checked = true;
         }
         mLblFree.Text = mStoreInfo == null ? string.Empty :
            string.Format(Resource.GetString("BWz.VDiskCap.FreeSpace"), mStoreInfo.Name,
                          (decimal)mStoreInfo.FreeSpace / Common.Constants.Gigabyte);
         mWizard.NextEnabled = true;
      }

      /// <summary>
      /// A thick disk larger than the datastore's free space is refused.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         if (mSpinGB.Visible && mStoreInfo != null && !Thin && Capacity > mStoreInfo.FreeSpace)
         {
            Dialogs.ShowError(Resource.GetString("BWz.VDiskCap.NotEnoughSpace"), mTitle);
            return PageValidationResult.Failure;
         }
         mSummaryValue = string.Format(Resource.GetString("VMConfig.DiskCapControl.GBDisplay"), Capacity / Common.Constants.Gigabyte);
         return PageValidationResult.Success;
      }
   }
}
