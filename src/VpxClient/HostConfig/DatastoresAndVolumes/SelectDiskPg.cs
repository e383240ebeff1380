/*
 * Wizard page that lists the host's SCSI disks or LUNs so the user can pick one for a new
 * datastore, an extent or a diagnostic partition. On first activation it indexes plug-store
 * devices by canonical name, then starts one asynchronous host query for candidate disks. The
 * completion callback may chain a second query, for unresolved VMFS volumes or for datastore
 * expand options, before LoadLuns fills the list and HideLoading ends the loading state. Selection
 * handlers enable Next and switch the info, warning and SSD panels. ValidateData copies the chosen
 * device and the options derived from it into the owning wizard.
 */
using System;
using System.Windows.Forms;
using EvteTo.Vim;
using VpxClientCommon.WizardFramework;
using EvteTo.CustomControls;
using System.Resources;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using VpxClient.Common;
using VpxClient.Common.Localization;
namespace VpxClient.HostConfig.DatastoresAndVolumes
{
    /// <summary>
    /// Summary description for SelectDisk.
    /// </summary>
    public class SelectDiskPg : TocWzPage
	{
		/// <summary>
		/// Becomes true after the first full activation. Later activations then only recompute Next
		/// instead of querying the host again.
		/// </summary>
		bool mActivated = false;

      private System.ComponentModel.IContainer components = null;
      /// <summary>
      /// The owning wizard, cast in the wizard constructor. The parameterless constructor leaves it
      /// null, so every method that reads it needs the wizard constructor to have run.
      /// </summary>
      private AddDatastoreWizard mParent = null;
      private DiskLunSelector mDiskLunSelector = null;
      /// <summary>
      /// Maps a LUN canonical name to its plug-store topology device. It is built once and stays
      /// null when the topology is null, and LoadLuns then sets no path ID.
      /// </summary>
      private Hashtable mPlugStoreDevices = null;
      /// <summary>
      /// Candidate disks for the current list. Each refresh clears it; diagnostic results are
      /// appended to it, while VMFS results replace it with the returned array.
      /// </summary>
      private Vmomi.Host.ScsiDiskArray mScsiDisks = new Vmomi.Host.ScsiDiskArray();
      /// <summary>
      /// Set only by OnHostCapabilityRetrieved. While it is null, the VMFS upgrade warning stays
      /// hidden.
      /// </summary>
      private Vmomi.Host.Capability mHostCapability = null;
      private Panel mPanelInfo;
      private Label mLabelInfo;
      private PictureBox mImageInfo;
      private TableLayoutPanel mPanelWarning;
      private PictureBox mImageWarning;
      private Label mLabelWarning;
      private TableLayoutPanel mTableLayoutPanel;
      private TableLayoutPanel innerTableLayoutPanel;
      private TableLayoutPanel mPnlSSDInfo;
      private PictureBox mPicBxSSDInfo;
      private Label mLblSSDInfo;

      /// <summary>
      /// Compared against the datastore's VMFS major version; the UNKNOWN value is returned when
      /// the datastore has no VMFS info.
      /// </summary>
      private const int VMFS_MAJOR_VERSION_3 = 3;
      private const int VMFS_MAJOR_VERSION_5 = 5;
      private const int VMFS_MAJOR_VERSION_UNKNOWN = -1;

		public DiskLunSelector DiskSelector
		{
			get
			{
				return mDiskLunSelector;
			}
		}

		/// <summary>
		/// Write-only. Setting it to false makes the next OnActivate clear and reload the device
		/// list.
		/// </summary>
		public bool Activated
		{
			set { mActivated = value; }
		}

		/// <summary>
		/// Wires only the populate event and leaves mParent null, so only paths that never touch
		/// the wizard can work from here.
		/// </summary>
		public SelectDiskPg()
		{
			InitializeComponent();

			mDiskLunSelector.DeviceList.PopulateList += new PopulateDatastoresList(
				OnPopulateList);
            mImageInfo.Image = Resource.GetImage("icons/dialogBulletInfo");
            mImageWarning.Image = Resource.GetImage("icons/dialogBulletWarning");
            mPicBxSSDInfo.Image = Resource.GetImage("icons/dialogBulletInfo");
		}

