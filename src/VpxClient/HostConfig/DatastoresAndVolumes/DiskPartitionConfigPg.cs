/*
 * Runs a wizard page that shows the partition layout of the chosen SCSI disk and lets the user
 * pick one of the VMFS datastore options the host offers for it. Each activation for a new device,
 * or after partitions are flagged invalid, clears the page and asynchronously fetches the disk's
 * partition info; the reply feeds the disk view and then starts a second asynchronous query for
 * create, extend or expand options. Each reply becomes a prioritised radio button, and choosing
 * one marks the affected partitions in the disk view. The last requested device path is shared
 * state: every callback compares its captured path with it and drops replies for a device that is
 * no longer current. ValidateData copies the checked option, and for expand specs the primary and
 * secondary ranges, back to the parent wizard.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia;

using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

using Vmomi.Host;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   /// <summary>
   /// This assumes selection of a single SCSI disk.
   /// </summary>
   public class DiskPartitionConfigPg : TocWzPage
   {
      /// <summary>
      /// Static help label; it is only laid out by the designer and never changed in code.
      /// </summary>
      private Label staticHelpTxt1;
      /// <summary>
      /// Help text below the disk view; reset to the normal or single-choice message whenever
      /// options are rebuilt.
      /// </summary>
      private Label mStaticHelpTxt2;
      /// <summary>
      /// Holds only the option radio buttons, which is why loops over its Controls cast every child
      /// to InfoRadioButtonView.
      /// </summary>
      private Panel mPanelOptions;
      private System.ComponentModel.Container components = null;
      /// <summary>
      /// The owning wizard, which supplies the device, datastore type, mount option and host
      /// systems, and receives the chosen option.
      /// </summary>
      private AddDatastoreWizard mParent;
      private Label mLabelPartitionsError;
      private DiskInfoControl mDiskPartitionInfo;
      private PictureBox mStaticWarningPic;
      /// <summary>
      /// Starts true and is cleared by any failed query or an empty option list; the handlers copy
      /// it into the Next button.
      /// </summary>
      private bool mIsCreateAble = true;
      /// <summary>
      /// Device path of the last partition query; callbacks carrying a different path are stale and
      /// ignored, and a change here forces a re-query.
      /// </summary>
      private string mLastDevice = string.Empty;
      /// <summary>
      /// Mount option seen at the last activation, so warnings on destructive options are refreshed
      /// only when it changes.
      /// </summary>
      private VMFSMountOptions.MountOption mLastMountOption;
      private EvteTo.CustomControls.LoadingLabel mLoadingLabel;
      /// <summary>
      /// Partition layout of the current disk, or null when none was returned;
      /// GetPrimaryAndSecondary matches proposed ranges against it.
      /// </summary>
      private Vmomi.Host.DiskPartitionInfo.Layout mLayout;

      #region control construction/destruction
      public DiskPartitionConfigPg()
      {
         InitializeComponent();
      }
      /// <summary>
      /// Sets group depth to 0 for a disk or LUN extent datastore type and 1 for any other type.
      /// </summary>
      public DiskPartitionConfigPg(TocWizard parent) : base(parent)
      {
         InitializeComponent();
         
         mTitle = Resource.GetString("AddDatastoreWizard.DiskPartitionPage.Title");
         mSubtitle = Resource.GetString("AddDatastoreWizard.DiskPartitionPage.SubTitle");
         mTocEntry = Resource.GetString("AddDatastoreWizard.DiskPartitionPage.TOCentry");
         mStaticHelpTxt2.Text = Resource.GetString("DatastoreWiz.NormalMessage");
         mParent = (AddDatastoreWizard)parent;
         mGroupDepth = ((AddDatastoreWizard.DatastoreType.DiskOrLUNExtent == mParent.Type) ? 0 : 1); 
      }
      public override string Subtitle
      {
         get
         {
            // Picks the expand subtitle while the wizard is expanding a datastore, otherwise the
            // normal one.
            return mParent.IsExpanding ? Resource.GetString("AddDatastoreWizard.DiskPartitionPage.SubTitleExpand") : Resource.GetString("AddDatastoreWizard.DiskPartitionPage.SubTitle");
         }
      }
      #endregion

      #region helper methods
      /// <summary>
      /// Checks disposal first because this is called from asynchronous callbacks that can arrive
      /// after the page is gone.
      /// </summary>
      private void HideLoading()
      {
         if (!this.IsDisposed)
            mLoadingLabel.Loading = false;
      }
      /// <summary>
      /// Keeps only options whose expand spec targets the given disk, comparing the extent disk
      /// name with the disk's canonical name; a null input array gives an empty result.
      /// </summary>
      private VmfsDatastoreOptionArray FilterOptionByDevice(ScsiDisk scsiDisk, VmfsDatastoreOptionArray vmfsOptions)
      {
         VmfsDatastoreOptionArray result = new VmfsDatastoreOptionArray();
         if (null != vmfsOptions)
         {
            foreach (VmfsDatastoreOption option in vmfsOptions)
            {
               VmfsDatastoreExpandSpec spec = option.Spec as VmfsDatastoreExpandSpec;
               VpxDebug.Assert(null != spec);
               if (spec.Extent.DiskName == scsiDisk.CanonicalName)
                  result.Append(option);
            }
         }
         return result;
      }

      /// <summary>
      /// Issues exactly one asynchronous option query; each callback captures the device path so
      /// the handler can recognise stale replies. Only exceptions thrown while issuing the call are
      /// caught here; failures reported by the host arrive in the handlers.
      /// </summary>
      private void AddOptions()
      {
         try
         {
            string devicePath = mParent.ScsiDevice.Disk.DevicePath;
            if (AddDatastoreWizard.DatastoreType.DiskOrLUNExtent == mParent.Type)
            {
               if (mParent.IsExpanding)
               {
                  // Both extent branches call the same query and differ only in the boolean
                  // argument and in which handler receives the result.
                  mParent.DatastoreSystem.QueryVmfsDatastoreExtendOptions(mParent.ExtendDatastore, devicePath, true, delegate(MethodInvocation mi) { OnQueryVmfsDatastoreExpandOptions(mi, devicePath); });
               }
               else
               {
                  mParent.DatastoreSystem.QueryVmfsDatastoreExtendOptions(mParent.ExtendDatastore, devicePath, false, delegate(MethodInvocation mi) { OnQueryVmfsDatastoreExtendOptions(mi, devicePath); });
               }
            }
            else
            {
               mParent.DatastoreSystem.QueryVmfsDatastoreCreateOptions(mParent.ScsiDevice.Disk.DevicePath, (int)mParent.VMFSVersion, delegate(MethodInvocation mi) { OnQueryVmfsDatastoreCreateOptions(mi, devicePath); });
            }
         }
         catch (Exception ex)
         {
            HideLoading();
            mIsCreateAble = false;
            Dialogs.ShowException(ex);
         }
      }
      /// <summary>
      /// Error replies are handled before the disposal and device checks. Options already held by
      /// the wizard for this disk are merged with the new reply and shown with the expand wording.
      /// </summary>
      private void OnQueryVmfsDatastoreExpandOptions(MethodInvocation mi, string devicePath)
      {
         if (mi.Error != null)
         {
            HideLoading();
            Dialogs.ShowException(mi.Error);
            mIsCreateAble = false;
            return;
         }
         if (IsDisposed)
            return;

         if (devicePath != mLastDevice)
            return;

         HideLoading();
         VmfsDatastoreOptionArray fitedOptions = FilterOptionByDevice(mParent.ScsiDevice.Disk, mParent.VmfsExpandOptions);
         VmfsDatastoreOptionArray newOptions = mi.ReturnValue as VmfsDatastoreOptionArray;
         foreach(VmfsDatastoreOption newOpt in newOptions)
            fitedOptions.Append(newOpt);
         // An empty option list means no way to use the disk, so an error is shown and the page is
         // blocked.
         if (0 == ProcessOptions(fitedOptions, true))
         {
            Dialogs.ShowError(Resource.GetString("DatastoresAndVolumes.DiskPartitionConfigPg.VMfsDatastore"), Resource.GetString("DatastoresAndVolumes.DiskPartitionConfigPg.CreateDatastore"));
            mIsCreateAble = false;
         }
         mWizard.NextEnabled = mIsCreateAble; 
      }
      private void OnQueryVmfsDatastoreExtendOptions(MethodInvocation mi, string devicePath)
      {
         if (mi.Error != null)
         {
            HideLoading();
            Dialogs.ShowException(mi.Error);
            mIsCreateAble = false;
            return;
         }
         if (IsDisposed)
            return;

         if (devicePath != mLastDevice)
            return;

         HideLoading();
         VmfsDatastoreOptionArray options = mi.ReturnValue as VmfsDatastoreOptionArray;
         // The same rule as the expand handler: zero options show an error and keep Next disabled.
         if (0 == ProcessOptions(options, false))
         {
            Dialogs.ShowError(Resource.GetString("DatastoresAndVolumes.DiskPartitionConfigPg.VMfsDatastore"), Resource.GetString("DatastoresAndVolumes.DiskPartitionConfigPg.CreateDatastore"));
            mIsCreateAble = false;
         }
         mWizard.NextEnabled = mIsCreateAble;
      }
      private void OnQueryVmfsDatastoreCreateOptions(MethodInvocation mi, string devicePath)
      {
         if (mi.Error != null)
         {
            HideLoading();
            Dialogs.ShowException(mi.Error);
            mIsCreateAble = false;
            return;
         }
         if (IsDisposed)
            return;

         if (devicePath != mLastDevice)
            return;

         HideLoading();
         VmfsDatastoreOptionArray options = mi.ReturnValue as VmfsDatastoreOptionArray;
         // Create options follow the same path: no options, no way forward.
         if (0 == ProcessOptions(options, false))
         {
            Dialogs.ShowError(Resource.GetString("DatastoresAndVolumes.DiskPartitionConfigPg.VMfsDatastore"), Resource.GetString("DatastoresAndVolumes.DiskPartitionConfigPg.CreateDatastore"));
            mIsCreateAble = false;         
         }
         mWizard.NextEnabled = mIsCreateAble; 
      }

      #region Primary && Secondary partition bills

      /// <summary>
      /// Finds the proposed partition named by the spec, takes its block count as the required
      /// size, then among the original ranges starting at or after it, sorted by start, picks the
      /// first pair (earlier range i, any later range j) whose combined blocks reach that size.
      /// Example: required 1000, sorted sizes 400, 300, 700 gives i=0: 400+300=700 fails,
      /// 400+700=1100 succeeds, so primary is the 400 block range and secondary the 700 one.
      /// </summary>
      private bool GetPrimaryAndSecondary(VmfsDatastoreOption vmfsOption, DiskPartitionInfo.Layout originalLayout, out DiskPartitionInfo.BlockRange primary, out DiskPartitionInfo.BlockRange secondary)
      {
         primary = secondary = null;
         VmfsDatastoreExpandSpec spec = vmfsOption.Spec as VmfsDatastoreExpandSpec;
         VpxDebug.Assert(null != spec, "Invalid spec detected!");
         int targetPartition = spec.Extent.Partition_;
         DiskPartitionInfo.BlockRange range = null;
         foreach (DiskPartitionInfo.BlockRange r in vmfsOption.Info_.Layout.Partition)
         {
            if ((null != r.Partition) && (r.Partition == targetPartition))
            {
               range = r;
               break;
            }
         }
         VpxDebug.Assert(null != range, "The proposed layout is incorrect!");
         long requiredSizeInBlocks = Util.GetNumberOfBlocks(range);
         DiskPartitionInfo.BlockRangeArray orgRanges = originalLayout.Partition;
         List<DiskPartitionInfo.BlockRange> ranges = new List<DiskPartitionInfo.BlockRange>();
         foreach (DiskPartitionInfo.BlockRange r in orgRanges)
         {
            // Ranges that start before the target partition are left out, so the pair always lies
            // at or after it on the disk.
            if (range.Start.Block <= r.Start.Block)
               ranges.Add(r);
         }
         ranges.Sort(new BlockRangeComparator());
         for (int i = 0; i < ranges.Count; i++)
         {
            // Once a pair is found the outer loop stops, so the earliest usable primary wins.
            if (null != primary)
               break;
            DiskPartitionInfo.BlockRange p = ranges[i];
            for (int j = i + 1; j < ranges.Count; j++)
            {
               if (null != secondary)
                  break;
               DiskPartitionInfo.BlockRange s = ranges[j];
               long test1 = Util.GetNumberOfBlocks(p);
               long test2 = Util.GetNumberOfBlocks(s);
               long sum = test1 + test2;
               if(sum >= requiredSizeInBlocks)
               {
                  primary = p;
                  secondary = s;
               }
            }
         }
         bool result = primary != null && secondary != null;
         VpxDebug.Assert(result, "Missing primary or secondary partition!");
         return result;
      }
      /// <summary>
      /// Orders block ranges by ascending start block; Math.Sign reduces the difference to -1, 0 or
      /// 1 for the int result.
      /// </summary>
      private class BlockRangeComparator : IComparer<DiskPartitionInfo.BlockRange>
      {
         public int Compare(DiskPartitionInfo.BlockRange x, DiskPartitionInfo.BlockRange y)
         {
            return Math.Sign(x.Start.Block - y.Start.Block);
         }
      }
      #endregion

      #region UI construction/destruction ( based on the data received from vmomi)
      private string GetResString(string lastKey)
      {
         return GetResString(lastKey, 0);
      }
      /// <summary>
      /// Builds the full resource key, appending ".s" for a count of 1 and ".m" for any other
      /// nonzero count. Example: ("UseFreeSpace", 3) gives
      /// "DatastoresAndVolumes.DiskPartitionConfigPg.UseFreeSpace.m"; a count of 0 adds no suffix.
      /// </summary>
      private string GetResString(string lastKey, int count)
      {
         string resKey = "DatastoresAndVolumes.DiskPartitionConfigPg." + lastKey;
         switch (count)
         {
            case 0:
               break;
            case 1:
               resKey += ".s";
               break;
            default:
               resKey += ".m";
               break;
         }
         return Resource.GetString(resKey); 
      }
      /// <summary>
      /// Sets a radio's text, description and sort priority from the option kind: single extent
      /// over one partition is 150 for expand specs and 0 otherwise, single extent over several
      /// partitions is 50, multiple extents is 100. The entire-device non-expand case is also
      /// flagged destructive.
      /// </summary>
      private void AttachOptionData(InfoRadioButtonView radio, VmfsDatastoreOption vmfsOption, bool expand, int optionsCount)
      {
         string optionText = string.Empty;
         string optionInfo = string.Empty;
         uint priority = 0;
         if (vmfsOption.Info_ is VmfsDatastoreOption.SingleExtentInfo)
         {
            if (1 == vmfsOption.Info_.Layout.Partition.Count)
            {
               if (vmfsOption.Spec is VmfsDatastoreExpandSpec)
               {
                  DiskPartitionInfo.BlockRange primary, secondary;
                  GetPrimaryAndSecondary(vmfsOption, mLayout, out primary, out secondary);
                  // Formats the text with the primary range's type, falling back to "vmfs" when no
                  // primary was found.
                  optionText = string.Format(GetResString("UseEntireDeviceToExpand", optionsCount), Util.BlockType2String(null != primary ? primary.Type : "vmfs"));
                  priority = 150;
               }
               else
               {
                  if (mDiskPartitionInfo.IsRawDisk)
                  {
                     optionText = GetResString("UseEntireDevice.Raw");
                  }
                  else
                  {
                     optionText = GetResString("UseEntireDevice", optionsCount);
                  }
                  priority = 0;
                  // The warning text and bullet are shown only when the mount option is neither
                  // new-signature nor keep-signature; OnActivate applies the same rule when that
                  // option changes later.
                  if (mParent.MountOption != VMFSMountOptions.MountOption.NEW_SIGNATURE && mParent.MountOption != VMFSMountOptions.MountOption.KEEP_SIGNATURE)
                  {
                     optionInfo = IsChangingPartitionFormat(vmfsOption) ?
                        GetResString("WarningPartitionFormat") :
                        GetResString("WarningConfiguration");
                     radio.RadioLabelPic = Resource.GetImage("icons/dialogBulletWarning");
                  }
                  radio.Destructive = true;
               }
            }
            else
            {
               if (vmfsOption.Spec is VmfsDatastoreExpandSpec)
               {
                  DiskPartitionInfo.BlockRange primary, secondary;
                  GetPrimaryAndSecondary(vmfsOption, mLayout, out primary, out secondary);
                  optionText = string.Format(GetResString("UseFreeSpaceToExpand", optionsCount), Util.BlockType2String(null != primary ? primary.Type : "vmfs"));
               }
               else
               {
                  if (expand)
                     optionText = GetResString("UseFreeSpaceEx", optionsCount);
                  else
                     optionText = GetResString("UseFreeSpace", optionsCount);
               }
               optionInfo = "";
               priority = 50;
            }
         }
         else if (vmfsOption.Info_ is VmfsDatastoreOption.MultipleExtentInfo)
         {
            if (expand)
               optionText = GetResString("UseFreeAllSpaceEx", optionsCount);
            else
               optionText = GetResString("UseFreeAllSpace", optionsCount);
            optionInfo = GetResString("ChooseOptionDisjoint");
            priority = 100;
         }
         else
         {
            VpxDebug.Assert(false, "unknown VmfsDatastoreOption type");
         }
         radio.Priority = priority;
         radio.RadioButtonText = optionText;
         radio.RadioButtonDescription = optionInfo;      
      }
      /// <summary>
      /// A null PartitionFormatChange on the option info counts as no format change.
      /// </summary>
      private bool IsChangingPartitionFormat(VmfsDatastoreOption option)
      {
         VpxDebug.Assert(null != option, "Invalid VMFS datastore option!");
         if (null != option)
         {
            Nullable<bool> changing = option.Info_.PartitionFormatChange;
            return (changing == null) ? false : (bool)changing;
         }
         return false;
      }
      /// <summary>
      /// Builds one radio per option, checks the first after sorting by priority and marks its
      /// partitions, then returns how many radios were added; null or empty input adds nothing and
      /// returns 0.
      /// </summary>
      private uint ProcessOptions(VmfsDatastoreOptionArray vmfsOptions, bool expand)
      {
         uint result = 0;
         if (null != vmfsOptions && 0 != vmfsOptions.Count)
         {
            ArrayList radios = new ArrayList(5);
            foreach (VmfsDatastoreOption vmfsOption in vmfsOptions)
            {
               InfoRadioButtonView radio = new InfoRadioButtonView();
               // The total option count selects the singular or plural wording for every radio.
               AttachOptionData(radio, vmfsOption, expand, vmfsOptions.Count);
               radio.Dock = DockStyle.Top;
               radio.Tag = vmfsOption;
               radio.CheckedChanged += new InfoRadioButtonView.CheckedChangedDelegate(OnVmfsOptionChanged);
               radios.Add(radio);
            }
            if (radios.Count > 0)
            {
               radios.Sort(new InfoRadioButtonView.CompareByPriority(false));
               InfoRadioButtonView irb = radios[0] as InfoRadioButtonView;
               irb.Checked = true;
               MarkPartitionsAsNeeded(irb.Tag as VmfsDatastoreOption);
            }
            // Radios are added in reverse so that, with Top docking, the first sorted radio ends
            // up at the top of the panel, while TabIndex 8 + i keeps tabbing in sorted order.
            for (int i = radios.Count - 1; i >= 0; i--)
            {
               InfoRadioButtonView radio = radios[i] as InfoRadioButtonView;
               radio.TabStop = true;
               radio.TabIndex = 8 + i;
               mPanelOptions.Controls.Add(radio);
            }
            FinetuneOptionsUI(radios);
            result = (uint)radios.Count;
         }
         return result;
      }
      /// <summary>
      /// Restores the normal help text and warning state, then for a single option turns off radio
      /// behaviour and, for a destructive option on a raw disk, removes its warning text and
      /// bullet.
      /// </summary>
      protected void FinetuneOptionsUI(ArrayList radios)
      {
         mStaticHelpTxt2.Text = Resource.GetString("DatastoreWiz.NormalMessage");
         // Moves the help text to the warning picture's X, since the picture's image is cleared on
         // the next line.
         mStaticHelpTxt2.Location = new Point(mStaticWarningPic.Location.X, mStaticHelpTxt2.Location.Y);
         mStaticWarningPic.Image = null;

         if (1 == radios.Count)
         {
            mStaticHelpTxt2.Text = Resource.GetString("DatastoreWiz.SingleChoiceMessage");
            InfoRadioButtonView radio = (InfoRadioButtonView)radios[0];
            radio.AsRadio = false;
            if (radio.Destructive && mDiskPartitionInfo.IsRawDisk)
            {
               radio.RadioButtonDescription = "";
               radio.RadioLabelPic = null;
            }
         }
      }
      /// <summary>
      /// Disposes each option radio before emptying the panel so old radios and their handlers do
      /// not linger.
      /// </summary>
      private void ClearOptions()
      {
         foreach (Control c in mPanelOptions.Controls)
         {
            c.Dispose();
         }
         mPanelOptions.Controls.Clear();       
      }
      /// <summary>
      /// Toggles between the normal view and the error view: every child, the error label included,
      /// gets the flag, then the error label gets its inverse.
      /// </summary>
      private void SetControlVisibility(bool nonErrorMode)
      {
         foreach (Control control in Controls)
            control.Visible = nonErrorMode;         
         mLabelPartitionsError.Visible = !nonErrorMode;
      }
      /// <summary>
      /// Resets the create flag and forgets the wizard's partition info so nothing from the
      /// previous device survives a re-query.
      /// </summary>
      private void ClearAll()
      {
         mIsCreateAble = true;
         mDiskPartitionInfo.ClearDeviceInfo();
         ClearOptions();
         mStaticHelpTxt2.Text = string.Empty;
         mParent.DiskPartitions = null;
      }
      #endregion
      #endregion

      #region overrides
      public override void OnActivate()
      {
         base.OnActivate();
         try
         {
            // A re-query happens only for a new device path or when the wizard flags its
            // partitions invalid; otherwise the existing options are kept.
            if (mLastDevice != mParent.ScsiDevice.Disk.DevicePath || mParent.DiskPartitionsInvalid)
            {
               SetControlVisibility(true);

               ClearAll();
               mLoadingLabel.Loading = true;
               StringArray devices = new StringArray();
               devices.Append(mParent.ScsiDevice.Disk.DevicePath);

               // Next stays disabled until an option reply arrives, and the path is recorded
               // before the call so the callback can tell whether it is still current.
               mWizard.NextEnabled = false;
               mLastDevice = mParent.ScsiDevice.Disk.DevicePath;
               string requestedDevice = mLastDevice;
               mParent.StorageSystem.RetrieveDiskPartitionInfo(devices, delegate(MethodInvocation mi) { OnRetrieveDiskPartitionInfo(mi, requestedDevice); });
               
            }
            else
            {
               // Only the warnings on destructive radios depend on the mount option, so a change
               // to it just rewrites their description and bullet; the bullet is null for the two
               // signature options.
               if (mLastMountOption != mParent.MountOption)
               {
                  string optionInfo = "";
                  Image bullet = null;
                  if (mParent.MountOption != VMFSMountOptions.MountOption.NEW_SIGNATURE && mParent.MountOption != VMFSMountOptions.MountOption.KEEP_SIGNATURE)
                  {
                     bullet = Resource.GetImage("icons/dialogBulletWarning");
                  }
                  foreach (InfoRadioButtonView radio in mPanelOptions.Controls)
                  {
                     if (radio.Destructive)
                     {
                        if (radio.Tag != null && radio.Tag is VmfsDatastoreOption)
                        {
                           optionInfo = IsChangingPartitionFormat((VmfsDatastoreOption)radio.Tag) ?
                              GetResString("WarningPartitionFormat") :
                              GetResString("WarningConfiguration");
                        }
                        else
                        {
                           optionInfo = GetResString("WarningConfiguration");
                        }
                        radio.RadioButtonDescription = optionInfo;
                        radio.RadioLabelPic = bullet;
                     }
                  }
               }
               mWizard.NextEnabled = mIsCreateAble; 
            }
            // Recorded on both paths so the next activation compares against the current mount
            // option.
            mLastMountOption = mParent.MountOption;
         }
         catch (Exception ex)
         {
            // Any failure here is traced and switches the page to its error view with Next
            // disabled.
            QuabeVia.Utils.Log.Trace(ex);
            SetControlVisibility(false);
            mIsCreateAble = false;
            mWizard.NextEnabled = false;
         }
      }
      /// <summary>
      /// On error the exception is shown even if the page is gone, but controls are touched only
      /// while it still exists. A successful reply for the current device is stored on the wizard
      /// and then displayed.
      /// </summary>
      private  void OnRetrieveDiskPartitionInfo(MethodInvocation mi, string devicePath)
      {
         if (mi.Error != null)
         {
            Dialogs.ShowException(mi.Error);
            if (!this.IsDisposed)
            {
               SetControlVisibility(false);
               HideLoading();
               mIsCreateAble = false;
               mWizard.NextEnabled = false;
            }
            return;
         }
         if (IsDisposed)
            return;
         if (devicePath != mLastDevice)
            return;
         mParent.DiskPartitions = mi.ReturnValue as DiskPartitionInfoArray;
         this.ShowPartitionInfo();
      }
      /// <summary>
      /// Only the first partition info entry is used, matching the single device requested. It
      /// fills the disk view, rebuilds the options, and places the warning picture 8 pixels below
      /// the disk view.
      /// </summary>
      private void ShowPartitionInfo()
      {
         if (null != mParent.DiskPartitions && mParent.DiskPartitions.Count > 0)
         {
            mLayout = mParent.DiskPartitions[0].Layout_;
            mDiskPartitionInfo.PartitionFormat = Util.GetPartitionFormat(mParent.DiskPartitions[0]);
         }
         else
         {
            mLayout = null;
         }
            
         mDiskPartitionInfo.AddDeviceInfo(mParent.ScsiDevice.Disk, mLayout, mParent.DiskPartitions);

         mDiskPartitionInfo.LunId = mParent.ScsiDevice.Lun;
         ClearOptions();
         AddOptions();
         mStaticWarningPic.Location = new Point(mStaticWarningPic.Location.X, mDiskPartitionInfo.Location.Y + mDiskPartitionInfo.Height + 8);
      }
      /// <summary>
      /// Stores the first checked option on the wizard both as is and as a value clone, clears any
      /// previous primary and secondary parts, and recomputes them for expand specs.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         foreach (InfoRadioButtonView c in mPanelOptions.Controls)
         {
            if (c.Checked)
            {
               VmfsDatastoreOption option = (VmfsDatastoreOption)c.Tag;
               mParent.VmfsDatastoreOptionOrig = option;
               mParent.VmfsDatastoreOption = (VmfsDatastoreOption)option.ValueClone();
               mParent.PrimaryPart = null;
               mParent.SecondaryPart = null;
               if (option.Spec is VmfsDatastoreExpandSpec)
               {
                  DiskPartitionInfo.BlockRange primary, secondary;
                  GetPrimaryAndSecondary(option, mLayout, out primary, out secondary);
                  mParent.PrimaryPart = primary;
                  mParent.SecondaryPart = secondary;
               }
               break;
            }
         }
         return base.ValidateData();
      }
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      #endregion

      #region uh uh magic in use : performing actions against disk partitions
      /// <summary>
      /// Fires for radios being unchecked as well; only the newly checked radio repaints the
      /// partition marks, after all earlier marks are cleared.
      /// </summary>
      private void OnVmfsOptionChanged(object sender, EventArgs e)
      {
         InfoRadioButtonView radio = sender as InfoRadioButtonView;
         if (null != radio && radio.Checked)
         {
            mDiskPartitionInfo.UnmarkAll();
            MarkPartitionsAsNeeded(radio.Tag as VmfsDatastoreOption);
         }
      }
      /// <summary>
      /// For expand specs the primary range is marked with the extra true argument and the
      /// secondary without it; other options let the disk view mark partitions from the option
      /// itself.
      /// </summary>
      private void MarkPartitionsAsNeeded(VmfsDatastoreOption vmfsOption)
      {
         if (vmfsOption.Spec is VmfsDatastoreExpandSpec)
         {
            DiskPartitionInfo.BlockRange primary, secondary;
            GetPrimaryAndSecondary(vmfsOption, mLayout, out primary, out secondary);
            mDiskPartitionInfo.MarkPartition(primary, true);
            mDiskPartitionInfo.MarkPartition(secondary);
         }
         else
         {
            mDiskPartitionInfo.MarkPartitions(vmfsOption);
         }
      }
      #endregion

      #region stuff the designer wants to do with me...
      /// <summary>
      /// Designer-generated layout; the order of Controls.Add sets the z-order of the page's
      /// children.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiskPartitionConfigPg));
         this.staticHelpTxt1 = new System.Windows.Forms.Label();
         this.mStaticHelpTxt2 = new System.Windows.Forms.Label();
         this.mPanelOptions = new System.Windows.Forms.Panel();
         this.mDiskPartitionInfo = new VpxClient.HostConfig.DatastoresAndVolumes.DiskInfoControl();
         this.mLabelPartitionsError = new System.Windows.Forms.Label();
         this.mStaticWarningPic = new System.Windows.Forms.PictureBox();
         this.mLoadingLabel = new EvteTo.CustomControls.LoadingLabel();
         ((System.ComponentModel.ISupportInitialize)(this.mStaticWarningPic)).BeginInit();
         this.SuspendLayout();
         // 
         // staticHelpTxt1
         // 
         resources.ApplyResources(this.staticHelpTxt1, "staticHelpTxt1");
         this.staticHelpTxt1.Name = "staticHelpTxt1";
         // 
         // mStaticHelpTxt2
         // 
         resources.ApplyResources(this.mStaticHelpTxt2, "mStaticHelpTxt2");
         this.mStaticHelpTxt2.Name = "mStaticHelpTxt2";
         // 
         // mPanelOptions
         // 
         resources.ApplyResources(this.mPanelOptions, "mPanelOptions");
         this.mPanelOptions.Name = "mPanelOptions";
         // 
         // mDiskPartitionInfo
         // 
         resources.ApplyResources(this.mDiskPartitionInfo, "mDiskPartitionInfo");
         this.mDiskPartitionInfo.Description = "";
         this.mDiskPartitionInfo.DeviceCapacity = "--";
         this.mDiskPartitionInfo.DeviceLocation = "--";
         this.mDiskPartitionInfo.DeviceName = "--";
         this.mDiskPartitionInfo.DisplayPartitionNames = true;
         this.mDiskPartitionInfo.LunId = "--";
         this.mDiskPartitionInfo.Name = "mDiskPartitionInfo";
         // 
         // mLabelPartitionsError
         // 
         resources.ApplyResources(this.mLabelPartitionsError, "mLabelPartitionsError");
         this.mLabelPartitionsError.Name = "mLabelPartitionsError";
         // 
         // mStaticWarningPic
         // 
         resources.ApplyResources(this.mStaticWarningPic, "mStaticWarningPic");
         this.mStaticWarningPic.Name = "mStaticWarningPic";
         this.mStaticWarningPic.TabStop = false;
         // 
         // mLoadingLabel
         // 
         resources.ApplyResources(this.mLoadingLabel, "mLoadingLabel");
         this.mLoadingLabel.ForeColor = System.Drawing.SystemColors.ControlText;
         this.mLoadingLabel.Loading = false;
         this.mLoadingLabel.Name = "mLoadingLabel";
         this.mLoadingLabel.TabStop = false;
         // 
         // DiskPartitionConfigPg
         // 
         this.Controls.Add(this.mLoadingLabel);
         this.Controls.Add(this.mLabelPartitionsError);
         this.Controls.Add(this.mDiskPartitionInfo);
         this.Controls.Add(this.mPanelOptions);
         this.Controls.Add(this.staticHelpTxt1);
         this.Controls.Add(this.mStaticHelpTxt2);
         this.Controls.Add(this.mStaticWarningPic);
         resources.ApplyResources(this, "$this");
         this.Name = "DiskPartitionConfigPg";
         ((System.ComponentModel.ISupportInitialize)(this.mStaticWarningPic)).EndInit();
         this.ResumeLayout(false);      
      }
      #endregion
   }
}
