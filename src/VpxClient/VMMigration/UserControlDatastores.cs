/*
 * Shows the writable datastores passed to Attach in a multi-column list and lets the caller pick
 * one. Attach filters out read-only entries and stores the target host. Initialize then rebuilds
 * the rows. With no host the rows are added at once. With a host, the host's storage volume info
 * and datastore infos are first fetched asynchronously, so the type cell can carry the VMFS major
 * version and the hardware acceleration cell can be filled. Select calls made during that wait are
 * recorded and replayed once the rows exist. Every selection change is forwarded as
 * SelectedDatastoreChanged.
 */
using System;
using System.Text;
using System.Collections;
using System.Windows.Forms;
using EvteTo.CustomControls;
using QuabeVia;
using VpxClientCommon.Util;


namespace VpxClient.VMMigration
{
	/// <summary>
	/// Hosts a single ListViewExDatastores, built in InitializeComponent, whose row tags are the
	/// attached DatastoreInfo objects; all selection getters read those tags back.
	/// </summary>
	public class UserControlDatastores: UserControl
	{
		private ColumnHeaderEx mColumnHeaderExName;
		private ColumnHeaderEx mColumnHeaderExCapacity;
		private ColumnHeaderEx mColumnHeaderExFree;
		private ColumnHeaderEx mColumnHeaderExType;
		private ListViewExDatastores mListViewExDatastores;
		private ColumnHeaderEx mColumnHeaderExAccess;
		private ColumnHeaderEx mColumnHeaderProvisioned;
		/// <summary>
		/// Writable datastores from the last Attach, in input order; AddItems builds rows from this
		/// array, not from the list.
		/// </summary>
		private Vmomi.Vm.DatastoreInfoArray	mDatastoreInfoArray = new Vmomi.Vm.DatastoreInfoArray();
		/// <summary>
		/// Read by ShowDatastore only while rows are added, so it must be set before Initialize to
		/// take effect.
		/// </summary>
		private bool						mShowVmfs3PlusOnly;
		private ColumnHeaderEx mColumnHeaderExThinProv;
		private ColumnHeaderEx mColumnHeaderExHardwareAcceleration;
		/// <summary>
		/// When non-null, Initialize takes the asynchronous retrieval path and the hardware
		/// acceleration column is shown.
		/// </summary>
		private Vmomi.HostSystem            mTargetHost;
		/// <summary>
		/// Typed as object because it holds either a DatastoreInfo or a Datastore, depending on
		/// which SetSelectedDatastore overload was recorded.
		/// </summary>
		private object						mDatastoreListSelectionMethodParam = SetDatastoreListSelectionMethods.None;
		/// <summary>
		/// Set from a retrieval reply and only overwritten when a later reply contains a volume
		/// info value; CreateListViewItem matches mount entries against it.
		/// </summary>
		private Vmomi.Host.FileSystemVolumeInfo  mVolumeInfo;
		/// <summary>
		/// Cleared and refilled on each successful retrieval reply.
		/// </summary>
		private readonly VMFSVersionsColl   mVMFSVersions = new VMFSVersionsColl();

		// The datastore information of a target host is retrieved asynchronously. While this flag
		// is true, a select method call is remembered and carried out once the contents have been
		// retrieved and the list has been filled.
		private bool						mIsWaitingRetrieveContents;
		/// <summary>
		/// Holds only the most recent select call made while waiting. An earlier call is
		/// overwritten, and None means nothing is pending.
		/// </summary>
		private SetDatastoreListSelectionMethods mDatastoreListSelectionMethod;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Only builds the list and its columns; rows appear after Attach and Initialize.
		/// </summary>
		public UserControlDatastores() {
			InitializeComponent();
		}

		/// <summary>
		/// Disabling clears the selection, while enabling leaves the rows unselected until a select
		/// call is made.
		/// </summary>
		public void SetEnabled(bool enabled)
		{
			if(mListViewExDatastores != null)
			{
				// Selection is cleared before disabling, so GetSelectedDatastoreInfo returns null
				// while the control is disabled.
				if(!enabled)
				{
					foreach(ListViewItem item in mListViewExDatastores.Items)
					{
						item.Selected = false;
					}
				}
				mListViewExDatastores.Enabled = enabled;
			}

			// The control's own Enabled is set even when the list does not exist.
			Enabled = enabled;
		}

		/// <summary>
		/// With no host, Initialize fills the list synchronously and the hardware acceleration
		/// column is hidden.
		/// </summary>
		public void Attach(Vmomi.Vm.DatastoreInfoArray datastoreInfoArray)
		{
			Attach(datastoreInfoArray, null);
		}

		/// <summary>
		/// Attach
		/// </summary>
		/// <param name="datastoreInfoArray"></param>
		/// <param name="host"></param>
		public void Attach(Vmomi.Vm.DatastoreInfoArray datastoreInfoArray, Vmomi.HostSystem host)
		{
			// The previous array is replaced, but the rows are rebuilt only when Initialize runs.
			mDatastoreInfoArray = new Vmomi.Vm.DatastoreInfoArray();
			// The host is stored here and is only used by the next Initialize.
			mTargetHost = host;
			// datastoreInfoArray must not be null, since foreach over a null array throws.
			foreach(Vmomi.Vm.DatastoreInfo datastoreInfo in datastoreInfoArray)
			{
				// Read only datastore, should not be added to the list
				if(!DatastoreMode.ReadOnly(datastoreInfo))
				{
					// Append keeps input order, and that order decides which row
					// SelectFirstDatastore picks and which row wins a free-space tie.
					mDatastoreInfoArray.Append(datastoreInfo);
				}
			}
		}

		/// <summary>
		/// Get / Set ShowVmfs3PlusOnly
		/// </summary>
		public bool ShowVmfs3PlusOnly
		{
			// Changing the value does not refresh existing rows; call Initialize again.
			get
			{
				return mShowVmfs3PlusOnly;
			}
			set
			{
				mShowVmfs3PlusOnly = value;
			}
		}

		/// <summary>
		/// Call after Attach. It first clears and rebuilds the rows, then raises
		/// SelectedDatastoreChanged once.
		/// </summary>
		public void Initialize()
		{
			PopulateListViewEx();
			// On the host path the list may still be empty when this fires, because rows are added
			// when the reply arrives.
			FireSelectedDatastoreChanged();
		}

		/// <summary>
		/// SelectFirstDatastore
		/// </summary>
		public void SelectFirstDatastore()
		{
			// While waiting for the host reply, only the most recent request is kept and replayed
			// later by CallSetSelectionMethod.
			if(mIsWaitingRetrieveContents)
			{
				mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.SelectFirstDatastore;
			}
			else
			{
				// On an empty list nothing is selected and no error is raised.
				if(mListViewExDatastores != null && mListViewExDatastores.Items.Count > 0)
				{
					mListViewExDatastores.Items[0].Selected = true;
				}
			}
		}


		/// <summary>
		/// SelectDatastoreWithMostFreeSpace
		/// </summary>
		public void SelectDatastoreWithMostFreeSpace()
		{
			// Recorded instead of run, because the rows do not exist yet while the reply is
			// pending.
			if(mIsWaitingRetrieveContents)
			{
				mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.SelectDatastoreWithMostFreeSpace;
			}
			else
			{
				if(mListViewExDatastores != null)
				{
					ListViewItem mostFreeSpaceListViewItem = null;
					// Starting at -1 lets a datastore with zero free space still be chosen. On a
					// tie, the first item in list order wins.
					long mostFreeSpace = -1;
					// For example, rows with 50, 80 and 80 GB free select the second row, because
					// the strict greater-than never lets the third row replace it.
					foreach(ListViewItem item in mListViewExDatastores.Items)
					{
						object tag = mListViewExDatastores.GetItemTag(item);
						Vmomi.Vm.DatastoreInfo storageInfo = tag as Vmomi.Vm.DatastoreInfo;
						// Each item tag is a DatastoreInfo, since CreateListViewItem sets it for
						// every row it adds.
						if(storageInfo.Datastore.FreeSpace  > mostFreeSpace)
						{
							mostFreeSpace = storageInfo.Datastore.FreeSpace;
							mostFreeSpaceListViewItem = item;
						}
					}
					// Stays null only when the list has no rows.
					if(mostFreeSpaceListViewItem != null)
					{
						mostFreeSpaceListViewItem.Selected = true;
					}
				}
			}
		}