		/// <summary>
		/// Hooks list population, refresh and selection events, and sets title, TOC entry and
		/// column visibility from the wizard's datastore type.
		/// </summary>
		public SelectDiskPg(TocWizard parent) : base(parent)
		{
			this.mParent = (AddDatastoreWizard)parent;

			InitializeComponent();
            SetSSDDriveInfoVisibility(false);
			mDiskLunSelector.SupportResignature = mParent.mSupportResignature;
            mImageInfo.Image = Resource.GetImage("icons/dialogBulletInfo");
            mImageWarning.Image = Resource.GetImage("icons/dialogBulletWarning");
            mPicBxSSDInfo.Image = Resource.GetImage("icons/dialogBulletInfo");
            mDiskLunSelector.DeviceList.PopulateList += new PopulateDatastoresList(OnPopulateList);
            mDiskLunSelector.DeviceList.DoRefreshList += new DoRefreshEventHandler(OnRefreshDeviceList);
            mDiskLunSelector.SelectedDiskChanged += new System.EventHandler(this.mDiskLunSelector_SelectedDiskChanged);
			
            // In extent mode, column 6 is hidden only when LVM is disabled and column 7 is hidden
            // in every case; in other modes, column 6 is hidden.
            if (mParent.Type == AddDatastoreWizard.DatastoreType.DiskOrLUNExtent)
			{
				mGroupDepth = 0;
				mTitle = Resource.GetString("AddDatastoreWizard.SelectDiskPage.ExtentTitle");
				mTocEntry = Resource.GetString("AddDatastoreWizard.SelectDiskPage.ExtentTOCentry");
                mDiskLunSelector.DeviceList.HideColumn(6, mParent.DisableLVM);
                mDiskLunSelector.DeviceList.HideColumn(7, true);
			}
			else
			{
				mGroupDepth = 1;
				mTitle = Resource.GetString("AddDatastoreWizard.SelectDiskPage.Title");
				mTocEntry = Resource.GetString("AddDatastoreWizard.SelectDiskPage.TOCentry");
				mDiskLunSelector.DeviceList.HideColumn(6, true);
			}
			mSubtitle = Resource.GetString("AddDatastoreWizard.SelectDiskPage.SubTitle");

			mDiskLunSelector.DeviceList.SelectedIndexChanged += new EventHandler(this.DeviceList_SelectedIndexChanged);
		}

		#region implemented abstract members

		/// <summary>
		/// Supplies the summary label from resources and a fixed value before the base class adds
		/// the row to the list.
		/// </summary>
		public override void AddSummaryItems(ListView list)
		{
			mSummaryOption = Resource.GetString("AddDatastoreWizard.Summary.DiskLUN");
			mSummaryValue = "Selected Disk";

			base.AddSummaryItems(list);

		}

		/// <summary>
		/// The first activation disables Next until a disk is selected, loads the list and sets up
		/// the mode-specific panels. Later activations only restore Next.
		/// </summary>
		public override void OnActivate()
		{
			if (!mActivated)
			{
				base.OnActivate();
				mParent.NextEnabled = false;

				// The index is built once per page. If two devices share a canonical name, the
				// later one overwrites the earlier one in the Hashtable.
				if (mPlugStoreDevices == null && mParent.StorageInfo.PlugStoreTopology != null)
				{
					mPlugStoreDevices = new Hashtable();
					foreach (Vmomi.Host.PlugStoreTopology.Device psDevice in mParent.StorageInfo.PlugStoreTopology.Device_)
					{
						mPlugStoreDevices[psDevice.Lun.CanonicalName] = psDevice;
					}
				}

				RefreshListItems();
					
				// The host capability arrives asynchronously; the VMFS upgrade warning is decided
				// in its callback, not here.
				if (mParent.Type == AddDatastoreWizard.DatastoreType.DiskOrLUNExtent)
				{
					// retrieve host capability
					RetrieveHostCapability(mParent.HostSystem);
                    mPnlSSDInfo.Visible = false;
				}
				else
				{
					mPanelWarning.Visible = false;
				}
				mActivated = true;
			} 
			else
			{
				// On a revisit the list is left as it is, and Next follows whether anything is
				// still selected.
				mParent.NextEnabled = mDiskLunSelector.DeviceList.SelectedItems.Count > 0;
			}
		}

		#endregion

		#region private methods

		/// <summary>
		/// Pumps pending UI messages, empties the list and disk array, marks the list as loading
		/// and starts exactly one asynchronous query. The callbacks turn loading off; here only an
		/// exception thrown synchronously by the call does, before showing the error.
		/// </summary>
		private void RefreshListItems()
		{
			Application.DoEvents();
			mDiskLunSelector.DeviceList.RemoveItems(true);
			mScsiDisks.Clear();

			Vmomi.Host.DatastoreSystem datastoreSys = mParent.DatastoreSystem;
			try
			{
                mDiskLunSelector.DeviceList.Loading = true;

				if (mParent.Type == AddDatastoreWizard.DatastoreType.Diagnostic)
				{
					mParent.DiagnosticSystem.QueryPartitionCreateOptions(mParent.StorageType,
						mParent.DiagnosticType, new QuabeVia.MethodInvocationReturnHandler(OnQueryPartitionCreateOptions));
				}
				else
				{
					datastoreSys.QueryAvailableDisksForVmfs(mParent.ExtendDatastore,
						new QuabeVia.MethodInvocationReturnHandler(OnQueryAvailableDisksForVmfs));
				}
			}
			catch (System.Exception exc)
			{
				HideLoading();
				VpxClientCommon.Util.Dialogs.ShowException(exc);
			}
		}

