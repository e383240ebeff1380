using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vim = Vmomi;
using System.Collections.Generic;
using VpxClient.VMConfig;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using Vmomi;
using VpxClient.Common.Util;
using QuabeVia.Utils;
using QuabeVia;
using Vmomi.Core;
using VmomiSupport;
using Vmomi.Host;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.VMMigration
{
internal class DatastoreMode
{
    /// <summary>
    /// The mode is compared without regard to case against the server's name for read-only access.
    /// </summary>
    public static bool ReadOnly(Vim.Vm.DatastoreInfo datastoreInfo)
    {
        String readOnlyAccessString = TypeOps.ServerGivenEnumName(Vim.Host.MountInfo.AccessMode.readOnly);
        bool ignoreCase = true;
        return string.Compare(datastoreInfo.Mode, readOnlyAccessString, ignoreCase) == 0;
    }
}

public class UserControlDatastoresAndStoragePods : DatastoreAndStoragePodControl
{
    /// <summary>
    /// This helper class is used to avoid the fact of calling again and
    /// again for the file system volume information when changing the
    /// selected datastore between all.
    /// </summary>
    private class VMFSVersionsColl
    {
        /// <summary>
        /// Empty all the entries in the hashtable.
        /// </summary>
        public void Clear()
        {
            mVersions.Clear();
        }

        /// <summary>
        /// Add entry to the hash table if the type of the given object
        /// is VmfsDatastoreInfo.
        /// </summary>
        /// <param name="obj">Object that should have vmfs information</param>
        public void AddVersion(object obj)
        {
            // Only VMFS datastores with VMFS details are recorded; any other object is ignored.
            // Hashtable.Add throws ArgumentException when the same Url is added twice before
            // Clear.
            VmfsDatastoreInfo vmfsInfo = obj as VmfsDatastoreInfo;
            if (vmfsInfo == null || vmfsInfo.Vmfs == null)
            {
                return;
            }
            mVersions.Add(vmfsInfo.Url, vmfsInfo.Vmfs.MajorVersion);
        }

        /// <summary>
        /// Given the datastore summary, gets the version from
        /// the hashtable.
        /// </summary>
        /// <param name="summary">Datstore summary</param>
        /// <returns>String representing the VMFS version</returns>
        public string GetVersion(Vim.Datastore.Summary summary)
        {
            // An empty string is returned both for a null summary and for a Url with no recorded
            // version.
            if (summary == null)
            {
                return string.Empty;
            }
            Object key = mVersions[summary.Url];
            if (key != null)
            {
                return key.ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        readonly private Hashtable mVersions = new Hashtable();
    }

    /// <summary>
    /// This class is used to select a datastore when setting the
    /// target host.
    /// </summary>
    private enum SetDatastoreListSelectionMethods
    {
        None,
        SelectFirstDatastore,
        SelectDatastoreWithMostFreeSpace,
        SetSelectedDatastore_DatastoreInfo,
        SetSelectedDatastore_Datastore,
    }

    public event EventHandler SelectedDatastoreChanged;

    Vim.Vm.DatastoreInfoArray mDatastoreInfoArray;
    bool mShowVmfs3PlusOnly;
    Vim.HostSystem mTargetHost;
    private Vim.Host.FileSystemVolumeInfo mVolumeInfo;
    public Vim.ComputeResource TargetComputeResource
    {
        set
        {
            this.mTargetComputeResource = value;
        }
    }
    private Vim.ComputeResource mTargetComputeResource;


    // Vars to store the list selection method
    SetDatastoreListSelectionMethods mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.None;
    object mDatastoreListSelectionMethodParam = SetDatastoreListSelectionMethods.None;

    // Returns whether the datastore should be VMFS3 or better only
    public bool ShowVmfs3PlusOnly
    {
        get
        {
            return mShowVmfs3PlusOnly;
        }
        set
        {
            mShowVmfs3PlusOnly = value;
        }
    }

    private readonly VMFSVersionsColl mVMFSVersions = new VMFSVersionsColl();
    bool mIsWaitingRetrieveContents;

    public UserControlDatastoresAndStoragePods()
    {
        InitializeComponent();
        // Every change of the selected item is passed on as SelectedDatastoreChanged.
        SelectedItemChanged += new SelectedItemChangedHandler(this.ItemChange_Handler);
    }

    /// <summary>
    /// Attaches a list of datastores to this control.
    /// </summary>
    /// <param name="datastoreInfoArray">The datastores array</param>
    public void Attach(Vim.Vm.DatastoreInfoArray datastoreInfoArray)
    {
        Attach(datastoreInfoArray, null);
    }

    /// <summary>
    /// Attaches a list of datastores to this control.
    /// </summary>
    /// <param name="datastoreInfoArray">The datastores array</param>
    /// <param name="host">The host that is going to own the selected datastores.</param>
    public void Attach(Vim.Vm.DatastoreInfoArray datastoreInfoArray, Vim.HostSystem host)
    {
        // A null array leaves both the earlier array and the earlier host in place.
        if (datastoreInfoArray == null)
        {
            return;
        }
        mDatastoreInfoArray = datastoreInfoArray;
        mTargetHost = host;
    }

    /// <summary>
    /// Initializes control information (populates the list view).
    /// </summary>
    public void Initialize()
    {
        PopulateListViewEx();
    }

    /// <summary>
    /// Select first datastore in the list
    /// </summary>
    public void SelectFirstDatastore()
    {
        // While a server request is still outstanding the list is not filled yet, so the request
        // is only remembered and replayed by CallSetSelectionMethod once the reply has been shown;
        // a later call of any selection method replaces an earlier remembered one.
        if (mIsWaitingRetrieveContents)
        {
            mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.SelectFirstDatastore;
            return;
        }
        if (mStoragePodsAndDatastoresList != null && mStoragePodsAndDatastoresList.Items.Count > 0)
        {
            foreach (ListViewItem item in mStoragePodsAndDatastoresList.Items)
            {
                ItemInfo info = item.Tag as ItemInfo;
                // Group header rows are skipped; a row with no ItemInfo tag counts as selectable.
                if ((info == null) || (info.Style != ItemStyle.Group))
                {
                    item.Selected = true;
                    return;
                }
            }
        }
    }

    /// <summary>
    /// Selects the datastore with most free space.
    /// </summary>
    public void SelectDatastoreWithMostFreeSpace()
    {
        if (mIsWaitingRetrieveContents)
        {
            mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.SelectDatastoreWithMostFreeSpace;
            return;
        }

        if (mStoragePodsAndDatastoresList != null)
        {
            ListViewItem item = null;
            // Starting at -1 lets an entry with zero free space still be chosen. With free space
            // 10, 40 and 40 the first entry with 40 wins, because only a strictly larger value
            // replaces the current best.
            long freeSpace = -1;
            foreach (ListViewItem loopItem in mStoragePodsAndDatastoresList.Items)
            {
                // Entries whose tag is not a StorageSummaryInfo are skipped and can never be
                // chosen.
                object objDisplay = mStoragePodsAndDatastoresList.GetItemTag(loopItem);
                StorageSummaryInfo basicInfo = objDisplay as StorageSummaryInfo;
                if (basicInfo != null && basicInfo.FreeSpace > freeSpace)
                {
                    freeSpace = basicInfo.FreeSpace;
                    item = loopItem;
                }
            }
            if (item != null)
            {
                item.Selected = true;
            }
        }
    }

    /// <summary>
    /// Selects the datastore with selectedDatastore name
    /// </summary>
    public void SetSelectedDatastore(ManagedEntity ds)
    {
        // The entity is kept in the parameter field until the deferred selection runs, and is
        // cleared afterwards.
        if (mIsWaitingRetrieveContents)
        {
            mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.SetSelectedDatastore_DatastoreInfo;
            mDatastoreListSelectionMethodParam = ds;
            return;
        }
        if (mStoragePodsAndDatastoresList != null)
        {
            foreach (ListViewItem loopItem in mStoragePodsAndDatastoresList.Items)
            {
                object objDisplay = mStoragePodsAndDatastoresList.GetItemTag(loopItem);
                StorageSummaryInfo basicInfo = objDisplay as StorageSummaryInfo;
                // Entities are compared by reference, so the caller must pass the same object that
                // the list holds.
                if (basicInfo != null && basicInfo.Entity == ds)
                {
                    loopItem.Selected = true;
                    return;
                }
                //If not found, also search for child of storage pod info
                if (ContainsManagedEntity(basicInfo, ds))
                {
                    loopItem.Selected = true;
                    foreach (ListViewItem child in mDatastoresList.Items)
                    {
                        object o = mDatastoresList.GetItemTag(child);
                        StorageSummaryInfo info = o as StorageSummaryInfo;
                        if (info != null && info.Entity == ds)
                        {
                            child.Selected = true;
                        }
                    }
                    return;
                }
            }
        }
    }

    /// <summary>
    /// checks if the Datastore in Currently selected for VM has the correct Permissions to move vm
    /// </summary>
    /// <returns>true if user has access to datastore, otherwise false</returns>
    public bool CheckDatastorePermission()
    {
        // Returns true when nothing is selected or the selection is not a single datastore, such
        // as a storage group; the error dialog is shown only on a failed privilege check.
        StorageSummaryInfo info = this.GetSelectedStorageSummaryInfo(mStoragePodsAndDatastoresList);
        if (info != null && info.Entity is Vim.Datastore)
        {
            Vim.Datastore ds = (Vim.Datastore)(info.Entity);
            if (!VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(ds, PrivilegeIds.Datastore.AllocateSpace))
            {
                string text = string.Format(Resource.GetString("Datastore.Permission.AllocateError"), info.Name);
                Dialogs.ShowError(text, Resource.GetString("Datastore.Permission.Caption"));
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Get the number of datastores populated to this control. This will return 0 if
    /// the control is used with single datastore (not a datastore array). Call
    /// GetDatastoreCount after PopulateControl() is completed.
    /// </summary>
    /// <returns></returns>
    public int GetDatastoreCount()
    {
        // Returns 0 until an array has been attached.
        if (mDatastoreInfoArray == null)
        {
            return 0;
        }
        else
        {
            return mDatastoreInfoArray.Count;
        }
    }

    private static bool ContainsManagedEntity(StorageSummaryInfo info, ManagedEntity entity)
    {
        if (info != null && info.Children != null)
        {
            foreach (StorageSummaryInfo child in info.Children)
            {
                if (child.Entity == entity)
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Replays the selection that was requested while the server reply was pending; the stored
    /// method runs at most once.
    /// </summary>
    private void CallSetSelectionMethod()
    {
        switch (mDatastoreListSelectionMethod)
        {
            case SetDatastoreListSelectionMethods.None:
                break;
            case SetDatastoreListSelectionMethods.SelectFirstDatastore:
                this.SelectFirstDatastore();
                break;
            case SetDatastoreListSelectionMethods.SelectDatastoreWithMostFreeSpace:
                this.SelectDatastoreWithMostFreeSpace();
                break;
            case SetDatastoreListSelectionMethods.SetSelectedDatastore_DatastoreInfo:
                this.SetSelectedDatastore(mDatastoreListSelectionMethodParam as ManagedEntity);
                break;
            case SetDatastoreListSelectionMethods.SetSelectedDatastore_Datastore:
                this.SetSelectedDatastore( mDatastoreListSelectionMethodParam as Vim.Datastore);
                break;
            default:
                break;
        }
        // After calling the selection method, restore normal list filling mode.
        mDatastoreListSelectionMethod = SetDatastoreListSelectionMethods.None;
        mDatastoreListSelectionMethodParam = null;
    }

    private void ShowHideColumns()
    {
        // The hardware acceleration column is hidden, and cannot be shown by the user, when no
        // target host is known, since its values come only from the host's volume information.
        bool hideHACapabilitiesColumn = mTargetHost == null;
        mStoragePodsAndDatastoresList.HideColumn((int)ColumnIndex.HardwareAccelleration,
            hideHACapabilitiesColumn);
        mStoragePodsAndDatastoresList.SetCanShowHide((int)ColumnIndex.HardwareAccelleration,
            hideHACapabilitiesColumn);
        mStoragePodsAndDatastoresList.HideColumn((int)ColumnIndex.Access, false);
        mStoragePodsAndDatastoresList.SetCanShowHide((int)ColumnIndex.Access, true);

        mDatastoresList.HideColumn((int)ColumnIndex.HardwareAccelleration,
            hideHACapabilitiesColumn);
        mDatastoresList.SetCanShowHide((int)ColumnIndex.HardwareAccelleration,
            hideHACapabilitiesColumn);
        mDatastoresList.HideColumn((int)ColumnIndex.Access, false);
        mDatastoresList.SetCanShowHide((int)ColumnIndex.Access, true);
    }

    private void PopulateListViewEx()
    {
        // Clear any existing items
        mStoragePodsAndDatastoresList.RemoveItems(false);
        this.ShowHideColumns();
        // With a target host, the host's volume information and the datastore details are fetched
        // first, and the list is filled in the reply handler; without one, the list is filled at
        // once from the attached array.
        if (mTargetHost != null)
        {
            mStoragePodsAndDatastoresList.Loading = true;
            // Create PropertySpecs that will be retrieved (filterSpec.PropSet)
            PropertyCollector.FilterSpec filterSpec = PropertyCollector.FilterSpec.NewInstance();

            // Populate ObjectSpecs with objects and path needed to traverse (filterSpec.ObjectSet)
            PropertyCollector.ObjectSpec os = PropertyCollector.ObjectSpec.NewInstance();
            os.Obj = mTargetHost;
            filterSpec.ObjectSet.Append(os);

            // Create a PropertySpec to get the FileSystemVolumeInfo
            filterSpec.PropSet = PropertyCollectorOps.ToPropSpecs(
                    MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo,
                    MetaTypes.Vmomi.Datastore.PropertyPath.Info_);

            // Build a SelectionSpec from the host to see all the datastores
            os.SelectSet = PropertyCollectorOps.ToSelectSpecs(
                MetaTypes.Vmomi.HostSystem.PropertyPath.ConfigManager.StorageSystem);
            // The datastore traversal is appended to the storage system select spec so one request
            // brings back both the volume information and every datastore's Info.
            os.SelectSet.Append(PropertyCollectorOps.ToTraversalSpec(
                MetaTypes.Vmomi.HostSystem.PropertyPath.Datastore));

            // Create FilterSpec array from FilterSpec created above
            PropertyCollector.FilterSpecArray filterSpecs = new PropertyCollector.FilterSpecArray();
            filterSpecs.Append(filterSpec);

            // Send request to server to retrieve property collections
            mTargetHost.Service.UpdatesManager.PropertyCollector.RetrieveContents(
                filterSpecs, new MethodInvocationReturnHandler(OnRetrieveContents));
            // This flag is set after RetrieveContents is issued and cleared only in
            // OnRetrieveContents after the list is filled, so selection calls made in between are
            // deferred instead of acting on an empty list.
            mIsWaitingRetrieveContents = true;
        }
        else
        {
            this.PopulateControl(
                   mDatastoreInfoArray,
                   null,
                   null,
                   null,
                   null,
                   mTargetComputeResource);
        }
    }

    /// <summary>
    /// Reply handler for the request sent by PopulateListViewEx. The list is filled even when the
    /// request failed, so the control never stays in loading state; hardware acceleration and
    /// version details are then simply left empty.
    /// </summary>
    private void OnRetrieveContents(MethodInvocation method)
    {
        // The reply can arrive after the control has been closed; touching the list views then
        // would act on a disposed control.
        if (this.IsDisposed)
        {
            return;
        }

        if (method.Error != null)
        {
            Dialogs.ShowException(method.Error);
        }
        else
        {
            PropertyCollector.ObjectContentArray ArrayObjectsUpdated =
                method.ReturnValue as PropertyCollector.ObjectContentArray;
            if (ArrayObjectsUpdated != null)
            {
                // Add all the properties to a hashtable where
                // the key is the VMFS path and the value is the version
                mVMFSVersions.Clear();

                foreach (PropertyCollector.ObjectContent ObjectContent in ArrayObjectsUpdated)
                {
                    foreach (DynamicProperty prop in ObjectContent.PropSet)
                    {
                        if (prop.Val != null)
                        {
                            if (prop.Name == MetaTypes.Vmomi.Host.StorageSystem.PropertyPath.FileSystemVolumeInfo)
                            {
                                // We need to find the local datastore Hardware Acceleration
                                mVolumeInfo = prop.Val as FileSystemVolumeInfo;
                            }
                            else if (prop.Name == MetaTypes.Vmomi.Datastore.PropertyPath.Info_)
                            {
                                mVMFSVersions.AddVersion(prop.Val);
                            }
                        }
                    }
                }
            }
        }
        // Loading is switched off before PopulateControl so the filled list is shown normally.
        mStoragePodsAndDatastoresList.Loading = false;

        this.PopulateControl(
           mDatastoreInfoArray,
           null,
           null,
           null,
           null,
           mTargetComputeResource);

        // The flag must be cleared before the deferred selection is replayed, otherwise the
        // selection methods would just store themselves again and nothing would be selected.
        mIsWaitingRetrieveContents = false;
        CallSetSelectionMethod();
    }

    
    /// <summary>
    /// Creates a list view item given the datastore summary information.
    /// </summary>
    /// <param name="list">List view control</param>
    /// <param name="summary">Datastore summary information</param>
    /// <returns>ListViewItem representing datastore summary information</returns>
    protected override ListViewItem CreateListViewItem(ListViewEx list, StorageSummaryInfo summary)
    {
        ListViewItem item = base.CreateListViewItem(list, summary);
        
        string hostAccess=string.Empty;
        string multipleHosts =
            Resource.GetString("VMMigration.UserControlDatastores.MultipleHosts");
        string singleHosts = 
            Resource.GetString("VMMigration.UserControlDatastores.SingleHost");
        // Any value other than true, including false, shows the single host text.
        if (summary.MultipleHostAccess == true)
            hostAccess = multipleHosts;
        else
            hostAccess = singleHosts;

        string hardwareAcceleration = "";
        string name = summary.Name;
        // The hardware acceleration cell stays empty unless a target host and its volume
        // information are known and a mounted volume's name equals the datastore name exactly,
        // with case counted; the first match is used.
        if (mTargetHost != null && mVolumeInfo != null &&
            mVolumeInfo.MountInfo != null && name != null)
        {
            // Get current Hardware Acceleration
            foreach (FileSystemMountInfo mountInfo in mVolumeInfo.MountInfo)
            {
                if (mountInfo.Volume.Name.Equals(name))
                {
                    hardwareAcceleration =
                        VpxClientCommon.Util.Helper.GetHardwareAccelerationStatus(mountInfo);
                    break;
                }
            }
        }
        mStoragePodsAndDatastoresList.AddTextSubItem(item, string.Empty,
            (int)ColumnIndex.Access, hostAccess);

        mStoragePodsAndDatastoresList.AddTextSubItem(item, string.Empty,
            (int)ColumnIndex.HardwareAccelleration, hardwareAcceleration);

        return item;
    }

    private void FireSelectedDatastoreChanged()
    {
        if (SelectedDatastoreChanged != null)
        {
            SelectedDatastoreChanged(this, EventArgs.Empty);
        }
    }
    private void ItemChange_Handler()
    {
        FireSelectedDatastoreChanged();
    }

    #region Component Designer generated code
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Explicitly initialize all control displays.
    /// </summary>
    private void InitializeComponent()
    {
        //
        // Common initializations
        //
        this.components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(UserControlDatastoresAndStoragePods));
        this.DoubleBuffered = true;
        this.SuspendLayout();
        resources.ApplyResources(this, "$this");
        this.Name = "UserControlDatastoresAndStoragePods";
        this.ResumeLayout(false);
    }
    #endregion Component Designer generated code
}
}