		/// <summary>
		/// SetSelectedDatastore
		/// </summary>
		/// <param name="datastoreInfo"></param>
		public void SetSelectedDatastore(Vmomi.Vm.DatastoreInfo datastoreInfo)
		{
			// The argument is kept so the replay can pass it back to this same overload.
			if(mIsWaitingRetrieveContents)
			{
				mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.SetSelectedDatastore_DatastoreInfo;
				mDatastoreListSelectionMethodParam = datastoreInfo;
			}
			else
			{
				if(mListViewExDatastores != null)
				{
					// Stops at the first match; with no match the current selection is left as it
					// is.
					foreach(ListViewItem item in mListViewExDatastores.Items)
					{
						object tag = mListViewExDatastores.GetItemTag(item);
						Vmomi.Vm.DatastoreInfo datastoreInfo2 = tag as Vmomi.Vm.DatastoreInfo;
						// This is a reference comparison, so only the same DatastoreInfo instance
						// that was attached will match.
						if(datastoreInfo2 == datastoreInfo)
						{
							item.Selected = true;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// SetSelectedDatastore
		/// </summary>
		/// <param name="datastore"></param>
		public void SetSelectedDatastore(Vmomi.Datastore datastore)
		{
			// Same deferral as the DatastoreInfo overload, with the managed Datastore kept as the
			// parameter.
			if(mIsWaitingRetrieveContents)
			{
				mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.SetSelectedDatastore_Datastore;
				mDatastoreListSelectionMethodParam = datastore;
			}
			else
			{
				if(mListViewExDatastores != null)
				{
					foreach(ListViewItem item in mListViewExDatastores.Items)
					{
						object tag = mListViewExDatastores.GetItemTag(item);
						Vmomi.Vm.DatastoreInfo datastoreInfo2 = tag as Vmomi.Vm.DatastoreInfo;
						// Each row is resolved through GetSafeDatastore, so a row whose summary
						// has no Datastore compares as null.
						if(GetSafeDatastore(datastoreInfo2) == datastore)
						{
							item.Selected = true;
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// CallSetSelectionMethod
		/// </summary>
		private void CallSetSelectionMethod()
		{
			// None and any unlisted value do nothing, apart from the reset below.
			switch(mDatastoreListSelectionMethod)
			{
				case SetDatastoreListSelectionMethods.SelectFirstDatastore:
					SelectFirstDatastore();
					break;
				case SetDatastoreListSelectionMethods.SelectDatastoreWithMostFreeSpace:
					SelectDatastoreWithMostFreeSpace();
					break;
				case SetDatastoreListSelectionMethods.SetSelectedDatastore_DatastoreInfo:
					// The stored object is cast back with as, which yields null if it is not of
					// the expected type.
					SetSelectedDatastore(mDatastoreListSelectionMethodParam as Vmomi.Vm.DatastoreInfo);
					break;
				case SetDatastoreListSelectionMethods.SetSelectedDatastore_Datastore:
					SetSelectedDatastore(mDatastoreListSelectionMethodParam as Vmomi.Datastore);
					break;
			}
			// The pending call is cleared after replay, so a later fill does not repeat it.
			mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.None;
			mDatastoreListSelectionMethodParam = null;
		}

		/// <summary>
		/// GetSafeDatastore
		/// </summary>
		/// <param name="datastoreInfo"></param>
		/// <returns></returns>
		private Vmomi.Datastore GetSafeDatastore(Vmomi.Vm.DatastoreInfo datastoreInfo)
		{
			// Returns null when either the info or its summary is missing, instead of throwing, so
			// callers can compare or test the result directly.
			Vmomi.Datastore datastore = null;
			if(datastoreInfo != null)
			{
				Vmomi.Datastore.Summary summary = datastoreInfo.Datastore;
				if(summary != null)
				{
					datastore = summary.Datastore;
				}
			}
			return datastore;
		}


		/// <summary>
		/// GetSelectedDatastore
		/// </summary>
		/// <returns></returns>
		public Vmomi.Datastore GetSelectedDatastore()
		{
			// Null when nothing is selected or the selected row has no resolvable Datastore.
			Vmomi.Vm.DatastoreInfo datastoreInfo = this.GetSelectedDatastoreInfo();
			return GetSafeDatastore(datastoreInfo);
		}


		/// <summary>
		/// GetSelectedDatastoreSummary
		/// </summary>
		/// <returns></returns>
		public Vmomi.Datastore.Summary GetSelectedDatastoreSummary()
		{
			// Returns the summary object of the selected row, or null when nothing is selected.
			Vmomi.Datastore.Summary datastoreSummary = null;
			Vmomi.Vm.DatastoreInfo datastoreInfo = this.GetSelectedDatastoreInfo();
			if(datastoreInfo != null)
			{
				datastoreSummary = datastoreInfo.Datastore;
			}
			return datastoreSummary;
		}


		/// <summary>
		/// GetSelectedDatastoreInfo
		/// </summary>
		/// <returns></returns>
		public Vmomi.Vm.DatastoreInfo GetSelectedDatastoreInfo()
		{
			// Relies on the list created in InitializeComponent, so unlike the select methods it
			// does not check for null.
			Vmomi.Vm.DatastoreInfo datastoreInfo = null;
			// Returns null when nothing is selected. MultiSelect is off, so at most one item is
			// selected.
			if(mListViewExDatastores.SelectedItems.Count > 0)
			{
				ListViewItem item = mListViewExDatastores.SelectedItems[0];
				datastoreInfo = mListViewExDatastores.GetItemTag(item) as Vmomi.Vm.DatastoreInfo;
			}
			return datastoreInfo;
		}


		/// <summary>
		/// GetDatastoreCount
		/// </summary>
		/// <returns></returns>
		public int GetDatastoreCount()
		{
			// Counts the attached writable datastores, including ones that ShowDatastore or the
			// accessibility check keep out of the list.
			return mDatastoreInfoArray.Count;
		}


		/// <summary>
		/// CheckDatastorePermission
		/// </summary>
		/// <returns></returns>
		public bool CheckDatastorePermission()
		{
			// Meant to be called before using the selection; a false result has already shown its
			// own error dialog.
			Vmomi.Vm.DatastoreInfo datastoreInfo = this.GetSelectedDatastoreInfo();
			Vmomi.Datastore datastore = this.GetSafeDatastore(datastoreInfo);
			// Returns true when nothing is selected or no datastore can be resolved. Only a
			// resolved datastore lacking the allocate-space privilege shows the error and returns
			// false.
			if(datastore != null && !VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(datastore, VmomiSupport.PrivilegeIds.Datastore.AllocateSpace))
			{
				// datastoreInfo is non-null here, because a non-null datastore can only come from
				// a non-null info.
				string message = string.Format(VpxClient.Common.Localization.Resource.GetString("Datastore.Permission.AllocateError"), datastoreInfo.Name);
				VpxClientCommon.Util.Dialogs.ShowError(message, VpxClient.Common.Localization.Resource.GetString("Datastore.Permission.Caption"));

				return false;
			}

			return true;
		}


		/// <summary>
		/// SelectedDatastoreChanged
		/// </summary>
		public event EventHandler SelectedDatastoreChanged;


		/// <summary>
		/// PopulateListViewEx
		/// </summary>
		void PopulateListViewEx()
		{
			// The old rows are removed first, so calling Initialize again does not duplicate them.
			mListViewExDatastores.RemoveItems(false);

			// The hardware acceleration column is only shown when a target host is known
			bool showHardwareAccelerationColumn = (mTargetHost != null);
			// Index 7 is the hardware acceleration column, the eighth header added in
			// InitializeComponent. The subitem indices 1 to 7 in CreateListViewItem must follow
			// the same column order.
			mListViewExDatastores.SetCanShowHide(7, !showHardwareAccelerationColumn);
			// Both calls get the same flag, which is true when there is no target host.
			mListViewExDatastores.HideColumn(7, !showHardwareAccelerationColumn);

			// - store mapping between the datastores and the volume information in order to get useful information like hardwareAcceleration
			if (mTargetHost != null)
			{
				// Builds one filter whose starting object is the target host. It requests two
				// properties: the storage system's file system volume info and each datastore's
				// info.
				Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
				Vmomi.Core.PropertyCollector.ObjectSpec objectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
				filterSpec.ObjectSet.Append(objectSpec);
				objectSpec.Obj = mTargetHost;
				filterSpec.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(
					VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo,
					VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Info_
					);
				// The select set leads from the host to its storage system and to its datastores,
				// so the reply holds objects of both kinds.
				objectSpec.SelectSet = QuabeVia.Utils.PropertyCollectorOps.ToSelectSpecs(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.StorageSystem);
				objectSpec.SelectSet.Append(QuabeVia.Utils.PropertyCollectorOps.ToTraversalSpec(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Datastore));
				Vmomi.Core.PropertyCollector.FilterSpecArray filterSpecArray = new Vmomi.Core.PropertyCollector.FilterSpecArray();
				filterSpecArray.Append(filterSpec);
				// The reply arrives later in OnRetrieveContents. From here until then, select
				// calls are only recorded, and AddItems runs in the callback instead of here.
				mTargetHost.Service.UpdatesManager.PropertyCollector.RetrieveContents(filterSpecArray, new MethodInvocationReturnHandler(OnRetrieveContents));
				// Cleared again only in OnRetrieveContents, after the rows have been added.
				mIsWaitingRetrieveContents = true;
			}
			else
			{
				// On this path the waiting flag is never set, so select calls made afterwards run
				// at once.
				AddItems();
			}

		}
		/// <summary>
		/// OnRetrieveContents
		/// </summary>
		private void OnRetrieveContents(MethodInvocation method)
		{
			// If the control was disposed before the reply arrived, nothing is filled, and the
			// waiting flag and pending selection stay as they are.
			if (this.IsDisposed == true)
			{
				return;
			}
			// A failed call is reported in a dialog, but the list is still filled below.
			if (method.Error != null)
			{
				Dialogs.ShowException(method.Error);
			}
			else
			{
				// A null or unexpected return value leaves the versions and volume info from any
				// earlier reply untouched.
				Vmomi.Core.PropertyCollector.ObjectContentArray  objectContentArray = method.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
				if (objectContentArray != null)
				{
					// Versions from an earlier retrieval are dropped before the new reply is read.
					mVMFSVersions.Clear();
					foreach (Vmomi.Core.PropertyCollector.ObjectContent objectContent in objectContentArray)
					{
						foreach (Vmomi.DynamicProperty dynamicProperty in objectContent.PropSet)
						{
							// Properties without a value are skipped, so a missing volume info
							// keeps the previous one.
							if (dynamicProperty.Val != null)
							{
								if (dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo)
								{
									mVolumeInfo = dynamicProperty.Val as Vmomi.Host.FileSystemVolumeInfo;
								}
								else if (dynamicProperty.Name == VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Info_)
								{
									// Each datastore's info is handed over as is; AddVersion
									// decides whether it carries a VMFS version.
									mVMFSVersions.AddVersion(dynamicProperty.Val);
								}																	
							}
						}
					}
				}
			}
			// The list is filled even when retrieval failed. The rows then have no VMFS version
			// suffix and an empty hardware acceleration cell.
			AddItems();
			mIsWaitingRetrieveContents = false;
			// This runs after the flag is cleared, so the replayed select call takes its immediate
			// branch instead of recording itself again.
			CallSetSelectionMethod();
			// Any selection replayed above reaches the outside through the list's
			// SelectedIndexChanged handler.
			return;
		}

		/// <summary>
		/// AddItems
		/// </summary>
		private void AddItems()
		{
			// Rows are added between BeginUpdate and EndUpdate, so the list is redrawn once rather
			// than after every item.
			mListViewExDatastores.BeginUpdate();
			// Does not clear existing rows; PopulateListViewEx removes them before either path
			// reaches here.
			foreach(Vmomi.Vm.DatastoreInfo datastoreInfo in mDatastoreInfoArray)
			{
				if((datastoreInfo != null) && ShowDatastore(datastoreInfo))
				{
					CreateListViewItem(datastoreInfo);
				}
			}
			mListViewExDatastores.EndUpdate();			
		}


		/// <summary>
		/// ShowDatastore
		/// </summary>
		/// <param name="datastoreInfo"></param>
		/// <returns></returns>
		private bool ShowDatastore(Vmomi.Vm.DatastoreInfo datastoreInfo)
		{
			// With the option off, every non-null attached datastore passes.
			bool show = true;
			// With the option on, a datastore is shown only when its capability reports
			// DirectoryHierarchySupported. A missing capability hides it.
			if(mShowVmfs3PlusOnly)
			{
				show = false;
				Vmomi.Datastore.Capability datastoreCapability = GetDatastoreCapability(datastoreInfo);
				if(datastoreCapability != null)
				{
					// Currently just check the DirectoryHierarchySupported flag:
					if(datastoreCapability.DirectoryHierarchySupported == true)
					{
						show = true;
					}
				}
			}
			return show;
		}


		/// <summary>
		/// GetDatastoreCapability
		/// </summary>
		/// <param name="datastoreInfo"></param>
		/// <returns></returns>
		private static Vmomi.Datastore.Capability GetDatastoreCapability(Vmomi.Vm.DatastoreInfo datastoreInfo)
		{
			// The asserts flag missing pieces in debug builds, but each missing level still just
			// yields a null capability.
			Vmomi.Datastore.Capability capability = null;
			
			VpxDebug.Assert(null != datastoreInfo);
			if(datastoreInfo != null)
			{
				Vmomi.Datastore.Summary summary = datastoreInfo.Datastore;
				VpxDebug.Assert(null != summary);
				if(summary != null)
				{
					Vmomi.Datastore datastore = summary.Datastore;
					VpxDebug.Assert(null != datastore);
					if(datastore != null)
					{
						// The capability is read from the managed Datastore object, not from the
						// DatastoreInfo.
						capability = datastore.GetCapability();

						VpxDebug.Assert(null != capability);
					}
				}
			}

			return capability;
		}

		/// <summary>
		/// CreateListViewItem
		/// </summary>
		/// <param name="datastoreInfo"></param>
		private void CreateListViewItem(Vmomi.Vm.DatastoreInfo datastoreInfo)
		{
			if(datastoreInfo != null)
			{
				Vmomi.Datastore.Summary summary = datastoreInfo.Datastore;
				// Datastores that are inaccessible or have no summary get no row. They are still
				// counted by GetDatastoreCount.
				if(summary != null && summary.Accessible)
				{
					// Shown names are wrapped in square brackets after unescaping special
					// characters.
					string name = "[" + Helper.UnescapeSpecialCharacters(summary.Name) + "]";
					// Capacity and free space come straight from the summary; the provisioned
					// value below is derived from both.
					string capacity = EvteTo.CustomControls.Format.Storage(summary.Capacity, 2);
					string freespace = EvteTo.CustomControls.Format.Storage(summary.FreeSpace, 2);

					// Provisioned is used space plus uncommitted space, and a null Uncommitted
					// counts as 0. For example, capacity 500 GB, free 200 GB and uncommitted 100
					// GB give 300 + 100 = 400 GB.
					long used = summary.Capacity - summary.FreeSpace;
					// A summary with no uncommitted space shows exactly capacity minus free space.
					string provisioned = EvteTo.CustomControls.Format.Storage(used + ((summary.Uncommitted == null) ? 0 : (long)summary.Uncommitted), 2);			

					string type = summary.Type;
					if (!String.IsNullOrEmpty(summary.Type))
					{
						// The VMFS major version is appended to the type only when retrieval
						// stored one for this URL. For example, type "VMFS" with version 5 shows
						// as "VMFS5". Other types stay unchanged.
						type = summary.Type + mVMFSVersions.GetVersion(summary);
					}
					string multipleHostAccess = string.Empty;
					string multipleHostAccessMultiple	= VpxClient.Common.Localization.Resource.GetString("VMMigration.UserControlDatastores.MultipleHosts");
					string multipleHostAccessSingle		= VpxClient.Common.Localization.Resource.GetString("VMMigration.UserControlDatastores.SingleHost");

					// Any value other than true shows the single-host text.
					if (summary.MultipleHostAccess == true) 
					{
						multipleHostAccess = multipleHostAccessMultiple;
					}
					else 
					{
						multipleHostAccess = multipleHostAccessSingle;
					}

					string hardwareAcceleration = "";
					// The summary was already checked for null above, so this takes the summary's
					// Name.
					string nameVolume = datastoreInfo.Datastore != null ? datastoreInfo.Datastore.Name : null;
					// - mTargetHost is null if not relevant (add datastore on a host or on a compute resource)
					// - mVolumeInfo is null if the datastore info has not been collected from the host
					// - mVolumeInfo.MountInfo is null when all the datastore has not been mounted on the host
					if (mTargetHost != null && mVolumeInfo != null && mVolumeInfo.MountInfo != null && nameVolume != null) 
					{
						// The first mount entry whose volume name equals the datastore name
						// supplies the status; with no match the cell stays empty.
						foreach(Vmomi.Host.FileSystemMountInfo mountInfo in mVolumeInfo.MountInfo)
						{
							Vmomi.Host.FileSystemVolume volumeInMountInfo = mountInfo.Volume;
							string nameVolumeInMountInfo = volumeInMountInfo.Name;
							// string.Equals compares ordinally, so the names must match exactly,
							// including case.
							if(nameVolumeInMountInfo.Equals(nameVolume))
							{
								hardwareAcceleration = Helper.GetHardwareAccelerationStatus(mountInfo);
								break;
							}
						}
					}

					ListViewItem listViewItem = mListViewExDatastores.AddItem(name, -1);
					// The tag must be set for every row, because selection lookups and the
					// free-space search cast it back to DatastoreInfo.
					mListViewExDatastores.SetItemTag(listViewItem, datastoreInfo);
					// Subitems 1 to 7 are, in order, capacity, provisioned, free, type, thin
					// provisioning, host access and hardware acceleration, matching the header
					// order in InitializeComponent.
					mListViewExDatastores.AddTextSubItem(listViewItem, string.Empty, 1, capacity);
					mListViewExDatastores.AddTextSubItem(listViewItem, string.Empty, 2, provisioned);
					mListViewExDatastores.AddTextSubItem(listViewItem, string.Empty, 3, freespace);
					mListViewExDatastores.AddTextSubItem(listViewItem, string.Empty, 4, type);

					// Every item that reaches this line must carry a Capability.
					string thinProvisioning = datastoreInfo.Capability.PerFileThinProvisioningSupported
						? VpxClient.Common.Localization.Resource.GetString("UserControlDatastores.ThinProvisioningSupported")
						: VpxClient.Common.Localization.Resource.GetString("UserControlDatastores.ThinProvisioningNotSupported");
					mListViewExDatastores.AddTextSubItem(listViewItem, string.Empty, 5, thinProvisioning);

					mListViewExDatastores.AddTextSubItem(listViewItem, string.Empty, 6, multipleHostAccess);
					mListViewExDatastores.AddTextSubItem(listViewItem, string.Empty, 7, hardwareAcceleration);
					mListViewExDatastores.Items.Add(listViewItem);
				}
			}
		}

		/// <summary>
		/// FireSelectedDatastoreChanged
		/// </summary>
		private void FireSelectedDatastoreChanged()
		{
			// Checking for null lets the event be raised with no subscribers; it is raised by
			// Initialize and by list selection changes.
			if(SelectedDatastoreChanged != null)
			{
				SelectedDatastoreChanged(this, EventArgs.Empty);
			}
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the list itself is a child control of
			// this one.
			if( disposing )
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserControlDatastores));
			this.mListViewExDatastores = new VpxClient.VMMigration.ListViewExDatastores();
			this.mColumnHeaderExName = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnHeaderExCapacity = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnHeaderProvisioned = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnHeaderExFree = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnHeaderExType = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnHeaderExThinProv = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnHeaderExAccess = new EvteTo.CustomControls.ColumnHeaderEx();
			this.mColumnHeaderExHardwareAcceleration = new EvteTo.CustomControls.ColumnHeaderEx();
			this.SuspendLayout();
			// 
			// mListViewExDatastores
			// 
			this.mListViewExDatastores.AllowColumnReorder = true;
			this.mListViewExDatastores.AlwaysFireBeforeAfterSelectEvent = false;
			this.mListViewExDatastores.AntiAliasedText = false;
			this.mListViewExDatastores.ApplyMultiSelectionChanges = false;
			this.mListViewExDatastores.AutoResizeVertical = false;
			this.mListViewExDatastores.AutoSizeColumn = false;
			this.mListViewExDatastores.AutoSizeLastCol = false;
			this.mListViewExDatastores.BackColor = System.Drawing.Color.White;
			this.mListViewExDatastores.CacheFilteredItems = false;
			this.mListViewExDatastores.CanSelectColumn = true;
			this.mListViewExDatastores.CanSelectSubItem = true;
			this.mListViewExDatastores.CanShowHeaderContextMenu = true;
			this.mListViewExDatastores.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mListViewExDatastores.CenterDraw = true;
			this.mListViewExDatastores.ChangeSelectionOnRightClick = true;
			this.mListViewExDatastores.CollapseExpandColumn = null;
			this.mListViewExDatastores.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
																																					 this.mColumnHeaderExName,
																																					 this.mColumnHeaderExCapacity,
																																					 this.mColumnHeaderProvisioned,
																																					 this.mColumnHeaderExFree,
																																					 this.mColumnHeaderExType,
																																					 this.mColumnHeaderExThinProv,
																																					 this.mColumnHeaderExAccess,
																																					 this.mColumnHeaderExHardwareAcceleration});
			this.mListViewExDatastores.ColumnsEx.Add(this.mColumnHeaderExName);
			this.mListViewExDatastores.ColumnsEx.Add(this.mColumnHeaderExCapacity);
			this.mListViewExDatastores.ColumnsEx.Add(this.mColumnHeaderProvisioned);
			this.mListViewExDatastores.ColumnsEx.Add(this.mColumnHeaderExFree);
			this.mListViewExDatastores.ColumnsEx.Add(this.mColumnHeaderExType);
			this.mListViewExDatastores.ColumnsEx.Add(this.mColumnHeaderExThinProv);
			this.mListViewExDatastores.ColumnsEx.Add(this.mColumnHeaderExAccess);
			this.mListViewExDatastores.ColumnsEx.Add(this.mColumnHeaderExHardwareAcceleration);
			this.mListViewExDatastores.ComboBoxAutoSuggest = false;
			this.mListViewExDatastores.DefaultFilterColumns = null;
			this.mListViewExDatastores.DefaultImageColumn = 0;
			this.mListViewExDatastores.DefaultImageColumnIndex = -1;
			this.mListViewExDatastores.DefaultInlineEditColumnIndex = -1;
			this.mListViewExDatastores.DefaultShowFiltering = false;
			this.mListViewExDatastores.DesignProp = true;
			this.mListViewExDatastores.DisplayMessage = "";
			resources.ApplyResources(this.mListViewExDatastores, "mListViewExDatastores");
			this.mListViewExDatastores.DoubleBuffer = true;
			this.mListViewExDatastores.DrawGrid = false;
			this.mListViewExDatastores.EnableClipboardCopying = true;
			this.mListViewExDatastores.EnableContextMenu = true;
			this.mListViewExDatastores.EnableDelete = false;
			this.mListViewExDatastores.EnableDrag = true;
			this.mListViewExDatastores.EnableRename = true;
			this.mListViewExDatastores.EnableSetRedraw = true;
			this.mListViewExDatastores.EnableShowInView = false;
			this.mListViewExDatastores.EnableShowInViewColor = false;
			this.mListViewExDatastores.EnableSubitemSelection = false;
			this.mListViewExDatastores.EndDrag = false;
			this.mListViewExDatastores.EndTrack = false;
			this.mListViewExDatastores.EscapeEdit = false;
			this.mListViewExDatastores.FullRowSelect = true;
			this.mListViewExDatastores.HasEmbeddedControls = false;
			this.mListViewExDatastores.HasFilterControl = false;
			this.mListViewExDatastores.HeaderColumnsWidthProp = "";
			this.mListViewExDatastores.HeaderControlHeight = 17;
			this.mListViewExDatastores.HeaderControlIntegral = 1;
			this.mListViewExDatastores.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
			this.mListViewExDatastores.InitialExpandState = true;
			this.mListViewExDatastores.InsertItems = false;
			this.mListViewExDatastores.IntegralHeight = false;
			this.mListViewExDatastores.ItemHeight = 17;
			this.mListViewExDatastores.Loading = false;
			this.mListViewExDatastores.MatrixView = false;
			this.mListViewExDatastores.MaxLengthInlineEditing = 80;
			this.mListViewExDatastores.MultiSelect = false;
			this.mListViewExDatastores.Name = "mListViewExDatastores";
			this.mListViewExDatastores.PropagateCheckboxStates = true;
			this.mListViewExDatastores.RemoveSelectionOnClick = true;
			this.mListViewExDatastores.RemovingItems = false;
			this.mListViewExDatastores.SavePropWhenDestroyed = false;
			this.mListViewExDatastores.SavePropWhenModified = true;
			this.mListViewExDatastores.ShowLines = false;
			this.mListViewExDatastores.SortedColumnProp = "";
			this.mListViewExDatastores.SubitemSelectionIndex = -1;
			this.mListViewExDatastores.TopLevelContextMenu = true;
			this.mListViewExDatastores.UseCompatibleStateImageBehavior = false;
			this.mListViewExDatastores.UseDefaultLinkColor = true;
			this.mListViewExDatastores.UseHeaderFont = true;
			this.mListViewExDatastores.UseInitialExpandState = true;
			this.mListViewExDatastores.View = System.Windows.Forms.View.Details;
			this.mListViewExDatastores.SelectedIndexChanged += new System.EventHandler(this.mListViewEx_SelectedIndexChanged);
			// 
			// mColumnHeaderExName
			// 
			this.mColumnHeaderExName.AllowDuplicateText = true;
			this.mColumnHeaderExName.AntiAliasedText = false;
			this.mColumnHeaderExName.CanCollapseExpand = false;
			this.mColumnHeaderExName.CanDisposeFont = true;
			this.mColumnHeaderExName.CanDrag = true;
			this.mColumnHeaderExName.CanEdit = false;
			this.mColumnHeaderExName.CanEditMultiSelect = false;
			this.mColumnHeaderExName.CanResize = true;
			this.mColumnHeaderExName.CanShowHide = true;
			this.mColumnHeaderExName.CanSort = true;
			this.mColumnHeaderExName.CheckBoxImage = null;
			this.mColumnHeaderExName.CheckBoxImageCount = 5;
			this.mColumnHeaderExName.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
			this.mColumnHeaderExName.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExName.CollapseExpandImage = null;
			this.mColumnHeaderExName.CollapseExpandImageCount = 1;
			this.mColumnHeaderExName.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExName.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
			this.mColumnHeaderExName.ColumnImage = null;
			this.mColumnHeaderExName.ColumnImageCount = 1;
			this.mColumnHeaderExName.ColumnImageCountEx = 1;
			this.mColumnHeaderExName.ColumnImageEx = null;
			this.mColumnHeaderExName.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextLabel;
			this.mColumnHeaderExName.Custom = false;
			this.mColumnHeaderExName.Disabled = false;
			this.mColumnHeaderExName.HasCheckBox = false;
			this.mColumnHeaderExName.HasMultiLineText = false;
			this.mColumnHeaderExName.HasRadioButton = false;
			this.mColumnHeaderExName.HdrColumnImageCount = 1;
			this.mColumnHeaderExName.HdrImageIndex = 0;
			this.mColumnHeaderExName.HeaderImage = null;
			this.mColumnHeaderExName.Hidden = false;
			this.mColumnHeaderExName.ImageOffset = 4;
			this.mColumnHeaderExName.IntegralHeight = false;
			this.mColumnHeaderExName.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExName.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExName.LinkLabel = false;
			this.mColumnHeaderExName.RadioButtonImage = null;
			this.mColumnHeaderExName.RadioButtonImageCount = 4;
			this.mColumnHeaderExName.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExName.Selected = false;
			this.mColumnHeaderExName.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExName.TagEx = null;
			resources.ApplyResources(this.mColumnHeaderExName, "mColumnHeaderExName");
			this.mColumnHeaderExName.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mColumnHeaderExName.TextEx = "";
			this.mColumnHeaderExName.TextWrap = false;
			this.mColumnHeaderExName.ToolTip = null;
			this.mColumnHeaderExName.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExName.ValidateValue = false;
			this.mColumnHeaderExName.WidthEx = 94;
			// 
			// mColumnHeaderExCapacity
			// 
			this.mColumnHeaderExCapacity.AllowDuplicateText = true;
			this.mColumnHeaderExCapacity.AntiAliasedText = false;
			this.mColumnHeaderExCapacity.CanCollapseExpand = false;
			this.mColumnHeaderExCapacity.CanDisposeFont = true;
			this.mColumnHeaderExCapacity.CanDrag = true;
			this.mColumnHeaderExCapacity.CanEdit = false;
			this.mColumnHeaderExCapacity.CanEditMultiSelect = false;
			this.mColumnHeaderExCapacity.CanResize = true;
			this.mColumnHeaderExCapacity.CanShowHide = true;
			this.mColumnHeaderExCapacity.CanSort = true;
			this.mColumnHeaderExCapacity.CheckBoxImage = null;
			this.mColumnHeaderExCapacity.CheckBoxImageCount = 5;
			this.mColumnHeaderExCapacity.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
			this.mColumnHeaderExCapacity.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExCapacity.CollapseExpandImage = null;
			this.mColumnHeaderExCapacity.CollapseExpandImageCount = 1;
			this.mColumnHeaderExCapacity.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExCapacity.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
			this.mColumnHeaderExCapacity.ColumnImage = null;
			this.mColumnHeaderExCapacity.ColumnImageCount = 1;
			this.mColumnHeaderExCapacity.ColumnImageCountEx = 1;
			this.mColumnHeaderExCapacity.ColumnImageEx = null;
			this.mColumnHeaderExCapacity.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DecimalNumanric;
			this.mColumnHeaderExCapacity.Custom = false;
			this.mColumnHeaderExCapacity.Disabled = false;
			this.mColumnHeaderExCapacity.HasCheckBox = false;
			this.mColumnHeaderExCapacity.HasMultiLineText = false;
			this.mColumnHeaderExCapacity.HasRadioButton = false;
			this.mColumnHeaderExCapacity.HdrColumnImageCount = 1;
			this.mColumnHeaderExCapacity.HdrImageIndex = 0;
			this.mColumnHeaderExCapacity.HeaderImage = null;
			this.mColumnHeaderExCapacity.Hidden = false;
			this.mColumnHeaderExCapacity.ImageOffset = 4;
			this.mColumnHeaderExCapacity.IntegralHeight = false;
			this.mColumnHeaderExCapacity.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExCapacity.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExCapacity.LinkLabel = false;
			this.mColumnHeaderExCapacity.RadioButtonImage = null;
			this.mColumnHeaderExCapacity.RadioButtonImageCount = 4;
			this.mColumnHeaderExCapacity.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExCapacity.Selected = false;
			this.mColumnHeaderExCapacity.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExCapacity.TagEx = null;
			resources.ApplyResources(this.mColumnHeaderExCapacity, "mColumnHeaderExCapacity");
			this.mColumnHeaderExCapacity.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mColumnHeaderExCapacity.TextEx = "";
			this.mColumnHeaderExCapacity.TextWrap = false;
			this.mColumnHeaderExCapacity.ToolTip = null;
			this.mColumnHeaderExCapacity.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExCapacity.ValidateValue = false;
			this.mColumnHeaderExCapacity.WidthEx = 82;
			// 
			// mColumnHeaderProvisioned
			// 
			this.mColumnHeaderProvisioned.AllowDuplicateText = true;
			this.mColumnHeaderProvisioned.AntiAliasedText = false;
			this.mColumnHeaderProvisioned.CanCollapseExpand = false;
			this.mColumnHeaderProvisioned.CanDisposeFont = true;
			this.mColumnHeaderProvisioned.CanDrag = true;
			this.mColumnHeaderProvisioned.CanEdit = false;
			this.mColumnHeaderProvisioned.CanEditMultiSelect = false;
			this.mColumnHeaderProvisioned.CanResize = true;
			this.mColumnHeaderProvisioned.CanShowHide = true;
			this.mColumnHeaderProvisioned.CanSort = true;
			this.mColumnHeaderProvisioned.CheckBoxImage = null;
			this.mColumnHeaderProvisioned.CheckBoxImageCount = 5;
			this.mColumnHeaderProvisioned.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
			this.mColumnHeaderProvisioned.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderProvisioned.CollapseExpandImage = null;
			this.mColumnHeaderProvisioned.CollapseExpandImageCount = 2;
			this.mColumnHeaderProvisioned.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderProvisioned.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
			this.mColumnHeaderProvisioned.ColumnImage = null;
			this.mColumnHeaderProvisioned.ColumnImageCount = 1;
			this.mColumnHeaderProvisioned.ColumnImageCountEx = 1;
			this.mColumnHeaderProvisioned.ColumnImageEx = null;
			this.mColumnHeaderProvisioned.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DecimalNumanric;
			this.mColumnHeaderProvisioned.Custom = false;
			this.mColumnHeaderProvisioned.Disabled = false;
			this.mColumnHeaderProvisioned.HasCheckBox = false;
			this.mColumnHeaderProvisioned.HasMultiLineText = false;
			this.mColumnHeaderProvisioned.HasRadioButton = false;
			this.mColumnHeaderProvisioned.HdrColumnImageCount = 1;
			this.mColumnHeaderProvisioned.HdrImageIndex = 0;
			this.mColumnHeaderProvisioned.HeaderImage = null;
			this.mColumnHeaderProvisioned.Hidden = false;
			this.mColumnHeaderProvisioned.ImageOffset = 4;
			this.mColumnHeaderProvisioned.IntegralHeight = false;
			this.mColumnHeaderProvisioned.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderProvisioned.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderProvisioned.LinkLabel = false;
			this.mColumnHeaderProvisioned.RadioButtonImage = null;
			this.mColumnHeaderProvisioned.RadioButtonImageCount = 4;
			this.mColumnHeaderProvisioned.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderProvisioned.Selected = false;
			this.mColumnHeaderProvisioned.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderProvisioned.TagEx = null;
			resources.ApplyResources(this.mColumnHeaderProvisioned, "mColumnHeaderProvisioned");
			this.mColumnHeaderProvisioned.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mColumnHeaderProvisioned.TextEx = "";
			this.mColumnHeaderProvisioned.TextWrap = false;
			this.mColumnHeaderProvisioned.ToolTip = null;
			this.mColumnHeaderProvisioned.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderProvisioned.ValidateValue = false;
			this.mColumnHeaderProvisioned.WidthEx = 71;
			// 
			// mColumnHeaderExFree
			// 
			this.mColumnHeaderExFree.AllowDuplicateText = true;
			this.mColumnHeaderExFree.AntiAliasedText = false;
			this.mColumnHeaderExFree.CanCollapseExpand = false;
			this.mColumnHeaderExFree.CanDisposeFont = true;
			this.mColumnHeaderExFree.CanDrag = true;
			this.mColumnHeaderExFree.CanEdit = false;
			this.mColumnHeaderExFree.CanEditMultiSelect = false;
			this.mColumnHeaderExFree.CanResize = true;
			this.mColumnHeaderExFree.CanShowHide = true;
			this.mColumnHeaderExFree.CanSort = true;
			this.mColumnHeaderExFree.CheckBoxImage = null;
			this.mColumnHeaderExFree.CheckBoxImageCount = 5;
			this.mColumnHeaderExFree.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
			this.mColumnHeaderExFree.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExFree.CollapseExpandImage = null;
			this.mColumnHeaderExFree.CollapseExpandImageCount = 1;
			this.mColumnHeaderExFree.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExFree.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
			this.mColumnHeaderExFree.ColumnImage = null;
			this.mColumnHeaderExFree.ColumnImageCount = 1;
			this.mColumnHeaderExFree.ColumnImageCountEx = 1;
			this.mColumnHeaderExFree.ColumnImageEx = null;
			this.mColumnHeaderExFree.ColumnStyle = EvteTo.CustomControls.ColumnStyle.DecimalNumanric;
			this.mColumnHeaderExFree.Custom = false;
			this.mColumnHeaderExFree.Disabled = false;
			this.mColumnHeaderExFree.HasCheckBox = false;
			this.mColumnHeaderExFree.HasMultiLineText = false;
			this.mColumnHeaderExFree.HasRadioButton = false;
			this.mColumnHeaderExFree.HdrColumnImageCount = 1;
			this.mColumnHeaderExFree.HdrImageIndex = 0;
			this.mColumnHeaderExFree.HeaderImage = null;
			this.mColumnHeaderExFree.Hidden = false;
			this.mColumnHeaderExFree.ImageOffset = 4;
			this.mColumnHeaderExFree.IntegralHeight = false;
			this.mColumnHeaderExFree.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExFree.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExFree.LinkLabel = false;
			this.mColumnHeaderExFree.RadioButtonImage = null;
			this.mColumnHeaderExFree.RadioButtonImageCount = 4;
			this.mColumnHeaderExFree.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExFree.Selected = false;
			this.mColumnHeaderExFree.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExFree.TagEx = null;
			resources.ApplyResources(this.mColumnHeaderExFree, "mColumnHeaderExFree");
			this.mColumnHeaderExFree.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mColumnHeaderExFree.TextEx = "";
			this.mColumnHeaderExFree.TextWrap = false;
			this.mColumnHeaderExFree.ToolTip = null;
			this.mColumnHeaderExFree.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExFree.ValidateValue = false;
			this.mColumnHeaderExFree.WidthEx = 72;
			// 
			// mColumnHeaderExType
			// 
			this.mColumnHeaderExType.AllowDuplicateText = true;
			this.mColumnHeaderExType.AntiAliasedText = false;
			this.mColumnHeaderExType.CanCollapseExpand = false;
			this.mColumnHeaderExType.CanDisposeFont = true;
			this.mColumnHeaderExType.CanDrag = true;
			this.mColumnHeaderExType.CanEdit = false;
			this.mColumnHeaderExType.CanEditMultiSelect = false;
			this.mColumnHeaderExType.CanResize = true;
			this.mColumnHeaderExType.CanShowHide = true;
			this.mColumnHeaderExType.CanSort = true;
			this.mColumnHeaderExType.CheckBoxImage = null;
			this.mColumnHeaderExType.CheckBoxImageCount = 5;
			this.mColumnHeaderExType.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
			this.mColumnHeaderExType.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExType.CollapseExpandImage = null;
			this.mColumnHeaderExType.CollapseExpandImageCount = 1;
			this.mColumnHeaderExType.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExType.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
			this.mColumnHeaderExType.ColumnImage = null;
			this.mColumnHeaderExType.ColumnImageCount = 1;
			this.mColumnHeaderExType.ColumnImageCountEx = 1;
			this.mColumnHeaderExType.ColumnImageEx = null;
			this.mColumnHeaderExType.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextLabel;
			this.mColumnHeaderExType.Custom = false;
			this.mColumnHeaderExType.Disabled = false;
			this.mColumnHeaderExType.HasCheckBox = false;
			this.mColumnHeaderExType.HasMultiLineText = false;
			this.mColumnHeaderExType.HasRadioButton = false;
			this.mColumnHeaderExType.HdrColumnImageCount = 1;
			this.mColumnHeaderExType.HdrImageIndex = 0;
			this.mColumnHeaderExType.HeaderImage = null;
			this.mColumnHeaderExType.Hidden = false;
			this.mColumnHeaderExType.ImageOffset = 4;
			this.mColumnHeaderExType.IntegralHeight = false;
			this.mColumnHeaderExType.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExType.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExType.LinkLabel = false;
			this.mColumnHeaderExType.RadioButtonImage = null;
			this.mColumnHeaderExType.RadioButtonImageCount = 4;
			this.mColumnHeaderExType.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExType.Selected = false;
			this.mColumnHeaderExType.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExType.TagEx = null;
			resources.ApplyResources(this.mColumnHeaderExType, "mColumnHeaderExType");
			this.mColumnHeaderExType.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mColumnHeaderExType.TextEx = "";
			this.mColumnHeaderExType.TextWrap = false;
			this.mColumnHeaderExType.ToolTip = null;
			this.mColumnHeaderExType.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExType.ValidateValue = false;
			this.mColumnHeaderExType.WidthEx = 60;
			// 
			// mColumnHeaderExThinProv
			// 
			this.mColumnHeaderExThinProv.AllowDuplicateText = true;
			this.mColumnHeaderExThinProv.AntiAliasedText = false;
			this.mColumnHeaderExThinProv.CanCollapseExpand = false;
			this.mColumnHeaderExThinProv.CanDisposeFont = true;
			this.mColumnHeaderExThinProv.CanDrag = true;
			this.mColumnHeaderExThinProv.CanEdit = false;
			this.mColumnHeaderExThinProv.CanEditMultiSelect = false;
			this.mColumnHeaderExThinProv.CanResize = true;
			this.mColumnHeaderExThinProv.CanShowHide = true;
			this.mColumnHeaderExThinProv.CanSort = true;
			this.mColumnHeaderExThinProv.CheckBoxImage = null;
			this.mColumnHeaderExThinProv.CheckBoxImageCount = 5;
			this.mColumnHeaderExThinProv.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
			this.mColumnHeaderExThinProv.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExThinProv.CollapseExpandImage = null;
			this.mColumnHeaderExThinProv.CollapseExpandImageCount = 2;
			this.mColumnHeaderExThinProv.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExThinProv.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
			this.mColumnHeaderExThinProv.ColumnImage = null;
			this.mColumnHeaderExThinProv.ColumnImageCount = 1;
			this.mColumnHeaderExThinProv.ColumnImageCountEx = 1;
			this.mColumnHeaderExThinProv.ColumnImageEx = null;
			this.mColumnHeaderExThinProv.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextLabel;
			this.mColumnHeaderExThinProv.Custom = false;
			this.mColumnHeaderExThinProv.Disabled = false;
			this.mColumnHeaderExThinProv.HasCheckBox = false;
			this.mColumnHeaderExThinProv.HasMultiLineText = false;
			this.mColumnHeaderExThinProv.HasRadioButton = false;
			this.mColumnHeaderExThinProv.HdrColumnImageCount = 1;
			this.mColumnHeaderExThinProv.HdrImageIndex = 0;
			this.mColumnHeaderExThinProv.HeaderImage = null;
			this.mColumnHeaderExThinProv.Hidden = false;
			this.mColumnHeaderExThinProv.ImageOffset = 4;
			this.mColumnHeaderExThinProv.IntegralHeight = false;
			this.mColumnHeaderExThinProv.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExThinProv.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExThinProv.LinkLabel = false;
			this.mColumnHeaderExThinProv.RadioButtonImage = null;
			this.mColumnHeaderExThinProv.RadioButtonImageCount = 4;
			this.mColumnHeaderExThinProv.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExThinProv.Selected = false;
			this.mColumnHeaderExThinProv.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExThinProv.TagEx = null;
			resources.ApplyResources(this.mColumnHeaderExThinProv, "mColumnHeaderExThinProv");
			this.mColumnHeaderExThinProv.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mColumnHeaderExThinProv.TextEx = "";
			this.mColumnHeaderExThinProv.TextWrap = false;
			this.mColumnHeaderExThinProv.ToolTip = null;
			this.mColumnHeaderExThinProv.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExThinProv.ValidateValue = false;
			this.mColumnHeaderExThinProv.WidthEx = 101;
			// 
			// mColumnHeaderExAccess
			// 
			this.mColumnHeaderExAccess.AllowDuplicateText = true;
			this.mColumnHeaderExAccess.AntiAliasedText = false;
			this.mColumnHeaderExAccess.CanCollapseExpand = false;
			this.mColumnHeaderExAccess.CanDisposeFont = true;
			this.mColumnHeaderExAccess.CanDrag = true;
			this.mColumnHeaderExAccess.CanEdit = false;
			this.mColumnHeaderExAccess.CanEditMultiSelect = false;
			this.mColumnHeaderExAccess.CanResize = true;
			this.mColumnHeaderExAccess.CanShowHide = true;
			this.mColumnHeaderExAccess.CanSort = true;
			this.mColumnHeaderExAccess.CheckBoxImage = null;
			this.mColumnHeaderExAccess.CheckBoxImageCount = 5;
			this.mColumnHeaderExAccess.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
			this.mColumnHeaderExAccess.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExAccess.CollapseExpandImage = null;
			this.mColumnHeaderExAccess.CollapseExpandImageCount = 1;
			this.mColumnHeaderExAccess.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExAccess.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
			this.mColumnHeaderExAccess.ColumnImage = null;
			this.mColumnHeaderExAccess.ColumnImageCount = 1;
			this.mColumnHeaderExAccess.ColumnImageCountEx = 1;
			this.mColumnHeaderExAccess.ColumnImageEx = null;
			this.mColumnHeaderExAccess.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextLabel;
			this.mColumnHeaderExAccess.Custom = false;
			this.mColumnHeaderExAccess.Disabled = false;
			this.mColumnHeaderExAccess.HasCheckBox = false;
			this.mColumnHeaderExAccess.HasMultiLineText = false;
			this.mColumnHeaderExAccess.HasRadioButton = false;
			this.mColumnHeaderExAccess.HdrColumnImageCount = 1;
			this.mColumnHeaderExAccess.HdrImageIndex = 0;
			this.mColumnHeaderExAccess.HeaderImage = null;
			this.mColumnHeaderExAccess.Hidden = false;
			this.mColumnHeaderExAccess.ImageOffset = 4;
			this.mColumnHeaderExAccess.IntegralHeight = false;
			this.mColumnHeaderExAccess.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExAccess.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExAccess.LinkLabel = false;
			this.mColumnHeaderExAccess.RadioButtonImage = null;
			this.mColumnHeaderExAccess.RadioButtonImageCount = 4;
			this.mColumnHeaderExAccess.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExAccess.Selected = false;
			this.mColumnHeaderExAccess.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExAccess.TagEx = null;
			resources.ApplyResources(this.mColumnHeaderExAccess, "mColumnHeaderExAccess");
			this.mColumnHeaderExAccess.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mColumnHeaderExAccess.TextEx = "";
			this.mColumnHeaderExAccess.TextWrap = false;
			this.mColumnHeaderExAccess.ToolTip = null;
			this.mColumnHeaderExAccess.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExAccess.ValidateValue = false;
			this.mColumnHeaderExAccess.WidthEx = 83;
			// 
			// mColumnHeaderExHardwareAcceleration
			// 
			this.mColumnHeaderExHardwareAcceleration.AllowDuplicateText = true;
			this.mColumnHeaderExHardwareAcceleration.AntiAliasedText = false;
			this.mColumnHeaderExHardwareAcceleration.CanCollapseExpand = false;
			this.mColumnHeaderExHardwareAcceleration.CanDisposeFont = true;
			this.mColumnHeaderExHardwareAcceleration.CanDrag = true;
			this.mColumnHeaderExHardwareAcceleration.CanEdit = false;
			this.mColumnHeaderExHardwareAcceleration.CanEditMultiSelect = false;
			this.mColumnHeaderExHardwareAcceleration.CanResize = true;
			this.mColumnHeaderExHardwareAcceleration.CanShowHide = true;
			this.mColumnHeaderExHardwareAcceleration.CanSort = true;
			this.mColumnHeaderExHardwareAcceleration.CheckBoxImage = null;
			this.mColumnHeaderExHardwareAcceleration.CheckBoxImageCount = 5;
			this.mColumnHeaderExHardwareAcceleration.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
			this.mColumnHeaderExHardwareAcceleration.CheckBoxTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExHardwareAcceleration.CollapseExpandImage = null;
			this.mColumnHeaderExHardwareAcceleration.CollapseExpandImageCount = 2;
			this.mColumnHeaderExHardwareAcceleration.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExHardwareAcceleration.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
			this.mColumnHeaderExHardwareAcceleration.ColumnImage = null;
			this.mColumnHeaderExHardwareAcceleration.ColumnImageCount = 1;
			this.mColumnHeaderExHardwareAcceleration.ColumnImageCountEx = 1;
			this.mColumnHeaderExHardwareAcceleration.ColumnImageEx = null;
			this.mColumnHeaderExHardwareAcceleration.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextLabel;
			this.mColumnHeaderExHardwareAcceleration.Custom = false;
			this.mColumnHeaderExHardwareAcceleration.Disabled = false;
			this.mColumnHeaderExHardwareAcceleration.HasCheckBox = false;
			this.mColumnHeaderExHardwareAcceleration.HasMultiLineText = false;
			this.mColumnHeaderExHardwareAcceleration.HasRadioButton = false;
			this.mColumnHeaderExHardwareAcceleration.HdrColumnImageCount = 1;
			this.mColumnHeaderExHardwareAcceleration.HdrImageIndex = 0;
			this.mColumnHeaderExHardwareAcceleration.HeaderImage = null;
			this.mColumnHeaderExHardwareAcceleration.Hidden = false;
			this.mColumnHeaderExHardwareAcceleration.ImageOffset = 4;
			this.mColumnHeaderExHardwareAcceleration.IntegralHeight = false;
			this.mColumnHeaderExHardwareAcceleration.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
			this.mColumnHeaderExHardwareAcceleration.LinkColor = System.Drawing.Color.Blue;
			this.mColumnHeaderExHardwareAcceleration.LinkLabel = false;
			this.mColumnHeaderExHardwareAcceleration.RadioButtonImage = null;
			this.mColumnHeaderExHardwareAcceleration.RadioButtonImageCount = 4;
			this.mColumnHeaderExHardwareAcceleration.RadioButtonTransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExHardwareAcceleration.Selected = false;
			this.mColumnHeaderExHardwareAcceleration.SortOrder = System.Windows.Forms.SortOrder.None;
			this.mColumnHeaderExHardwareAcceleration.TagEx = null;
			resources.ApplyResources(this.mColumnHeaderExHardwareAcceleration, "mColumnHeaderExHardwareAcceleration");
			this.mColumnHeaderExHardwareAcceleration.TextBoxType = EvteTo.CustomControls.TextBoxType.Normal;
			this.mColumnHeaderExHardwareAcceleration.TextEx = "";
			this.mColumnHeaderExHardwareAcceleration.TextWrap = false;
			this.mColumnHeaderExHardwareAcceleration.ToolTip = null;
			this.mColumnHeaderExHardwareAcceleration.TransparentColor = System.Drawing.Color.Empty;
			this.mColumnHeaderExHardwareAcceleration.ValidateValue = false;
			this.mColumnHeaderExHardwareAcceleration.WidthEx = 130;
			// 
			// UserControlDatastores
			// 
			this.Controls.Add(this.mListViewExDatastores);
			resources.ApplyResources(this, "$this");
			this.Name = "UserControlDatastores";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// mListViewEx_SelectedIndexChanged
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void mListViewEx_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Forwards every selection change, including the clears that SetEnabled(false) makes.
			FireSelectedDatastoreChanged();
		}


		/// <summary>
		/// Maps a datastore URL to its VMFS major version, filled from the host retrieval.
		/// GetVersion looks it up by the summary's Url.
		/// </summary>
		private class VMFSVersionsColl
		{
			/// <summary>
			/// Called at the start of each successful reply, so versions never mix across
			/// retrievals.
			/// </summary>
			public void Clear()
			{
				mVersions.Clear();
			}

			/// <summary>
			/// Accepts any reply value and keeps only VMFS infos that carry a volume.
			/// </summary>
			public void AddVersion(object obj)
			{
				Vmomi.Host.VmfsDatastoreInfo vmfs = obj as Vmomi.Host.VmfsDatastoreInfo;
				// Info objects that are not VMFS, or that carry no volume, are skipped, so they
				// never get a version suffix.
				if (vmfs == null || vmfs.Vmfs == null)
				{
					return;
				}
				// Hashtable.Add throws on a key that is already present, so the map allows one
				// version per Url within a reply.
				mVersions.Add(vmfs.Url, vmfs.Vmfs.MajorVersion);
			}

			/// <summary>
			/// For a null summary or an unknown Url the result is an empty string, so the type cell
			/// keeps the plain type text.
			/// </summary>
			public string GetVersion(Vmomi.Datastore.Summary summary)
			{
				if (summary == null)
				{
					return string.Empty;
				}

				// The Hashtable indexer returns null for a missing key, so datastores without a
				// VMFS entry get an empty suffix.
				object o = mVersions[summary.Url];
				if (o != null)
				{
					// The major version is stored as a number and becomes text here, for example 5
					// becomes "5".
					return o.ToString();
				}
				return string.Empty;
			}

			/// <summary>
			/// Keys are datastore URLs and values are VMFS major version numbers.
			/// </summary>
			private readonly Hashtable mVersions = new Hashtable();
		}

		/// <summary>
		/// GetMajorVmfsVersion
		/// </summary>
		/// <param name="datastore"></param>
		/// <returns>-1 in the case that the function fails</returns>
		private static int GetMajorVmfsVersion(Vmomi.Datastore datastore)
		{
			// Stays -1 unless the datastore info is VMFS with a volume.
			int versionMajor = -1;

			// The version comes from a separate datastore info lookup, not from the retrieval
			// reply stored in mVMFSVersions.
			if (datastore != null)
			{
				Vmomi.Datastore.Info info = VpxClient.Common.UiCommands.Datastore.GetDatastoreInfo(datastore);
				if (info != null)
				{
					Vmomi.Host.VmfsDatastoreInfo vmfsInfo = info as Vmomi.Host.VmfsDatastoreInfo;
					if (vmfsInfo != null)
					{
						Vmomi.Host.VmfsVolume vmfsVolume = vmfsInfo.Vmfs;
						if (vmfsVolume != null)
						{
							versionMajor = vmfsVolume.MajorVersion;
						}
					}
				}
			}

			return versionMajor;
		}


		/// <summary>
		/// None means no call is pending. Each other value names one select method that can be
		/// deferred while host data is being retrieved.
		/// </summary>
		private enum SetDatastoreListSelectionMethods
		{
			None,
			SelectFirstDatastore,
			SelectDatastoreWithMostFreeSpace,
			SetSelectedDatastore_DatastoreInfo,
			SetSelectedDatastore_Datastore
		}
	}
}