		/// <summary>
		/// Callbacks can arrive after the page has been disposed, so the list is touched only while
		/// the page is alive.
		/// </summary>
		private void HideLoading()
		{
			if (!this.IsDisposed)
			{
				mDiskLunSelector.DeviceList.Loading = false;
				mDiskLunSelector.DeviceList.Refresh();
			}
		}

		/// <summary>
		/// Shows any error even if the page is gone. On success it appends each option's disk to
		/// the cleared array and loads the list if at least one disk came back.
		/// </summary>
		private void OnQueryPartitionCreateOptions(QuabeVia.MethodInvocation mi)
		{
			if (mi.Error != null)
			{
				VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
			}
			if (this.IsDisposed)
			{
				return;
			}

			if (mi.Error == null)
			{
				Vmomi.Host.DiagnosticPartition.CreateOptionArray options = mi.ReturnValue as Vmomi.Host.DiagnosticPartition.CreateOptionArray;
				for (int i = 0; i < options.Count; i++)
				{
					mScsiDisks.Append(options[i].Disk);
				}
				if (mScsiDisks.Count > 0)
				{
					LoadLuns(null);
				}
			}
			HideLoading();
		}

		/// <summary>
		/// Replaces the disk array with the result and then chains on the wizard type. An empty
		/// result ends loading with an empty list. Every branch that does not start a second query
		/// loads the list and hides loading here.
		/// </summary>
		private void OnQueryAvailableDisksForVmfs(QuabeVia.MethodInvocation mi)
		{
			if (mi.Error != null)
			{
				HideLoading();
				VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
			}
			if (this.IsDisposed)
			{
				return;
			}

			if (mi.Error == null)
			{
				mScsiDisks = mi.ReturnValue as Vmomi.Host.ScsiDiskArray;
				// if no extents available, just return
				if (mScsiDisks.Count == 0)
				{
					HideLoading();
					return;
				}
				try
				{
					// With resignature support, the unresolved VMFS volumes are fetched first so
					// LoadLuns can label disks that hold them; loading then ends in that callback.
					if (mParent.Type == AddDatastoreWizard.DatastoreType.DiskOrLUN)
					{
						if (mParent.mSupportResignature)
						{
                            mParent.StorageSystem.QueryUnresolvedVmfsVolume(
                                new QuabeVia.MethodInvocationReturnHandler(
                                OnQueryUnresolvedVmfsVolume));
						}
						else
						{
							LoadLuns(null);
							HideLoading();
						}
					}
					else if (mParent.Type == AddDatastoreWizard.DatastoreType.DiskOrLUNExtent
						&& !mParent.DisableLVM)
					{
						// Looks for a datastore system able to expand the datastore. When none is
						// found, the expand options are cleared so that no disk is marked
						// expandable.
						mParent.ExpandDatastoreSystem = FindExpandableDS();
						if (mParent.ExpandDatastoreSystem != null)
						{               
							mParent.ExpandDatastoreSystem.QueryVmfsDatastoreExpandOptions(
								mParent.ExtendDatastore, new QuabeVia.MethodInvocationReturnHandler(
								OnQueryVmfsDatastoreExpandOptions));
						}
						else
						{
							mParent.VmfsExpandOptions = null;
							LoadLuns(null);
							HideLoading();
						}
					}
					else
					{
						LoadLuns(null);
						HideLoading();
					}
				}
				catch (System.Exception exc)
				{
					VpxClientCommon.Util.Dialogs.ShowException(exc);
				}
			}
		}

        /// <summary>
        /// The result is cast with "as", so a result of another type reaches LoadLuns as null and
        /// no VMFS labels are set.
        /// </summary>
        private void OnQueryUnresolvedVmfsVolume(QuabeVia.MethodInvocation mi)
        {
            if (mi.Error != null)
            {
                VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
            }
            if (this.IsDisposed)
            {
                return;
            }

            if (mi.Error == null)
            {
                Vmomi.Host.UnresolvedVmfsVolumeArray unresVolumes =
                    mi.ReturnValue as Vmomi.Host.UnresolvedVmfsVolumeArray;
                LoadLuns(unresVolumes);
            }
            HideLoading();
        }

		/// <summary>
		/// The options must be stored on the wizard before LoadLuns, because IsDeviceExpandable
		/// reads them from there for each disk.
		/// </summary>
		private void OnQueryVmfsDatastoreExpandOptions(QuabeVia.MethodInvocation mi)
		{
			if (mi.Error != null)
			{
				VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
			}
			if (this.IsDisposed)
			{
				return;
			}

			if (mi.Error == null)
			{
				mParent.VmfsExpandOptions = mi.ReturnValue as Vmomi.Host.VmfsDatastoreOptionArray;
				LoadLuns(null);
			}
			HideLoading();
		}

		/// <summary>
		/// Builds one ScsiDevice per disk in mScsiDisks and adds it to the list, with redraw
		/// suspended until every disk is added. It returns early on a null or empty array.
		/// </summary>
		private void LoadLuns(Vmomi.Host.UnresolvedVmfsVolumeArray unresVolumes)
		{
			if (mScsiDisks == null || mScsiDisks.Count == 0)
			{
				return;
			}

			mDiskLunSelector.DeviceList.EnableSetRedraw = false;
            mDiskLunSelector.DeviceList.BeginUpdate();
			foreach (Vmomi.Host.ScsiDisk scsiDisk in mScsiDisks)
			{
				// Falls back to the canonical name when the display name is null or empty.
				string displayName = "";
				if (scsiDisk.DisplayName != null && scsiDisk.DisplayName.Length > 0)
				{
					displayName = scsiDisk.DisplayName;
				}
				else
				{
					displayName = scsiDisk.CanonicalName;
				}

				Vmomi.Host.PlugStoreTopology.Device psDev = null;
				if (mPlugStoreDevices != null && mPlugStoreDevices.Contains(scsiDisk.CanonicalName))
				{
					psDev = (Vmomi.Host.PlugStoreTopology.Device)mPlugStoreDevices[scsiDisk.CanonicalName];
				}

				ScsiDevice scsiDev = new ScsiDevice();
				scsiDev.Disk = scsiDisk;
				scsiDev.Device = displayName;
				// The path ID is the iSCSI name for an iSCSI target and the runtime name
				// otherwise, with null turned into an empty string. Without a plug-store device or
				// paths, it is not set.
				if (psDev != null && psDev.Path.Count > 0)
				{
					Vmomi.Host.PlugStoreTopology.Path path =
						Util.GetFirstPath(psDev.Path);
					if (path != null)
					{
						string pathID = null;
						if (path.Target != null && path.Target.Transport is Vmomi.Host.InternetScsiTargetTransport)
						{
							Vmomi.Host.InternetScsiTargetTransport iscsiTransport = (Vmomi.Host.InternetScsiTargetTransport)path.Target.Transport;
							pathID = iscsiTransport.IScsiName;
						}
						else
						{
							pathID = Util.GetRuntimeName(path);
						}
						if (pathID != null)
						{
							scsiDev.PathID = pathID;
						}
						else
						{
							scsiDev.PathID = "";
						}
					}
				};
				// psDev may be null here when the disk has no plug-store entry.
				scsiDev.Lun = Util.GetLUNNumber(psDev);
				scsiDev.ID = scsiDisk.CanonicalName;
				scsiDev.Capacity = Util.LbaToString(scsiDisk.Capacity);
				// A disk is expandable only when LVM is enabled and its canonical name matches the
				// disk name of some expand spec extent.
				scsiDev.Expandable = !mParent.DisableLVM && IsDeviceExpandable(scsiDisk);

				// An extent device path is cut at its last ':' before being compared with the disk
				// path; for example "diskpath:3" becomes "diskpath". The break leaves only the
				// extent loop, so a later volume that matches the same disk overwrites the label.
				if (mParent.mSupportResignature && 
					mParent.Type == AddDatastoreWizard.DatastoreType.DiskOrLUN &&
					unresVolumes != null)
				{
					foreach (Vmomi.Host.UnresolvedVmfsVolume unresVolume in unresVolumes)
					{
						foreach (Vmomi.Host.UnresolvedVmfsExtent unresExtent in unresVolume.Extent)
						{
							string partDevicePath = unresExtent.DevicePath;
							int pos = unresExtent.DevicePath.LastIndexOf(':');
							if (pos != -1)
							{
								partDevicePath = partDevicePath.Substring(0, pos);
							}
							if (scsiDisk.DevicePath.Equals(partDevicePath))
							{
								if (unresExtent.IsHeadExtent)
								{
									scsiDev.VMFSLabel = string.Format(
										Resource.GetString("DatastoresAndVolumes.SelectDiskPg.HeadExtent"),
										unresVolume.VmfsLabel);
								}
								else
								{
									scsiDev.VMFSLabel = unresVolume.VmfsLabel;
								}
								scsiDev.UnresolvedExtent = unresExtent;
								scsiDev.ResolveStatus = unresVolume.ResolveStatus_;
								break;
							}
						}
					}
				}

				mDiskLunSelector.DeviceList.AddItem(scsiDev, scsiDev);
			}
            mDiskLunSelector.DeviceList.EnableSetRedraw = true;
            mDiskLunSelector.DeviceList.EndUpdate();
		}

		/// <summary>
		/// Linear scan of the wizard's expand options; it returns false when they are null.
		/// </summary>
		private bool IsDeviceExpandable(Vmomi.Host.ScsiDisk scsiDisk)
		{
			bool expandable = false;
			if (mParent.VmfsExpandOptions != null)
			{
				foreach (Vmomi.Host.VmfsDatastoreOption option in mParent.VmfsExpandOptions)
				{
					Vmomi.Host.VmfsDatastoreExpandSpec spec = option.Spec as Vmomi.Host.VmfsDatastoreExpandSpec;
					VpxDebug.Assert(spec != null);
					if (spec.Extent.DiskName == scsiDisk.CanonicalName)
					{
						expandable = true;
						break;
					}
				}
			}

			return expandable;
		}

		/// <summary>
		/// Caches the capabilities on the wizard. If the current host's datastore system cannot
		/// expand extents, it tries the other hosts that mount the datastore and that the user has
		/// storage-config privilege on. It returns the first that can, or null, querying each host
		/// synchronously.
		/// </summary>
		private Vmomi.Host.DatastoreSystem FindExpandableDS()
		{
			Vmomi.Host.DatastoreSystem expandDS = mParent.DatastoreSystem;
			if (mParent.Capabilities == null)
			{
				mParent.Capabilities = mParent.DatastoreSystem.GetCapabilities();
			}
			if (!mParent.Capabilities.VmfsExtentExpansionSupported)
			{
				expandDS = null;
				Vmomi.Datastore datastore = mParent.ExtendDatastore;
				Vmomi.Datastore.HostMountArray hostMounts = 
						VpxClient.Common.UiCommands.Datastore.GetDatastoreHosts(datastore);
				
				foreach (Vmomi.Datastore.HostMount hostMount in hostMounts)
				{
					Vmomi.HostSystem host = hostMount.Key;
					if (host.Id != mParent.HostSystem.Id)
					{
						bool read = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(
						host, VmomiSupport.PrivilegeIds.Host.Config.Storage);

						if (read)
						{
							Vmomi.Host.DatastoreSystem ds = host.GetConfigManager().DatastoreSystem;
							Vmomi.Host.DatastoreSystem.Capabilities caps = ds.GetCapabilities();
							if (caps.VmfsExtentExpansionSupported)
							{
								expandDS = ds;
								break;
							}
						}
					}
				}
			}

			return expandDS;
		}
		
		/// <summary>
		/// A null host only trips the debug assert, and no request is sent.
		/// </summary>
		private void RetrieveHostCapability(Vmomi.HostSystem host)
		{
			VpxDebug.Assert(host != null, "Host does not exist!");
			if (host != null)
			{
				host.GetCapability(new QuabeVia.PropertyInvocationReturnHandler(OnHostCapabilityRetrieved));
			}
		}

		/// <summary>
		/// On error the dialog is shown and mHostCapability stays unchanged, so the warning keeps
		/// its current state.
		/// </summary>
		private void OnHostCapabilityRetrieved(QuabeVia.PropertyInvocation invocation)
		{
			if (invocation.Error != null)
			{
				VpxClientCommon.Util.Dialogs.ShowException(invocation.Error);
				return;
			}

			if (invocation.ReturnValue != null && invocation.ReturnValue is Vmomi.Host.Capability)
			{
				mHostCapability = (Vmomi.Host.Capability)invocation.ReturnValue;

				ShowVMFSUpgradeWarningIfApplicable();
			}
		}

		/// <summary>
		/// The warning appears only when the extended datastore is VMFS 3 and the host lists VMFS 5
		/// among its supported major versions.
		/// </summary>
		private void ShowVMFSUpgradeWarningIfApplicable()
		{
			if (mHostCapability == null)
			{
				mPanelWarning.Visible = false;
				return;
			}

			mPanelWarning.Visible = IsVMFS3Datastore() && IsVmfsVersion5Supported();
		}

		private QuabeVia.IntArray GetSupportedVmfsVersions()
		{
			if (mHostCapability != null)
			{
				return mHostCapability.SupportedVmfsMajorVersion;
			}

			return null;
		}

		private bool IsVMFS3Datastore()
		{
			return GetDatastoreMajorVMFSVersion() == VMFS_MAJOR_VERSION_3;
		}

		/// <summary>
		/// Returns false when the capability or its version list is missing or empty.
		/// </summary>
		private bool IsVmfsVersion5Supported()
		{
		    QuabeVia.IntArray supportedVersions = GetSupportedVmfsVersions();
			return supportedVersions != null && supportedVersions.Count > 0 && supportedVersions.Contains(VMFS_MAJOR_VERSION_5);
		}

		/// <summary>
		/// Returns -1 unless the datastore info is VMFS info with a volume, in which case it
		/// returns that volume's major version.
		/// </summary>
		private int GetDatastoreMajorVMFSVersion()
		{
			VpxDebug.Assert(mParent.ExtendDatastore != null, "Datastore does not exist!");
            
            int version = VMFS_MAJOR_VERSION_UNKNOWN;
            if (mParent.ExtendDatastore != null)
            {
                Vmomi.Datastore.Info dsInfo = VpxClient.Common.UiCommands.Datastore.GetDatastoreInfo(mParent.ExtendDatastore);
                if (dsInfo != null && dsInfo is Vmomi.Host.VmfsDatastoreInfo)
                {
                    Vmomi.Host.VmfsVolume volume = ((Vmomi.Host.VmfsDatastoreInfo)dsInfo).Vmfs;
                    if (volume != null)
                    {
                        version = volume.MajorVersion;
                    }
                }
            }

			return version;
		}

		#endregion

		#region event handlers

		/// <summary>
		/// Acts only when something is selected, and takes the first selected item. Diagnostic mode
		/// queries the partition description synchronously here.
		/// </summary>
		public override PageValidationResult ValidateData()
		{
			if (mDiskLunSelector.DeviceList.SelectedItems.Count > 0)
			{
				ScsiDevice scsiDevice = (ScsiDevice)mDiskLunSelector.DeviceList.GetItemTag(mDiskLunSelector.DeviceList.SelectedItems[0]);
				mParent.ScsiDevice = scsiDevice;

				if (mParent.Type == AddDatastoreWizard.DatastoreType.Diagnostic)
				{
					mParent.DiagnosticCreateDesc = mParent.DiagnosticSystem.QueryPartitionCreateDesc(mParent.ScsiDevice.Disk.Uuid,
						mParent.DiagnosticType);

					// An option is built only when none exists yet. Its layout is filled in from
					// the diagnostic create description of the disk chosen now, every time.
					if (mParent.VmfsDatastoreOption == null)
					{
						mParent.VmfsDatastoreOption = new Vmomi.Host.VmfsDatastoreOption();
						if (mParent.VmfsDatastoreOption.Info_ == null)
						{
							mParent.VmfsDatastoreOption.Info_ = new Vmomi.Host.VmfsDatastoreOption.Info();
						}
					}
					mParent.VmfsDatastoreOption.Info_.Layout = mParent.DiagnosticCreateDesc.Layout;
				}
				
				// A disk with no VMFS label has no mount choice. For a labelled disk, only
				// NOT_APPLICABLE becomes KEEP_SIGNATURE, so a choice the user made earlier
				// survives returning to this page.
				if (scsiDevice.VMFSLabel == null || scsiDevice.VMFSLabel.Length == 0)
				{
					mParent.MountOption = VMFSMountOptions.MountOption.NOT_APPLICABLE;
				}
				else
				{
					if (mParent.MountOption == VMFSMountOptions.MountOption.NOT_APPLICABLE)
					{
						mParent.MountOption = VMFSMountOptions.MountOption.KEEP_SIGNATURE;
					}
				}
			}
			return base.ValidateData();
		}

		/// <summary>
		/// Disposes designer components only on an explicit dispose, then lets the base class
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose (disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectDiskPg));
            this.mPanelInfo = new System.Windows.Forms.Panel();
            this.innerTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mImageInfo = new System.Windows.Forms.PictureBox();
            this.mLabelInfo = new System.Windows.Forms.Label();
            this.mTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mDiskLunSelector = new VpxClient.HostConfig.DatastoresAndVolumes.DiskLunSelector();
            this.mPanelWarning = new System.Windows.Forms.TableLayoutPanel();
            this.mImageWarning = new System.Windows.Forms.PictureBox();
            this.mLabelWarning = new System.Windows.Forms.Label();
            this.mPnlSSDInfo = new System.Windows.Forms.TableLayoutPanel();
            this.mPicBxSSDInfo = new System.Windows.Forms.PictureBox();
            this.mLblSSDInfo = new System.Windows.Forms.Label();
            this.mPanelInfo.SuspendLayout();
            this.innerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mImageInfo)).BeginInit();
            this.mTableLayoutPanel.SuspendLayout();
            this.mPanelWarning.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mImageWarning)).BeginInit();
            this.mPnlSSDInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPicBxSSDInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelInfo
            // 
            this.mPanelInfo.Controls.Add(this.innerTableLayoutPanel);
            resources.ApplyResources(this.mPanelInfo, "mPanelInfo");
            this.mPanelInfo.MaximumSize = new System.Drawing.Size(0, 70);
            this.mPanelInfo.MinimumSize = new System.Drawing.Size(100, 70);
            this.mPanelInfo.Name = "mPanelInfo";
            // 
            // innerTableLayoutPanel
            // 
            resources.ApplyResources(this.innerTableLayoutPanel, "innerTableLayoutPanel");
            this.innerTableLayoutPanel.Controls.Add(this.mImageInfo, 0, 0);
            this.innerTableLayoutPanel.Controls.Add(this.mLabelInfo, 1, 0);
            this.innerTableLayoutPanel.Name = "innerTableLayoutPanel";
            // 
            // mImageInfo
            // 
            resources.ApplyResources(this.mImageInfo, "mImageInfo");
            this.mImageInfo.Name = "mImageInfo";
            this.mImageInfo.TabStop = false;
            // 
            // mLabelInfo
            // 
            resources.ApplyResources(this.mLabelInfo, "mLabelInfo");
            this.mLabelInfo.BackColor = System.Drawing.SystemColors.Control;
            this.mLabelInfo.Name = "mLabelInfo";
            // 
            // mTableLayoutPanel
            // 
            resources.ApplyResources(this.mTableLayoutPanel, "mTableLayoutPanel");
            this.mTableLayoutPanel.Controls.Add(this.mDiskLunSelector, 0, 0);
            this.mTableLayoutPanel.Controls.Add(this.mPanelInfo, 0, 1);
            this.mTableLayoutPanel.Controls.Add(this.mPanelWarning, 0, 2);
            this.mTableLayoutPanel.Controls.Add(this.mPnlSSDInfo, 0, 3);
            this.mTableLayoutPanel.Name = "mTableLayoutPanel";
            // 
            // mDiskLunSelector
            // 
            this.mDiskLunSelector.Active = false;
            this.mDiskLunSelector.AutoArrangeButtons = true;
            resources.ApplyResources(this.mDiskLunSelector, "mDiskLunSelector");
            this.mDiskLunSelector.BackColor = System.Drawing.SystemColors.Control;
            this.mDiskLunSelector.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.mDiskLunSelector.BottomSeparator = false;
            this.mDiskLunSelector.ButtonsStartPosition = new System.Drawing.Point(4, 6);
            this.mDiskLunSelector.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextBeside;
            this.mDiskLunSelector.CanHideToolbar = true;
            this.mDiskLunSelector.CanShowButtonsTextOptions = true;
            this.mDiskLunSelector.Content = this.mDiskLunSelector;
            this.mDiskLunSelector.ControlIndex = (int)EvteTo.CustomControls.ControlIndex.None;
            this.mDiskLunSelector.DockPaddingExtend = 6;
            this.mDiskLunSelector.GapBetweenButtons = 4;
            this.mDiskLunSelector.HasBorder = false;
            this.mDiskLunSelector.InsertControl = false;
            this.mDiskLunSelector.LeftSeparator = false;
            this.mDiskLunSelector.MinimumSize = new System.Drawing.Size(100, 100);
            this.mDiskLunSelector.Name = "mDiskLunSelector";
            this.mDiskLunSelector.Owner = null;
            this.mDiskLunSelector.RightSeparator = false;
            this.mDiskLunSelector.Serializable = false;
            this.mDiskLunSelector.SlidingBtnText = "";
            this.mDiskLunSelector.StyleEx = ((long)(0));
            this.mDiskLunSelector.TabStyleButtons = false;
            this.mDiskLunSelector.ToolbarProp = "";
            this.mDiskLunSelector.TopSeparator = false;
            this.mDiskLunSelector.ViewID = EvteTo.CustomControls.ViewID.All;
            this.mDiskLunSelector.ViewType = EvteTo.CustomControls.ViewType.Table;
            this.mDiskLunSelector.VimContext = null;
            // 
            // mPanelWarning
            // 
            resources.ApplyResources(this.mPanelWarning, "mPanelWarning");
            this.mPanelWarning.Controls.Add(this.mImageWarning, 0, 0);
            this.mPanelWarning.Controls.Add(this.mLabelWarning, 1, 0);
            this.mPanelWarning.MaximumSize = new System.Drawing.Size(0, 70);
            this.mPanelWarning.MinimumSize = new System.Drawing.Size(100, 70);
            this.mPanelWarning.Name = "mPanelWarning";
            // 
            // mImageWarning
            // 
            resources.ApplyResources(this.mImageWarning, "mImageWarning");
            this.mImageWarning.Name = "mImageWarning";
            this.mImageWarning.TabStop = false;
            // 
            // mLabelWarning
            // 
            resources.ApplyResources(this.mLabelWarning, "mLabelWarning");
            this.mLabelWarning.Name = "mLabelWarning";
            // 
            // mPnlSSDInfo
            // 
            resources.ApplyResources(this.mPnlSSDInfo, "mPnlSSDInfo");
            this.mPnlSSDInfo.Controls.Add(this.mPicBxSSDInfo, 0, 0);
            this.mPnlSSDInfo.Controls.Add(this.mLblSSDInfo, 1, 0);
            this.mPnlSSDInfo.Name = "mPnlSSDInfo";
            // 
            // mPicBxSSDInfo
            // 
            resources.ApplyResources(this.mPicBxSSDInfo, "mPicBxSSDInfo");
            this.mPicBxSSDInfo.Name = "mPicBxSSDInfo";
            this.mPicBxSSDInfo.TabStop = false;
            // 
            // mLblSSDInfo
            // 
            resources.ApplyResources(this.mLblSSDInfo, "mLblSSDInfo");
            this.mLblSSDInfo.Name = "mLblSSDInfo";
            // 
            // SelectDiskPg
            // 
            this.Controls.Add(this.mTableLayoutPanel);
            this.DoubleBuffered = true;
            resources.ApplyResources(this, "$this");
            this.Name = "SelectDiskPg";
            this.mPanelInfo.ResumeLayout(false);
            this.innerTableLayoutPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mImageInfo)).EndInit();
            this.mTableLayoutPanel.ResumeLayout(false);
            this.mPanelWarning.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mImageWarning)).EndInit();
            this.mPnlSSDInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mPicBxSSDInfo)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// This function controls the visibility of expandable disk/LUN Information 
        /// and image controls.
        /// </summary>
        /// <param name="visible">Flag to control the visibility of expandable disk/LUN info controls</param>
        private void SetExpandableInfoVisibility(bool visible)
        {
            // The label, image and panel are switched together so that no empty panel keeps its
            // reserved space.
            mLabelInfo.Visible = visible;
            mImageInfo.Visible = visible;
            mPanelInfo.Visible = visible;
        }

        /// <summary>
        /// This function controls the visibility of SSD device information 
        /// and image controls.
        /// </summary>
        /// <param name="visible">Flag to control the visibility of SSD device info controls</param>
        private void SetSSDDriveInfoVisibility(bool visible)
        {
            mLblSSDInfo.Visible = visible;
            mPicBxSSDInfo.Visible = visible;
            mPnlSSDInfo.Visible = visible;
        }

		/// <summary>
		/// Next is enabled only for exactly one selected disk.
		/// </summary>
		private void mDiskLunSelector_SelectedDiskChanged(object sender, System.EventArgs e)
		{
			if (mDiskLunSelector.DeviceList.SelectedItems.Count == 1)
			{
				mParent.NextEnabled = true;
			}
			else
			{
				mParent.NextEnabled = false;
			}
            //invalidate partition information later when navigated to MountOptionsPg
            //assumption is that MountOptionsPg will never be visited before SelectDiskPg
			mParent.DiskPartitions = null;
		}

		/// <summary>
		/// In extent mode, the SSD panel is hidden and the selected disk's expandability sets both
		/// the tip text and the wizard's IsExpanding; the tip panel is shown only with LVM enabled.
		/// In other modes, the SSD panel is shown when exactly one selected disk is an SSD.
		/// </summary>
		private void DeviceList_SelectedIndexChanged(object sender, EventArgs e)
		{
			bool nextEnabled = (mDiskLunSelector.DeviceList.SelectedItems.Count == 1);
			mParent.NextEnabled = nextEnabled;

            if (mParent.Type == AddDatastoreWizard.DatastoreType.DiskOrLUNExtent)
			{
			    SetSSDDriveInfoVisibility(false);
				if (mDiskLunSelector.DeviceList.SelectedItems.Count > 0)
				{
					bool expandable = mDiskLunSelector.DeviceList.IsExpandable(mDiskLunSelector.DeviceList.SelectedItems[0]);
					mLabelInfo.Text = expandable ? Resource.GetString("DatastoresAndVolumes.SelectDiskPg.ExpandableTip") : Resource.GetString("DatastoresAndVolumes.SelectDiskPg.NonexpandableTip");
					mParent.IsExpanding = expandable;
					SetExpandableInfoVisibility(!mParent.DisableLVM);
				}
				else
				{
				    SetExpandableInfoVisibility(false);
				}
			}
			else
			{
                if(nextEnabled)
                {
                    ScsiDevice scsiDevice = (ScsiDevice)mDiskLunSelector.DeviceList.GetItemTag(mDiskLunSelector.DeviceList.SelectedItems[0]);
                    bool isSSD = Util.IsSSDDrive(scsiDevice.Disk);
                    SetSSDDriveInfoVisibility(isSSD);
                }
                else
                {
                    SetSSDDriveInfoVisibility(false);
                }
			}
		}

		/// <summary>
		/// Both list events funnel into a full reload from the host.
		/// </summary>
		private void OnPopulateList()
		{
			RefreshListItems();
		}

		private void OnRefreshDeviceList(object o)
		{
			RefreshListItems();
		}

		#endregion

	}
}
