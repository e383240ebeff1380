/*
 * Lists each selected host with its virtual network adapters, lets the user choose a destination
 * port group for each adapter, and writes those choices into the shared wizard configuration when
 * the page validates. A mediator supplies host data and destination port groups and starts every
 * asynchronous query, then reports back through this page's public completion methods. Three sets
 * of pending invocations (iSCSI dependencies, port group settings, uplink port fetches) gate
 * validation: while any set is non-empty, BeginValidateData defers the verdict, and
 * OnAsyncCallComplete finishes it once all three are empty. Selecting a row fills a details pane,
 * which for vMotion adapters may wait on its own iSCSI status query. Validation applies each
 * chosen move, checks privileges and the sole management adapter, collects iSCSI warnings, and
 * resets the page's configuration on any failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.DVS.DVSWizard.Data;
using VpxClient.DVS.DVSWizard.Engine;
using VpxClient.DVS.Localization;
using VpxClientCommon;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using EthernetUtil = VpxClient.HostConfig.EthernetVSwitches.Util;
using VpxClient.HostConfig.iSCSIInitiators;
using VpxClient.HostConfig.iSCSIInitiators.IscsiMigration;
using VpxClient.Common.Util;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using Vmomi;
using Vmomi.Host;
using Vmomi.Fault;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.DVS.DVSWizard {
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
   public partial class SelectVirtualAdaptersPage : TocWzPage, IDvsWizardColleague {
      #region Constants
      /// <summary>
      /// Column indexes for AddTextSubItem and item.SubItems. They follow the designer's column
      /// order (adapter, switch, source port group, destination port group), and validation reads
      /// the destination cell's text through COL_DEST_PORTGROUP_NAME.
      /// </summary>
      private const int COL_NAME = 0;
      private const int COL_SWITCH_NAME = 1;
      private const int COL_SRC_PORTGROUP_NAME = 2;
      private const int COL_DEST_PORTGROUP_NAME = 3;
      #endregion
      #region Fields
      /// <summary>
      /// This holds the destination port group names shown in the destination cell.
      /// AssignVnicsToPortgroup uses an item's position in it as the cell's selected index.
      /// </summary>
      private StringCollection mPGKeys;
      /// <summary>
      /// Set through DvsWizardMediator and used without a null check by nearly every method, so it
      /// has to be assigned before the page is activated.
      /// </summary>
      private IDvsWizardMediator mDvsWizardMediator;
      /// <summary>
      /// Pending iSCSI dependency queries, started in StartIscsiDependencyQueries on activation or
      /// in BeginValidateIscsiData during validation. QueryIscsiMigrationDependenciesComplete
      /// drains this set.
      /// </summary>
      private readonly Set<MethodInvocation> mAsyncIscsiDependencyMISet = new Set<MethodInvocation>();
      /// <summary>
      /// Pending port group settings queries, started when a destination cell is edited or the
      /// assign button is used. QueryPortgroupDetailsComplete drains this set.
      /// </summary>
      private readonly Set<MethodInvocation> mAsyncDvpgDetailsMISet = new Set<MethodInvocation>();
      /// <summary>
      /// Pending uplink port fetches, started when an iSCSI dependency result for a managed host
      /// reports physical adapter dependencies.
      /// </summary>
      private readonly Set<MethodInvocation> mAsyncFetchPortsMISet = new Set<MethodInvocation>();
      /// <summary>
      /// Args of a deferred validation. This is non-null only between a BeginValidateData that
      /// returned true and the OnAsyncCallComplete that ends it. OnActivate also clears it.
      /// </summary>
      private ValidatePageDataArgs mValidateDataArgs;
      /// <summary>
      /// Localized words shown in the details pane for each boolean traffic setting.
      /// </summary>
      private readonly string mEnabledStr;
      private readonly string mDisabledStr;
      /// <summary>
      /// Host list the rows were last built from. OnActivate compares it with ArrayUtil.AreEqual to
      /// decide whether the rows must be rebuilt.
      /// </summary>
      private List<HostItemInfo> mHostsInfo;
      /// <summary>
      /// Non-null while the destination port groups are still loading.
      /// DestinationPortgroupsInitialized clears it, and OnActivate does not add rows while it is
      /// set.
      /// </summary>
      private MethodInvocation mDestinationPortgroupsMI;
      /// <summary>
      /// Only the first activation asks the mediator to initialize destination port groups. Later
      /// activations reuse the list.
      /// </summary>
      private bool mFirstActive = true;
      // ListView
      private ListViewItem mSelectedItem;
      /// <summary>
      /// This records the selection state seen last for mSelectedItem, so that a repeated
      /// AfterSelect for an unchanged selection does not rebuild the details.
      /// </summary>
      private bool mSelectedState;
      // Iscsi Status Details
      private IscsiStatusAsyncResult mIscsiStatusAsyncResult;
      #endregion
      #region Constructors
      /// <summary>
      /// Builds the controls only. It does not subscribe to BeginValidateData or load the strings
      /// and images, so an instance built this way never defers validation.
      /// </summary>
      public SelectVirtualAdaptersPage() {
         InitializeComponent();
      }
      public SelectVirtualAdaptersPage(TocWizard myBoss)
         : base(myBoss) {
            InitializeComponent();
            // Subscribing here lets the page hold back the wizard's verdict until its asynchronous
            // queries finish.
            BeginValidateData += new ValidatePageDataEventHandler(SelectVirtualAdaptersPage_BeginValidateData);
            mTocEntry = Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.TOCEntry");
            mTitle = Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.Title");
            mSubtitle = Resource.GetString("DVSWizard.SelectVirtualAdaptersPage.Subtitle");
            mPictureBoxInfo.Image = Resource.GetImage("icons/info");
            mPictureBoxError.Image = Resource.GetImage("icons/warning");
            mEnabledStr = Resource.GetString("enabled");
            mDisabledStr = Resource.GetString("disabled");

            mColumnVirtualNetworkAdapter.AddColumnImage(Resource.GetImage("inventory/Host"));
            mColumnVirtualNetworkAdapter.AddColumnImage(Resource.GetImage("inventory/HostYellow"));
            mColumnVirtualNetworkAdapter.AddColumnImage(Resource.GetImage("hostConfig/nic"));
            mColumnVirtualNetworkAdapter.AddColumnImage(Resource.GetImage("hostConfig/nicYellow"));
            mColumnVirtualNetworkAdapter.ColumnImageCount = 4;

            // Overrides the designer's false value, because InitializeComponent has already run
            // when this line executes.
            mListVNics.AutoSizeLastCol = true;
      }
      #endregion
      #region Public Properties
      public IDvsWizardMediator DvsWizardMediator {
         get { return mDvsWizardMediator; }
         set { mDvsWizardMediator = value; }
      }
      #endregion
      #region Methods
      #region Page Activation
      /// <summary>
      /// Every activation resets this page's configuration and drops pending query tracking,
      /// because completions for queries from an earlier activation must not count. The list is
      /// rebuilt only when the selected hosts changed, and never while destination port groups are
      /// still loading, because DestinationPortgroupsInitialized fills it then.
      /// </summary>
      public override void OnActivate() {
         // Resetting first removes any migrations this page wrote on an earlier visit.
         // ValidateData writes every row again, so nothing is lost.
         DvsWizardMediator.ResetPageConfiguration(this);
         mValidateDataArgs = null;
         mAsyncIscsiDependencyMISet.Clear();
         mAsyncDvpgDetailsMISet.Clear();
         mAsyncFetchPortsMISet.Clear();

         // Read before StartIscsiDependencyQueries and the branch below. Every branch compares
         // against or stores this same snapshot.
         List<HostItemInfo> hostsInfo = DvsWizardMediator.GetSelectedHostsInfo();
         // The iSCSI dependency queries start again on every activation, even when the host list
         // is unchanged.
         StartIscsiDependencyQueries();

         if (mFirstActive) {
            // When InitializeDestinationPortgroups returns null, no rows are added here.
            // DestinationPortgroupsInitialized also accepts a null invocation and then fills the
            // list.
            mHostsInfo = hostsInfo;
            ClearPage();
            // A non-null invocation means the port groups are still loading. Next stays disabled
            // until DestinationPortgroupsInitialized, so the user cannot validate against an empty
            // list.
            mDestinationPortgroupsMI = DvsWizardMediator.InitializeDestinationPortgroups();
            if (mDestinationPortgroupsMI != null) {
               mListVNics.Loading = true;
               mWizard.NextEnabled = false;
            }
            mFirstActive = false;
         } else if (!ArrayUtil.AreEqual(mHostsInfo, hostsInfo)) {
            mHostsInfo = hostsInfo;
            ClearPage();
            if (mDestinationPortgroupsMI == null)
               AddListVnicsItems();
         } else if (mDestinationPortgroupsMI == null) {
            UpdateListWarnings();
         }

         base.OnActivate();
      }
      #endregion
      #region iSCSI Queries
      private void StartIscsiDependencyQueries() {
         // Only ManageHosts and AddHostToDVS start queries here. Any other operation type leaves
         // the pending set empty.
         IEnumerable<DvsWizardConfiguration.HostUpdateInfo> hostsToQuery = null;
         if (DvsWizardMediator.DvsWizardConfiguration.OpType == OperationType.ManageHosts)
            hostsToQuery = DvsWizardMediator.DvsWizardConfiguration.HostsToUpdate.Values;
         else if (DvsWizardMediator.DvsWizardConfiguration.OpType == OperationType.AddHostToDVS)
            hostsToQuery = DvsWizardMediator.DvsWizardConfiguration.HostsToAdd.Values;
         if (hostsToQuery != null) {
            foreach (var hostUpdateInfo in hostsToQuery) {
               // Each host gets up to two queries. A null invocation means nothing was started, so
               // validation does not wait for it.
               MethodInvocation mi = DvsWizardMediator.QueryIscsiMigrationDependencies(hostUpdateInfo);
               if (mi != null)
                  mAsyncIscsiDependencyMISet.Add(mi);
               mi = DvsWizardMediator.QueryMissingIscsiMigrationDependencies(hostUpdateInfo.Host);
               if (mi != null)
                  mAsyncIscsiDependencyMISet.Add(mi);
            }
         }
      }
      /// <summary>
      /// Completions not in the pending set, such as those left from before a reactivation, are
      /// ignored. For hosts being managed that have physical adapter dependencies, uplink ports are
      /// fetched before any deferred validation may finish.
      /// </summary>
      public void QueryIscsiMigrationDependenciesComplete(MethodInvocation mi, HostItemInfo hostInfo) {
         // The membership test runs before removal so that a result from a cleared set is dropped
         // without side effects.
         if (!mAsyncIscsiDependencyMISet.Contains(mi)) return;
         mAsyncIscsiDependencyMISet.Remove(mi);
         // When the page is not active, the set still shrinks but no deferred validation is ended.
         // OnActivate clears all sets anyway.
         if (DvsWizardMediator.IsActivePage(this)) {
            if (hostInfo != null && hostInfo.IscsiDependency.PnicDependencies.Count > 0 &&
               DvsWizardMediator.DvsWizardConfiguration.OpType == OperationType.ManageHosts) {
               // The fetch is added to its set before OnAsyncCallComplete below, so a deferred
               // validation keeps waiting for it.
               MethodInvocation mi2 = DvsWizardMediator.FetchHostUplinkPorts(hostInfo.Host);
               if (mi2 != null)
                  mAsyncFetchPortsMISet.Add(mi2);
            }
            OnAsyncCallComplete();
         }
      }
      #endregion
      #region Page Controls Update
      /// <summary>
      /// A null invocation, or the one this page is waiting for, finishes loading. Any other
      /// invocation only clears the pending reference and leaves the list empty.
      /// </summary>
      public void DestinationPortgroupsInitialized(MethodInvocation mi) {
         // Example: if the pending invocation is X and X arrives, the list loads. If some other
         // invocation Y arrives, X is dropped but Next stays disabled and the list stays empty.
         bool initializationComplete = mi != null && mi == mDestinationPortgroupsMI;
         mDestinationPortgroupsMI = null;
         if (mi == null || initializationComplete) {
            mListVNics.Loading = false;
            mWizard.NextEnabled = true;
            AddListVnicsItems();
         }
      }
      /// <summary>
      /// The invocation is removed without checking that it was pending, unlike the iSCSI
      /// completion.
      /// </summary>
      public void FetchHostUplinkPortsComplete(MethodInvocation mi, HostSystem host) {
         // A null invocation is ignored, so only real results can end a deferred validation.
         if (mi != null) {
            mAsyncFetchPortsMISet.Remove(mi);
            if (DvsWizardMediator.IsActivePage(this))
               OnAsyncCallComplete();
         }
      }
      private void ClearPage() {
         // No selection remains after this, so the assign button is disabled to match.
         mListVNics.RemoveItems(true);
         mVnicDetailsControl.ClearDetails();
         mBtnPortgroups.Enabled = false;
      }
      /// <summary>
      /// Redraw is switched back on in the finally block so that an exception does not leave the
      /// list frozen. Hosts without the network config privilege are collapsed.
      /// </summary>
      private void AddListVnicsItems() {
         try {
            mListVNics.SetRedraw(0);
            // Refreshed on every rebuild so that the cell choices, the assign dialog and
            // AssignVnicsToPortgroup all use the same list.
            mPGKeys = DvsWizardMediator.GetDestinationPortgroups();
            foreach (HostItemInfo hostInfo in mHostsInfo) {
               ListViewItem parentItem = AddHostItem(hostInfo);
               // Service-console adapters are added before the other adapters of the same host.
               // Hosts with no NetworkInfo get a host row with no children.
               if (hostInfo.NetworkInfo != null && hostInfo.NetworkInfo.ConsoleVnic != null) {
                  foreach (VirtualNic vnic in hostInfo.NetworkInfo.ConsoleVnic)
                     AddVnicItem(parentItem, hostInfo, vnic, mPGKeys);
               }
               if (hostInfo.NetworkInfo != null && hostInfo.NetworkInfo.Vnic != null) {
                  foreach (VirtualNic vnic in hostInfo.NetworkInfo.Vnic)
                     AddVnicItem(parentItem, hostInfo, vnic, mPGKeys);
               }
               if (!hostInfo.HasConfigNetworkPrivilege)
                  mListVNics.CollapseItem(parentItem);
            }
         } finally {
            mListVNics.SetRedraw(1);
            mListVNics.Invalidate();
         }
         // Icons can only be set once the rows exist.
         UpdateListWarnings();
      }
      private ListViewItem AddHostItem(HostItemInfo hostItem) {
         ListViewItem lvi = new ListViewItem();
         // A host row shows only its name. Its tag is the HostItemInfo, which other handlers check
         // to tell host rows from adapter rows.
         mListVNics.AddTextSubItem(lvi, string.Empty, COL_NAME, hostItem.HostName);
         mListVNics.AddTextSubItem(lvi, string.Empty, COL_SWITCH_NAME, string.Empty);
         mListVNics.AddTextSubItem(lvi, string.Empty, COL_SRC_PORTGROUP_NAME, string.Empty);
         mListVNics.AddTextSubItem(lvi, string.Empty, COL_DEST_PORTGROUP_NAME, string.Empty);
         mListVNics.SetItemTag(lvi, hostItem);
         mListVNics.AddChildItem(lvi, null, -1);
         if (!hostItem.HasConfigNetworkPrivilege)
            Util.SetNoPrivilegeStatus(lvi);
         return lvi;
      }
      /// <summary>
      /// Adapters with no device name, or not found in the host's VnicMap, get no row and so can
      /// never be migrated from this page.
      /// </summary>
      private void AddVnicItem(ListViewItem parentItem, HostItemInfo hostItem, VirtualNic vNic,
         StringCollection networkKeys) {
         if (vNic == null || string.IsNullOrEmpty(vNic.Device))
            return;
         VnicInfo vnicInfo;
         // The row's tag is the VnicInfo from the map, not the VirtualNic, so later code reads
         // Host, Switch and Type from it.
         if (hostItem.VnicMap.TryGetValue(vNic.Device, out vnicInfo)) {
            ListViewItem lvi = new ListViewItem();
            mListVNics.AddTextSubItem(lvi, string.Empty, COL_NAME, vnicInfo.VnicName);
            // GetSwitchName gives an empty string for switch types other than the two it knows, so
            // the cell can be blank.
            mListVNics.AddTextSubItem(lvi, string.Empty, COL_SWITCH_NAME, VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(GetSwitchName(vnicInfo.Switch)) );
            mListVNics.AddTextSubItem(lvi, string.Empty, COL_SRC_PORTGROUP_NAME, vnicInfo.Portgroup);
            // This overload gives the cell networkKeys as its choices, with a starting index of 0
            // and empty text. A row with empty destination text migrates nothing at validation
            // unless the mediator resolves that text to a key.
            mListVNics.AddTextSubItem(lvi, networkKeys, 0, string.Empty, COL_DEST_PORTGROUP_NAME);
            mListVNics.SetItemTag(lvi, vnicInfo);
            mListVNics.AddChildItem(lvi, parentItem, -1);
            if (!hostItem.HasConfigNetworkPrivilege)
               Util.SetNoPrivilegeStatus(lvi);
         }
      }
      /// <summary>
      /// The walk relies on each host row coming before its adapter rows. switchesMovingPnics holds
      /// the most recent host's switches. Image index 0 or 1 is a normal or warning host, and 2 or
      /// 3 is a normal or warning adapter, matching the four images added in the constructor.
      /// </summary>
      private void UpdateListWarnings() {
         bool needsWarningIcons = false;
         try {
            mListVNics.SetRedraw(0);
            Set<object> switchesMovingPnics = null;
            foreach (ListViewItem item in Util.EnumerateListViewItems(mListVNics.RootItemInfo)) {
               ItemInfo itemInfo = item.Tag as ItemInfo;
               if (itemInfo != null) {
                  if (itemInfo.Tag is HostItemInfo) {
                     SetImageIndex(item, 0);
                     // Every host row is reset to the normal icon first, so a host whose switches
                     // no longer lose adapters drops its warning.
                     switchesMovingPnics = DvsWizardMediator.DvsWizardConfiguration.GetSwitchesWithRemovedPnics(
                        (HostItemInfo)itemInfo.Tag);
                  } else if (itemInfo.Tag is VnicInfo) {
                     // Adapters start with the normal icon and switch to the warning icon only
                     // when their switch loses physical adapters for this host.
                     int imageIndex = 2;
                     VnicInfo info = (VnicInfo)itemInfo.Tag;
                     // Example: host A's vSwitch0 is in the set and vmk1 uses vSwitch0, so vmk1
                     // gets image 3, host A gets image 1, and the warning panel is shown.
                     if (info.Switch != null && switchesMovingPnics != null && switchesMovingPnics.Contains(info.Switch)) {
                        imageIndex = 3;
                        needsWarningIcons = true;
                        SetWarningOnParentHost(itemInfo.ParentItem);
                     }
                     SetImageIndex(item, imageIndex);
                  }
               }
            }
         } finally {
            mListVNics.SetRedraw(1);
            // Set in the finally block, so it reflects whichever rows were marked before any
            // exception.
            mWarningPanel.Visible = needsWarningIcons;
         }
      }
      private void SetWarningOnParentHost(ListViewItem hostItem) {
         if (hostItem == null)
            return;
         // Only a parent whose tag is a HostItemInfo gets the warning image.
         object hostTag = mListVNics.GetItemTag(hostItem);
         if (hostTag is HostItemInfo)
            SetImageIndex(hostItem, 1);
      }
      private void SetImageIndex(ListViewItem item, int imageIndex) {
         if (item != null && item.SubItems.Count > 0) {
            // The image index lives on the TextObject tagged on the first cell. Rows without one
            // are left unchanged.
            TextObject textObj = item.SubItems[0].Tag as TextObject;
            if (textObj != null)
               textObj.ImageIndex = imageIndex;
         }
      }
      private string GetSwitchName(object vSwitch) {
         string switchName = String.Empty;
         if (vSwitch is VirtualSwitch) {
            switchName = (vSwitch as VirtualSwitch).Name;
         } else if (vSwitch is HostProxySwitch) {
            switchName = (vSwitch as HostProxySwitch).DvsName;
         }
         return switchName;
      }

      private void SetPageControlsEnabledState(bool enabled) {
         // Panel2 holds the details pane and the assign button, so disabling it freezes both while
         // validation waits.
         mListVNics.Enabled = enabled;
         mSplitContainer.Panel2.Enabled = enabled;
         mVnicDetailsControl.Enabled = enabled;
      }
      #endregion
      #region Validation
      /// <summary>
      /// Returning true defers the verdict: the wizard waits until OnAsyncCallComplete calls
      /// EndValidateData on the stored args. Returning false lets the wizard call ValidateData at
      /// once. Controls stay disabled and the throbber runs until then, so no row can change while
      /// queries are still outstanding.
      /// </summary>
      private bool SelectVirtualAdaptersPage_BeginValidateData(
         ValidatePageDataArgs e) {
         // Example: one port group settings query is still running, so this returns true and the
         // wizard waits until QueryPortgroupDetailsComplete ends the validation.
         if (mAsyncIscsiDependencyMISet.Count > 0 ||
                mAsyncDvpgDetailsMISet.Count > 0 ||
                mAsyncFetchPortsMISet.Count > 0) {
            SetPageControlsEnabledState(false);
            mValidateDataArgs = e;
            mWizard.StartThrobber();
            return true;
         } else {
            // This runs only when nothing is pending. It may start new per-host iSCSI queries for
            // the chosen moves, and if it does, validation is deferred again until they finish.
            BeginValidateIscsiData();
            if (mAsyncIscsiDependencyMISet.Count > 0) {
               SetPageControlsEnabledState(false);
               mValidateDataArgs = e;
               mWizard.StartThrobber();
               return true;
            } else {
               return false;
            }
         }
      }
      /// <summary>
      /// Only rows whose destination name resolves to a key are queried, grouped by host. For
      /// example, two moved adapters on host A and one on host B produce two queries.
      /// </summary>
      private void BeginValidateIscsiData() {
         // Each selected host's adapter dependency map is rebuilt before the rows are scanned.
         List<HostItemInfo> hostItemInfoList = DvsWizardMediator.GetSelectedHostsInfo();
         foreach (var hostItemInfo in hostItemInfoList) {
            hostItemInfo.IscsiDependency.BuildVnicDependenciesMap();
         }
         // Get map: Host->List<vnic>, with vnics that are migrated on a different pg, excludes
         // unchanged vnics and vnics migrated on the uplink pg.
         Dictionary<HostSystem, List<string>> vnicsMigratedMap = new Dictionary<HostSystem, List<string>>();
         foreach (ListViewItem item in Util.EnumerateListViewItems(mListVNics.RootItemInfo)) {
            object tag = mListVNics.GetItemTag(item);
            if (tag is VnicInfo) {
               VnicInfo vnicInfo = (VnicInfo)tag;
               // The destination is read from the cell text rather than its selected index, so
               // typed edits and dialog assignments are both seen.
               string dstPortgroupName = item.SubItems[COL_DEST_PORTGROUP_NAME].Text;
               string dstPortgroupKey = DvsWizardMediator.GetPortgroupKeyByName(dstPortgroupName);
               if (vnicInfo.Host != null && !string.IsNullOrEmpty(dstPortgroupKey)) {
                  List<string> vnicDevices;
                  if (!vnicsMigratedMap.TryGetValue(vnicInfo.Host, out vnicDevices)) {
                     vnicDevices = new List<string>();
                     vnicsMigratedMap[vnicInfo.Host] = vnicDevices;
                  }
                  vnicDevices.Add(vnicInfo.VNic.Device);
               }
            }
         }
         foreach (KeyValuePair<HostSystem, List<string>> pair in vnicsMigratedMap) {
            // One query per host carries all of its moved adapter devices. A null invocation is
            // not tracked.
            MethodInvocation mi = DvsWizardMediator.QueryIscsiMigrationDependencies(pair.Key, pair.Value);
            if (mi != null)
               mAsyncIscsiDependencyMISet.Add(mi);
         }
      }
      /// <summary>
      /// Each row with a destination is written into the shared configuration through MigrateVnic.
      /// If any check fails, the user cancels the iSCSI dialog, or an exception is thrown, the
      /// finally block resets this page's configuration, so a rejected pass leaves no partial
      /// migrations behind.
      /// </summary>
      public override PageValidationResult ValidateData() {
         PageValidationResult result = PageValidationResult.Success;
         try {
            // Uses the same host list as BeginValidateIscsiData, so both passes see the same
            // hosts.
            List<HostItemInfo> hostItemInfoList = DvsWizardMediator.GetSelectedHostsInfo();
            foreach (var hostItemInfo in hostItemInfoList) {
               hostItemInfo.IscsiDependency.BuildVnicDependenciesMap();
            }
            // Filled by both the adapter and the physical adapter iSCSI passes and shown together
            // in one dialog.
            Set<VpxClient.HostConfig.iSCSIInitiators.IscsiMigration.Message> iscsiWarnings = new Set<VpxClient.HostConfig.iSCSIInitiators.IscsiMigration.Message>();
            // Apply vnic destination portgroup into DVS config and check vmk0 management check
            foreach (ListViewItem item in Util.EnumerateListViewItems(mListVNics.RootItemInfo)) {
               object tag = mListVNics.GetItemTag(item);
               if (tag is VnicInfo) {
                  VnicInfo vnicInfo = (VnicInfo)tag;
                  string dstPortgroupName = item.SubItems[COL_DEST_PORTGROUP_NAME].Text;
                  string dstPortgroupKey = DvsWizardMediator.GetPortgroupKeyByName(dstPortgroupName);
                  // Rows whose destination does not resolve to a key are not moved. They are only
                  // checked in case they are a host's sole management adapter.
                  if (!string.IsNullOrEmpty(dstPortgroupKey)) {
                     // The Network.Assign privilege is checked on the port group object for the
                     // resolved key, not on the host.
                     bool hasPermission = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity(DvsWizardMediator.GetSwitchPortgroup(dstPortgroupKey),
                        PrivilegeIds.Network.Assign);
                     if (!hasPermission) {
                        result = PageValidationResult.Failure;
                        Dialogs.ShowError(String.Format(Resource.GetString("DVS.SelectVirtualAdaptersPage.ErrorNoPermissionForNetwork"),
                           dstPortgroupName));
                        // The loop stops at the first error, so at most one error dialog is shown
                        // per validation.
                        break;
                     }
                     // Rows applied before a later failure are undone by the reset in the finally
                     // block.
                     DvsWizardMediator.DvsWizardConfiguration.MigrateVnic(vnicInfo, dstPortgroupKey, dstPortgroupName);
                  } else if (vnicInfo.Host != null) {
                     // Detect if the default management vnic (vmk0) enablement will fail.
                     HostItemInfo hostInfo = DvsWizardMediator.GetHostItemInfo(vnicInfo.Host);
                     // Is this the default management vnic?
                     if (Util.IsVnicTheOnlyManagementVnicOnHost(vnicInfo.VNic, hostInfo.NetworkInfo, hostInfo.NetCapabilities) &&
                        !DvsWizardMediator.DvsWizardConfiguration.CheckPnicBackingAfterUpdate(hostInfo, vnicInfo.Switch)) {
                        result = PageValidationResult.Failure;
                        Dialogs.ShowError(String.Format(Resource.GetString("DVS.SelectVirtualAdaptersPage.ErrorForMgmtVnic"),
                           VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(GetSwitchName(vnicInfo.Switch)), vnicInfo.VnicName, hostInfo.HostName));
                        break;
                     }
                  }
               }
            }
            // The iSCSI results are read only after every row has been applied, because they are
            // computed from the configuration built above.
            if (result == PageValidationResult.Success) {
               // If iSCSI dependencies found, those take priority to show a dialog
               GetVnicIscsiValidationResults(iscsiWarnings);
               // Runs after the adapter pass into the same set. ProcessIscsiValidationResults also
               // writes uplink assignments for hosts that pass.
               GetPnicIscsiValidationResults(iscsiWarnings);
               if (iscsiWarnings.Count > 0) {
                  // The dialog appears only when there are warnings. Accepting it keeps the result
                  // a success.
                  using (FormDVSWizardWarnings fiscs = new FormDVSWizardWarnings()) {
                     fiscs.AddMessages(iscsiWarnings);
                     // Cancelling the warnings dialog rejects the page, and the finally block then
                     // undoes the migrations applied above.
                     if (fiscs.ShowDialog() == DialogResult.Cancel) {
                        result = PageValidationResult.Failure;
                     }
                  }
               }
            }
         } catch (Exception ex) {
            // An exception produces no dialog. It is logged, the page fails, and the finally block
            // resets its configuration.
            result = PageValidationResult.Failure;
            QuabeVia.Utils.Log.Trace(ex);
         } finally {
            // Clean up any DVS config changes if validation fails
            if (result != PageValidationResult.Success) {
               // Undoes both the adapter moves and any uplink assignments made during this pass.
               DvsWizardMediator.ResetPageConfiguration(this);
            }
         }
         return result;
      }

      /// <summary>
      /// This completes a deferred validation only when all three pending sets are empty. The
      /// stored args are cleared before ValidateData runs so that a late completion cannot end the
      /// same validation twice.
      /// </summary>
      private void OnAsyncCallComplete() {
         // Example: a port group query finishes while an iSCSI query is still pending, so nothing
         // happens. The last completion to arrive runs the stored validation.
         if (mAsyncIscsiDependencyMISet.Count == 0 &&
            mAsyncDvpgDetailsMISet.Count == 0 &&
            mAsyncFetchPortsMISet.Count == 0) {
            // With no deferred validation, a completion only drains its set.
            if (mValidateDataArgs != null) {
               ValidatePageDataArgs args = mValidateDataArgs;
               mValidateDataArgs = null;
               // The throbber stops and the controls are re-enabled before ValidateData runs, so
               // they come back whatever the verdict.
               mWizard.StopThrobber();
               SetPageControlsEnabledState(true);
               PageValidationResult result = ValidateData();
               // Passes the verdict back to the wizard, which proceeds or stays on this page.
               args.EndValidateData(result);
            }
         }
      }

      private void GetVnicIscsiValidationResults(Set<VpxClient.HostConfig.iSCSIInitiators.IscsiMigration.Message> iscsiWarnings) {
         IEnumerable<HostIscsiValidationResult> iscsiValidationResults = DvsWizardMediator.DvsWizardConfiguration.GetVnicIscsiValidationResults();
         ProcessIscsiValidationResults(iscsiValidationResults, iscsiWarnings);
      }
      private void GetPnicIscsiValidationResults(Set<VpxClient.HostConfig.iSCSIInitiators.IscsiMigration.Message> iscsiWarnings) {
         IEnumerable<HostIscsiValidationResult> iscsiValidationResult = DvsWizardMediator.DvsWizardConfiguration.GetPnicIscsiValidationResults();
         ProcessIscsiValidationResults(iscsiValidationResult, iscsiWarnings);
      }
      /// <summary>
      /// Hosts that pass validation have their physical adapter moved to an uplink in the
      /// configuration. A full port assignment is used when an uplink port key exists, otherwise
      /// only the uplink name is used. Hosts that fail add their messages to the shared set
      /// instead.
      /// </summary>
      private void ProcessIscsiValidationResults(IEnumerable<HostIscsiValidationResult> iscsiValidationResults,
         Set<VpxClient.HostConfig.iSCSIInitiators.IscsiMigration.Message> iscsiWarnings) {
         foreach (HostIscsiValidationResult hostIscsiValidationResult in iscsiValidationResults) {
            // Hosts that fail only add messages, and their configuration is left unchanged.
            if (hostIscsiValidationResult.ValidationError != HostIscsiValidationResult.IscsiValidationError.OK) {
               hostIscsiValidationResult.AddFormattedMessages(iscsiWarnings);
            } else {
               // Update config pnic to uplink assignment
               if (!string.IsNullOrEmpty(hostIscsiValidationResult.PnicDevice)) {
                  if (!string.IsNullOrEmpty(hostIscsiValidationResult.UplinkPortKey)) {
                     DvsWizardMediator.DvsWizardConfiguration.UpdatePnicToUplinkAssignment(
                        hostIscsiValidationResult.PnicDevice,
                        hostIscsiValidationResult.HostInfo.Host,
                        hostIscsiValidationResult.DVUplink,
                        hostIscsiValidationResult.UplinkPortgroupKey,
                        hostIscsiValidationResult.UplinkPortKey);
                  } else if (!string.IsNullOrEmpty(hostIscsiValidationResult.DVUplink)) {
                     DvsWizardMediator.DvsWizardConfiguration.UpdatePnicToUplinkAssignment(
                        hostIscsiValidationResult.PnicDevice,
                        hostIscsiValidationResult.HostInfo.Host,
                        hostIscsiValidationResult.DVUplink);
                  }
               }
            }
         }
      }
      #endregion
      #region Vnic Migration
      /// <summary>
      /// A port group name not in mPGKeys changes nothing. Rows whose destination cell is disabled
      /// keep their value.
      /// </summary>
      private void AssignVnicsToPortgroup(string portgroup) {
         VpxDebug.Assert(!string.IsNullOrEmpty(portgroup));
         int multiLineIndex = mPGKeys.IndexOf(portgroup);
         if (multiLineIndex > -1) {
            // Only selected rows change. Host rows in the selection are skipped by the tag check.
            foreach (ListViewItem item in mListVNics.SelectedItems) {
               object tag = mListVNics.GetItemTag(item);
               if (tag is VnicInfo) {
                  ObjectEx textObject = mListVNics.GetObject(item.SubItems[COL_DEST_PORTGROUP_NAME]);
                  if (textObject.Disabled == false) {
                     // The cell's index and its text are set together, so the cell's choice and
                     // the text that validation reads stay in step.
                     textObject.MultiLineIndex = multiLineIndex;
                     item.SubItems[COL_DEST_PORTGROUP_NAME].Text = portgroup;
                  }
               }
            }
         }
      }
      #endregion
      #region Vnic Details
      /// <summary>
      /// The details are rebuilt only when the selected item or its selection state has changed.
      /// Replacing mIscsiStatusAsyncResult makes QueryVnicIscsiStatusComplete ignore results for
      /// the earlier selection.
      /// </summary>
      private void mListVNics_AfterSelect(object sender, ListViewEventArgs e) {
         // Example: a row stays selected and AfterSelect fires again, so nothing is rebuilt. If
         // the same row is then deselected, the details are rebuilt for the last row still
         // selected.
         if (e.Item != mSelectedItem ||
             (e.Item != null && e.Item.Selected != mSelectedState)) {
            mSelectedItem = e.Item;
            mSelectedState = (mSelectedItem != null) ? mSelectedItem.Selected : false;
            // Dropped before any new query so that a late result for the old selection is ignored.
            mIscsiStatusAsyncResult = null;
            try {
               mVnicDetailsControl.BeginUpdate();
               mVnicDetailsControl.ClearDetails();
               bool isEnabledVnicItem = false;
               if (mSelectedItem != null && mSelectedItem.Selected) {
                  SetVnicItemDetails(mSelectedItem, ref isEnabledVnicItem);
               } else if (mListVNics.SelectedItems.Count > 0) {
                  // Get vnic details for the last selected item
                  ListViewItem item = mListVNics.SelectedItems[mListVNics.SelectedItems.Count - 1];
                  SetVnicItemDetails(item, ref isEnabledVnicItem);
               }
               // The button is enabled for a single enabled adapter row, or for any
               // multi-selection.
               mBtnPortgroups.Enabled = isEnabledVnicItem || mListVNics.SelectedItems.Count > 1;
            } finally { mVnicDetailsControl.EndUpdate(); }
         }
      }

      /// <summary>
      /// Only vMotion and service-console adapters get details. For vMotion, a query that is still
      /// running shows the loading label and returns, and QueryVnicIscsiStatusComplete fills in the
      /// details later.
      /// </summary>
      private void SetVnicItemDetails(ListViewItem item, ref bool isEnabledVnicItem) {
         VnicInfo vnicInfo = mListVNics.GetItemTag(item) as VnicInfo;
         if (vnicInfo != null && vnicInfo.Host != null) {
            HostItemInfo hostInfo = DvsWizardMediator.GetHostItemInfo(vnicInfo.Host);
            // The button flag comes from the name cell's TextObject. Host rows never reach here
            // because their tag is not a VnicInfo, so they leave the flag false.
            isEnabledVnicItem = item.SubItems.Count > 0 &&
               item.SubItems[COL_NAME].Tag is TextObject &&
               ((TextObject)(item.SubItems[COL_NAME].Tag)).Disabled == false;
            if (vnicInfo.Type == EthernetUtil.PortGroupType.vMotion) {
               // The query may return an already completed result, which is shown at once. A null
               // result shows the details without the iSCSI row.
               mIscsiStatusAsyncResult = DvsWizardMediator.QueryVnicIscsiStatus(hostInfo, vnicInfo);
               // Returning here leaves the details empty behind the loading label until the
               // completion arrives.
               if (mIscsiStatusAsyncResult != null && !mIscsiStatusAsyncResult.IsCompleted) {
                  SetDetailsLoading(true);
                  return;
               } else {
                  SetDetailsLoading(false);
                  AddDetails(vnicInfo, hostInfo, mIscsiStatusAsyncResult);
               }
            } else if (vnicInfo.Type == EthernetUtil.PortGroupType.ServiceConsole) {
               SetDetailsLoading(false);
               AddDetails(vnicInfo, hostInfo, null);
            }
         }
      }

      /// <summary>
      /// Only the result for the current selection is shown. Any other result is stale and dropped.
      /// </summary>
      public void QueryVnicIscsiStatusComplete(IscsiStatusAsyncResult asyncResult) {
         // Compared by reference, so only the query started for the current selection is drawn.
         if (mIscsiStatusAsyncResult == asyncResult) {
            // Cleared first so that the same result cannot be drawn twice.
            mIscsiStatusAsyncResult = null;
            try {
               mVnicDetailsControl.BeginUpdate();
               AddDetails(asyncResult.VnicInfo, asyncResult.HostInfo, asyncResult);
            } finally {
               mVnicDetailsControl.EndUpdate();
               // The loading label is hidden in the finally block, so it goes away even if drawing
               // throws.
               SetDetailsLoading(false);
            }
         }
      }

      private void AddDetails(VnicInfo vnicInfo, HostItemInfo hostInfo, IscsiStatusAsyncResult iscsiStatusAsyncResult) {
         // One section per adapter, headed by the adapter's name.
         mVnicDetailsControl.AddSection();
         mVnicDetailsControl.AddHeading(vnicInfo.VnicName);
         if (vnicInfo.Type == EthernetUtil.PortGroupType.vMotion) {
            // The vMotion, FT logging and management rows come from the host's adapter manager
            // configuration for this device.
            EthernetUtil.VNicConfig nicConfig = EthernetUtil.GetVNicConfig(vnicInfo.VNic.Device, hostInfo.VnicManagerInfo);
            mVnicDetailsControl.AddNameValue(
               Resource.GetString("DVSWizard.Details.VMotion"),
               nicConfig.VMotionEnabled ? mEnabledStr : mDisabledStr);
            mVnicDetailsControl.AddNameValue(
               Resource.GetString("DVSWizard.Details.FTLogging"),
               nicConfig.FTLoggingEnabled ? mEnabledStr : mDisabledStr);
            mVnicDetailsControl.AddNameValue(
               Resource.GetString("DVSWizard.Details.ManagementTraffic"),
               nicConfig.HAEnabled ? mEnabledStr : mDisabledStr);
            // The iSCSI row is shown only when a status result exists. Service-console adapters
            // never get one.
            if (iscsiStatusAsyncResult != null) {
               // Only IsBound of the adapted status decides whether the iSCSI row shows enabled or
               // disabled.
               IscsiStatusAdapter iscsiStatus = IscsiStatusAdapter.Adapt(
                  iscsiStatusAsyncResult.IscsiStatus,
                  typeof(IscsiFaultVnicInUse));
               mVnicDetailsControl.AddNameValue(
                  Resource.GetString("DVSWizard.Details.iSCSITraffic"),
                  iscsiStatus.IsBound ? mEnabledStr : mDisabledStr);
            }
         }
         // The MAC and address rows apply to any adapter type that has a Spec.
         if (vnicInfo != null && vnicInfo.VNic.Spec != null) {
            if (!string.IsNullOrEmpty(vnicInfo.VNic.Spec.Mac)) {
               mVnicDetailsControl.AddNameValue(
                  Resource.GetString("DVSWizard.Details.MACAddress"), vnicInfo.VNic.Spec.Mac);
            }
            // The host's address type is a flag set. When both IPv4 and IPv6 are set, both groups
            // of rows can appear.
            EthernetUtil.NetworkAddressType addressType = EthernetUtil.GetNetworkAddressType(hostInfo.NetworkInfo, hostInfo.NetCapabilities);
            if ((addressType & EthernetUtil.NetworkAddressType.IPv4) != 0 && vnicInfo.VNic.Spec.Ip != null) {
               if (!string.IsNullOrEmpty(vnicInfo.VNic.Spec.Ip.IpAddress)) {
                  mVnicDetailsControl.AddNameValue(Resource.GetString("DVSWizard.Details.IPv4Address"),
                     vnicInfo.VNic.Spec.Ip.IpAddress);
               }
               if (!string.IsNullOrEmpty(vnicInfo.VNic.Spec.Ip.SubnetMask)) {
                  mVnicDetailsControl.AddNameValue(Resource.GetString("DVSWizard.Details.SubnetMask"),
                     vnicInfo.VNic.Spec.Ip.SubnetMask);
               }
            }
            if ((addressType & EthernetUtil.NetworkAddressType.IPv6) != 0 && vnicInfo.VNic.Spec.Ip != null &&
               EthernetUtil.AnyIPv6SettingsSet(vnicInfo.VNic.Spec.Ip)) {
               // Addresses are reordered before they are turned into strings. An empty result adds
               // no IPv6 row.
               List<string> ipv6Addrs = EthernetUtil.IPv6AddressToString(EthernetUtil.ReorderIPv6Addresses(vnicInfo.VNic.Spec.Ip), true);
               if (ipv6Addrs.Count > 0) {
                  mVnicDetailsControl.AddIPv6Details(
                     Resource.GetString("DVSWizard.Details.IPv6Address"),
                     string.Empty, ipv6Addrs);
               }
            }
         }
      }
      private void SetDetailsLoading(bool loading) {
         // Bringing the label to the front covers the details control while the query runs.
         // Sending it back uncovers the details.
         mLoadingLabel.Visible = loading;
         mLoadingLabel.Loading = loading;
         if (loading)
            mLoadingLabel.BringToFront();
         else
            mLoadingLabel.SendToBack();
      }
      #endregion
      #region Portgroup Settings
      private void QueryPortgroupDetails(string portgroupName) {
         // A null invocation is not tracked, so validation does not wait for it.
         MethodInvocation mi = DvsWizardMediator.QueryPortgroupSettings(portgroupName);
         if (mi != null)
            mAsyncDvpgDetailsMISet.Add(mi);
      }
      public void QueryPortgroupDetailsComplete(MethodInvocation mi) {
         // Removed without checking membership. A completion that arrives after the page is left
         // still shrinks the set.
         if (mi != null) {
            mAsyncDvpgDetailsMISet.Remove(mi);
            if (DvsWizardMediator.IsActivePage(this))
               OnAsyncCallComplete();
         }
      }
      #endregion
      #region Keyboard Navigation
      // Prevent tab from moving to the next page
      protected override bool ProcessDialogKey(Keys keyData) {
         // When the list consumes the key, returning false keeps Tab inside the list instead of
         // moving to the wizard's next page.
         if (mListVNics.DoProcessKey(keyData))
            return false;
         // Keys the list does not consume get the normal dialog key handling.
         return base.ProcessDialogKey(keyData);
      }
      #endregion
      #region Event Handlers

      /// <summary>
      /// Editing the destination cell starts a port group settings query. A deferred validation
      /// waits for it to finish.
      /// </summary>
      private void mListVNics_EndEdit(object sender, LabelEditEventArgsEx e) {
         // Only a non-empty label in the destination cell starts a query. Edits to any other cell
         // are ignored.
         if (e.SubItem == e.Item.SubItems[COL_DEST_PORTGROUP_NAME] &&
            !string.IsNullOrEmpty(e.Label)) {
            QueryPortgroupDetails(e.Label);
         }
      }

      /// <summary>
      /// Host rows cannot be edited inline, so only adapter rows carry destinations.
      /// </summary>
      private void mListVNics_BeforeInlineEditHint(object sender, BeforeInlineEditHintEventArgs e) {
         object tag = mListVNics.GetItemTag(e.Item);
         if (tag is HostItemInfo)
            e.Cancel = true;
      }

      private void mListVNics_BeginEdit(object sender, LabelEditEventArgsEx e) {
         // Host rows are refused here as well as in the inline edit hint, so an edit cannot start
         // on them either way.
         object tag = mListVNics.GetItemTag(e.Item);
         if (tag is HostItemInfo)
            e.CancelEdit = true;
      }
      private void SelectVirtualAdaptersPage_Resize(object sender, EventArgs e) {
         // Wraps the warning text within the panel width minus 30 pixels. A height of 0 sets no
         // height limit.
         mWarningLabel.MaximumSize = new System.Drawing.Size(mVnicsListLayoutPanel.Width - 30, 0);
      }
      /// <summary>
      /// The settings query starts before the assignment so that a validation started right
      /// afterwards waits for it.
      /// </summary>
      private void mBtnPortgroups_Click(object sender, EventArgs e) {
         // The using block disposes the dialog whether or not the user confirms.
         using (FormAssignPortgroup fap = new FormAssignPortgroup()) {
            // The dialog is given the same list as the cells, so a confirmed choice is normally
            // found by AssignVnicsToPortgroup.
            fap.Init(mPGKeys);
            if (fap.ShowDialog() == DialogResult.OK) {
               // The settings query starts even if no selected row ends up changed.
               QueryPortgroupDetails(fap.SelectedPortgroup);
               AssignVnicsToPortgroup(fap.SelectedPortgroup);
            }
         }
      }
      #endregion
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // Disposes the designer's component container. The base call disposes the child controls.
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectVirtualAdaptersPage));
            this.mSplitContainer = new System.Windows.Forms.SplitContainer();
            this.mVnicsListLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mPanelInfo = new System.Windows.Forms.Panel();
            this.mPictureBoxInfo = new System.Windows.Forms.PictureBox();
            this.mLabelInfo = new System.Windows.Forms.Label();
            this.mWarningPanel = new System.Windows.Forms.Panel();
            this.mPictureBoxError = new System.Windows.Forms.PictureBox();
            this.mWarningLabel = new System.Windows.Forms.Label();
            this.mListVNics = new EvteTo.CustomControls.ListViewEx();
            this.mColumnVirtualNetworkAdapter = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColumnSwitch = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColumnDestinationPortgroup = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mColumnPortgroup = new EvteTo.CustomControls.ColumnHeaderEx();
            this.mPanelDetails = new System.Windows.Forms.Panel();
            this.mLoadingLabel = new EvteTo.CustomControls.LoadingLabel();
            this.mVnicDetailsControl = new VpxClient.DVS.DVSWizard.DetailsControl();
            this.panel3 = new System.Windows.Forms.Panel();
            this.mBtnPortgroups = new System.Windows.Forms.Button();
            this.mVirtualAdapterLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.mSplitContainer.Panel1.SuspendLayout();
            this.mSplitContainer.Panel2.SuspendLayout();
            this.mSplitContainer.SuspendLayout();
            this.mVnicsListLayoutPanel.SuspendLayout();
            this.mPanelInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo)).BeginInit();
            this.mWarningPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxError)).BeginInit();
            this.mPanelDetails.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // mSplitContainer
            // 
            resources.ApplyResources(this.mSplitContainer, "mSplitContainer");
            this.mSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.mSplitContainer.Name = "mSplitContainer";
            // 
            // mSplitContainer.Panel1
            // 
            this.mSplitContainer.Panel1.Controls.Add(this.mVnicsListLayoutPanel);
            // 
            // mSplitContainer.Panel2
            // 
            this.mSplitContainer.Panel2.Controls.Add(this.mPanelDetails);
            this.mSplitContainer.Panel2.Controls.Add(this.panel3);
            // 
            // mVnicsListLayoutPanel
            // 
            resources.ApplyResources(this.mVnicsListLayoutPanel, "mVnicsListLayoutPanel");
            this.mVnicsListLayoutPanel.Controls.Add(this.mPanelInfo, 0, 0);
            this.mVnicsListLayoutPanel.Controls.Add(this.mWarningPanel, 0, 1);
            this.mVnicsListLayoutPanel.Controls.Add(this.mListVNics, 0, 2);
            this.mVnicsListLayoutPanel.Name = "mVnicsListLayoutPanel";
            // 
            // mPanelInfo
            // 
            resources.ApplyResources(this.mPanelInfo, "mPanelInfo");
            this.mPanelInfo.Controls.Add(this.mPictureBoxInfo);
            this.mPanelInfo.Controls.Add(this.mLabelInfo);
            this.mPanelInfo.Name = "mPanelInfo";
            // 
            // mPictureBoxInfo
            // 
            resources.ApplyResources(this.mPictureBoxInfo, "mPictureBoxInfo");
            this.mPictureBoxInfo.Name = "mPictureBoxInfo";
            this.mPictureBoxInfo.TabStop = false;
            // 
            // mLabelInfo
            // 
            resources.ApplyResources(this.mLabelInfo, "mLabelInfo");
            this.mLabelInfo.MaximumSize = new System.Drawing.Size(560, 0);
            this.mLabelInfo.Name = "mLabelInfo";
            // 
            // mWarningPanel
            // 
            resources.ApplyResources(this.mWarningPanel, "mWarningPanel");
            this.mWarningPanel.Controls.Add(this.mPictureBoxError);
            this.mWarningPanel.Controls.Add(this.mWarningLabel);
            this.mWarningPanel.Name = "mWarningPanel";
            // 
            // mPictureBoxError
            // 
            resources.ApplyResources(this.mPictureBoxError, "mPictureBoxError");
            this.mPictureBoxError.Name = "mPictureBoxError";
            this.mPictureBoxError.TabStop = false;
            // 
            // mWarningLabel
            // 
            resources.ApplyResources(this.mWarningLabel, "mWarningLabel");
            this.mWarningLabel.MaximumSize = new System.Drawing.Size(560, 0);
            this.mWarningLabel.Name = "mWarningLabel";
            // 
            // mListVNics
            // 
            this.mListVNics.AllowColumnReorder = true;
            this.mListVNics.AlwaysFireBeforeAfterSelectEvent = true;
            this.mListVNics.AntiAliasedText = false;
            this.mListVNics.ApplyMultiSelectionChanges = false;
            this.mListVNics.AutoResizeVertical = false;
            this.mListVNics.AutoSizeColumn = false;
            this.mListVNics.AutoSizeLastCol = false;
            this.mListVNics.CacheFilteredItems = false;
            this.mListVNics.CanSelectColumn = false;
            this.mListVNics.CanSelectSubItem = false;
            this.mListVNics.CanShowHeaderContextMenu = true;
            this.mListVNics.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mListVNics.CenterDraw = true;
            this.mListVNics.ChangeSelectionOnRightClick = true;
            this.mListVNics.CollapseExpandColumn = this.mColumnVirtualNetworkAdapter;
            this.mListVNics.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnVirtualNetworkAdapter,
            this.mColumnSwitch,
            this.mColumnPortgroup,
            this.mColumnDestinationPortgroup});
            this.mListVNics.ColumnsEx.Add(this.mColumnVirtualNetworkAdapter);
            this.mListVNics.ColumnsEx.Add(this.mColumnSwitch);
            this.mListVNics.ColumnsEx.Add(this.mColumnPortgroup);
            this.mListVNics.ColumnsEx.Add(this.mColumnDestinationPortgroup);
            this.mListVNics.ComboBoxAutoSuggest = false;
            this.mListVNics.DefaultFilterColumns = null;
            this.mListVNics.DefaultImageColumn = 0;
            this.mListVNics.DefaultImageColumnIndex = -1;
            this.mListVNics.DefaultInlineEditColumnIndex = -1;
            this.mListVNics.DefaultShowFiltering = false;
            this.mListVNics.DesignProp = true;
            this.mListVNics.DisplayMessage = "";
            resources.ApplyResources(this.mListVNics, "mListVNics");
            this.mListVNics.DoubleBuffer = true;
            this.mListVNics.DrawGrid = false;
            this.mListVNics.EnableClipboardCopying = true;
            this.mListVNics.EnableContextMenu = true;
            this.mListVNics.EnableDelete = false;
            this.mListVNics.EnableDrag = true;
            this.mListVNics.EnableRename = true;
            this.mListVNics.EnableSetRedraw = true;
            this.mListVNics.EnableShowInView = false;
            this.mListVNics.EnableShowInViewColor = false;
            this.mListVNics.EnableSubitemSelection = true;
            this.mListVNics.EndDrag = false;
            this.mListVNics.EndTrack = false;
            this.mListVNics.EscapeEdit = false;
            this.mListVNics.FullRowSelect = true;
            this.mListVNics.HasEmbeddedControls = false;
            this.mListVNics.HasFilterControl = false;
            this.mListVNics.HeaderColumnsWidthProp = "";
            this.mListVNics.HeaderControlHeight = 17;
            this.mListVNics.HeaderControlIntegral = 1;
            this.mListVNics.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mListVNics.InitialExpandState = true;
            this.mListVNics.InsertItems = false;
            this.mListVNics.IntegralHeight = false;
            this.mListVNics.ItemHeight = 17;
            this.mListVNics.Loading = false;
            this.mListVNics.MatrixView = false;
            this.mListVNics.MaxLengthInlineEditing = 80;
            this.mListVNics.Name = "mListVNics";
            this.mListVNics.PropagateCheckboxStates = true;
            this.mListVNics.RemoveSelectionOnClick = true;
            this.mListVNics.RemovingItems = false;
            this.mListVNics.SavePropWhenDestroyed = false;
            this.mListVNics.SavePropWhenModified = true;
            this.mListVNics.ShowLines = false;
            this.mListVNics.SortedColumnProp = "";
            this.mListVNics.SubitemSelectionIndex = -1;
            this.mListVNics.TopLevelContextMenu = true;
            this.mListVNics.UseCompatibleStateImageBehavior = false;
            this.mListVNics.UseDefaultLinkColor = true;
            this.mListVNics.UseHeaderFont = true;
            this.mListVNics.UseInitialExpandState = true;
            this.mListVNics.View = System.Windows.Forms.View.Details;
            this.mListVNics.BeforeInlineEditHint += new EvteTo.CustomControls.BeforeInlineEditHintEventHandler(this.mListVNics_BeforeInlineEditHint);
            this.mListVNics.AfterSelect += new EvteTo.CustomControls.ListViewEventHandler(this.mListVNics_AfterSelect);
            this.mListVNics.BeginEdit += new EvteTo.CustomControls.ListViewEditEventHandler(this.mListVNics_BeginEdit);
            this.mListVNics.EndEdit += new EvteTo.CustomControls.ListViewEditEventHandler(this.mListVNics_EndEdit);
            // 
            // mColumnVirtualNetworkAdapter
            // 
            this.mColumnVirtualNetworkAdapter.AllowDuplicateText = true;
            this.mColumnVirtualNetworkAdapter.AntiAliasedText = false;
            this.mColumnVirtualNetworkAdapter.CanCollapseExpand = true;
            this.mColumnVirtualNetworkAdapter.CanDisposeFont = true;
            this.mColumnVirtualNetworkAdapter.CanDrag = false;
            this.mColumnVirtualNetworkAdapter.CanEdit = false;
            this.mColumnVirtualNetworkAdapter.CanEditMultiSelect = false;
            this.mColumnVirtualNetworkAdapter.CanResize = true;
            this.mColumnVirtualNetworkAdapter.CanShowHide = true;
            this.mColumnVirtualNetworkAdapter.CanSort = true;
            this.mColumnVirtualNetworkAdapter.CheckBoxImage = null;
            this.mColumnVirtualNetworkAdapter.CheckBoxImageCount = 5;
            this.mColumnVirtualNetworkAdapter.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnVirtualNetworkAdapter.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnVirtualNetworkAdapter.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnVirtualNetworkAdapter.CollapseExpandImage")));
            this.mColumnVirtualNetworkAdapter.CollapseExpandImageCount = 2;
            this.mColumnVirtualNetworkAdapter.CollapseExpandTransparentColor = System.Drawing.Color.White;
            this.mColumnVirtualNetworkAdapter.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mColumnVirtualNetworkAdapter.ColumnImage = null;
            this.mColumnVirtualNetworkAdapter.ColumnImageCount = 1;
            this.mColumnVirtualNetworkAdapter.ColumnImageCountEx = 1;
            this.mColumnVirtualNetworkAdapter.ColumnImageEx = null;
            this.mColumnVirtualNetworkAdapter.ColumnStyle = EvteTo.CustomControls.ColumnStyle.AlignLeft;
            this.mColumnVirtualNetworkAdapter.Custom = false;
            this.mColumnVirtualNetworkAdapter.Disabled = false;
            this.mColumnVirtualNetworkAdapter.HasCheckBox = false;
            this.mColumnVirtualNetworkAdapter.HasMultiLineText = false;
            this.mColumnVirtualNetworkAdapter.HasRadioButton = false;
            this.mColumnVirtualNetworkAdapter.HdrColumnImageCount = 1;
            this.mColumnVirtualNetworkAdapter.HdrImageIndex = 0;
            this.mColumnVirtualNetworkAdapter.HeaderImage = null;
            this.mColumnVirtualNetworkAdapter.Hidden = false;
            this.mColumnVirtualNetworkAdapter.ImageOffset = 4;
            this.mColumnVirtualNetworkAdapter.IntegralHeight = false;
            this.mColumnVirtualNetworkAdapter.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnVirtualNetworkAdapter.LinkColor = System.Drawing.Color.Blue;
            this.mColumnVirtualNetworkAdapter.LinkLabel = false;
            this.mColumnVirtualNetworkAdapter.RadioButtonImage = null;
            this.mColumnVirtualNetworkAdapter.RadioButtonImageCount = 4;
            this.mColumnVirtualNetworkAdapter.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnVirtualNetworkAdapter.Selected = false;
            this.mColumnVirtualNetworkAdapter.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnVirtualNetworkAdapter.TagEx = null;
            resources.ApplyResources(this.mColumnVirtualNetworkAdapter, "mColumnVirtualNetworkAdapter");
            this.mColumnVirtualNetworkAdapter.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
            this.mColumnVirtualNetworkAdapter.TextEx = "";
            this.mColumnVirtualNetworkAdapter.TextWrap = false;
            this.mColumnVirtualNetworkAdapter.ToolTip = null;
            this.mColumnVirtualNetworkAdapter.TransparentColor = System.Drawing.Color.White;
            this.mColumnVirtualNetworkAdapter.ValidateValue = false;
            this.mColumnVirtualNetworkAdapter.WidthEx = 180;
            // 
            // mColumnSwitch
            // 
            this.mColumnSwitch.AllowDuplicateText = true;
            this.mColumnSwitch.AntiAliasedText = false;
            this.mColumnSwitch.CanCollapseExpand = false;
            this.mColumnSwitch.CanDisposeFont = true;
            this.mColumnSwitch.CanDrag = true;
            this.mColumnSwitch.CanEdit = false;
            this.mColumnSwitch.CanEditMultiSelect = false;
            this.mColumnSwitch.CanResize = true;
            this.mColumnSwitch.CanShowHide = true;
            this.mColumnSwitch.CanSort = true;
            this.mColumnSwitch.CheckBoxImage = null;
            this.mColumnSwitch.CheckBoxImageCount = 5;
            this.mColumnSwitch.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnSwitch.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnSwitch.CollapseExpandImage = null;
            this.mColumnSwitch.CollapseExpandImageCount = 2;
            this.mColumnSwitch.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnSwitch.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mColumnSwitch.ColumnImage = null;
            this.mColumnSwitch.ColumnImageCount = 1;
            this.mColumnSwitch.ColumnImageCountEx = 1;
            this.mColumnSwitch.ColumnImageEx = null;
            this.mColumnSwitch.ColumnStyle = EvteTo.CustomControls.ColumnStyle.AlignLeft;
            this.mColumnSwitch.Custom = false;
            this.mColumnSwitch.Disabled = false;
            this.mColumnSwitch.HasCheckBox = false;
            this.mColumnSwitch.HasMultiLineText = false;
            this.mColumnSwitch.HasRadioButton = false;
            this.mColumnSwitch.HdrColumnImageCount = 1;
            this.mColumnSwitch.HdrImageIndex = 0;
            this.mColumnSwitch.HeaderImage = null;
            this.mColumnSwitch.Hidden = false;
            this.mColumnSwitch.ImageOffset = 4;
            this.mColumnSwitch.IntegralHeight = false;
            this.mColumnSwitch.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnSwitch.LinkColor = System.Drawing.Color.Blue;
            this.mColumnSwitch.LinkLabel = false;
            this.mColumnSwitch.RadioButtonImage = null;
            this.mColumnSwitch.RadioButtonImageCount = 4;
            this.mColumnSwitch.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnSwitch.Selected = false;
            this.mColumnSwitch.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnSwitch.TagEx = null;
            resources.ApplyResources(this.mColumnSwitch, "mColumnSwitch");
            this.mColumnSwitch.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
            this.mColumnSwitch.TextEx = "";
            this.mColumnSwitch.TextWrap = false;
            this.mColumnSwitch.ToolTip = null;
            this.mColumnSwitch.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnSwitch.ValidateValue = false;
            this.mColumnSwitch.WidthEx = 100;
            // 
            // mColumnPortgroup
            // 
            this.mColumnPortgroup.AllowDuplicateText = true;
            this.mColumnPortgroup.AntiAliasedText = false;
            this.mColumnPortgroup.CanCollapseExpand = false;
            this.mColumnPortgroup.CanDisposeFont = true;
            this.mColumnPortgroup.CanDrag = true;
            this.mColumnPortgroup.CanEdit = false;
            this.mColumnPortgroup.CanEditMultiSelect = false;
            this.mColumnPortgroup.CanResize = true;
            this.mColumnPortgroup.CanShowHide = true;
            this.mColumnPortgroup.CanSort = true;
            this.mColumnPortgroup.CheckBoxImage = null;
            this.mColumnPortgroup.CheckBoxImageCount = 5;
            this.mColumnPortgroup.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnPortgroup.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnPortgroup.CollapseExpandImage = null;
            this.mColumnPortgroup.CollapseExpandImageCount = 2;
            this.mColumnPortgroup.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnPortgroup.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mColumnPortgroup.ColumnImage = null;
            this.mColumnPortgroup.ColumnImageCount = 1;
            this.mColumnPortgroup.ColumnImageCountEx = 1;
            this.mColumnPortgroup.ColumnImageEx = null;
            this.mColumnPortgroup.ColumnStyle = EvteTo.CustomControls.ColumnStyle.AlignLeft;
            this.mColumnPortgroup.Custom = false;
            this.mColumnPortgroup.Disabled = false;
            this.mColumnPortgroup.HasCheckBox = false;
            this.mColumnPortgroup.HasMultiLineText = false;
            this.mColumnPortgroup.HasRadioButton = false;
            this.mColumnPortgroup.HdrColumnImageCount = 1;
            this.mColumnPortgroup.HdrImageIndex = 0;
            this.mColumnPortgroup.HeaderImage = null;
            this.mColumnPortgroup.Hidden = false;
            this.mColumnPortgroup.ImageOffset = 4;
            this.mColumnPortgroup.IntegralHeight = false;
            this.mColumnPortgroup.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnPortgroup.LinkColor = System.Drawing.Color.Blue;
            this.mColumnPortgroup.LinkLabel = false;
            this.mColumnPortgroup.RadioButtonImage = null;
            this.mColumnPortgroup.RadioButtonImageCount = 6;
            this.mColumnPortgroup.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnPortgroup.Selected = false;
            this.mColumnPortgroup.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnPortgroup.TagEx = null;
            resources.ApplyResources(this.mColumnPortgroup, "mColumnPortgroup");
            this.mColumnPortgroup.TextBoxType = EvteTo.CustomControls.TextBoxType.Standard;
            this.mColumnPortgroup.TextEx = "";
            this.mColumnPortgroup.TextWrap = false;
            this.mColumnPortgroup.ToolTip = null;
            this.mColumnPortgroup.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnPortgroup.ValidateValue = false;
            this.mColumnPortgroup.WidthEx = 140;
            // 
            // mColumnDestinationPortgroup
            // 
            this.mColumnDestinationPortgroup.AllowDuplicateText = true;
            this.mColumnDestinationPortgroup.AntiAliasedText = false;
            this.mColumnDestinationPortgroup.CanCollapseExpand = false;
            this.mColumnDestinationPortgroup.CanDisposeFont = true;
            this.mColumnDestinationPortgroup.CanDrag = true;
            this.mColumnDestinationPortgroup.CanEdit = true;
            this.mColumnDestinationPortgroup.CanEditMultiSelect = false;
            this.mColumnDestinationPortgroup.CanResize = true;
            this.mColumnDestinationPortgroup.CanShowHide = true;
            this.mColumnDestinationPortgroup.CanSort = true;
            this.mColumnDestinationPortgroup.CheckBoxImage = null;
            this.mColumnDestinationPortgroup.CheckBoxImageCount = 5;
            this.mColumnDestinationPortgroup.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
            this.mColumnDestinationPortgroup.CheckBoxTransparentColor = System.Drawing.Color.Empty;
            this.mColumnDestinationPortgroup.CollapseExpandImage = null;
            this.mColumnDestinationPortgroup.CollapseExpandImageCount = 2;
            this.mColumnDestinationPortgroup.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
            this.mColumnDestinationPortgroup.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
            this.mColumnDestinationPortgroup.ColumnImage = null;
            this.mColumnDestinationPortgroup.ColumnImageCount = 1;
            this.mColumnDestinationPortgroup.ColumnImageCountEx = 1;
            this.mColumnDestinationPortgroup.ColumnImageEx = null;
            this.mColumnDestinationPortgroup.ColumnStyle = EvteTo.CustomControls.ColumnStyle.AlignLeft;
            this.mColumnDestinationPortgroup.Custom = false;
            this.mColumnDestinationPortgroup.Disabled = false;
            this.mColumnDestinationPortgroup.HasCheckBox = false;
            this.mColumnDestinationPortgroup.HasMultiLineText = false;
            this.mColumnDestinationPortgroup.HasRadioButton = false;
            this.mColumnDestinationPortgroup.HdrColumnImageCount = 1;
            this.mColumnDestinationPortgroup.HdrImageIndex = 0;
            this.mColumnDestinationPortgroup.HeaderImage = null;
            this.mColumnDestinationPortgroup.Hidden = false;
            this.mColumnDestinationPortgroup.ImageOffset = 4;
            this.mColumnDestinationPortgroup.IntegralHeight = false;
            this.mColumnDestinationPortgroup.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
            this.mColumnDestinationPortgroup.LinkColor = System.Drawing.Color.Blue;
            this.mColumnDestinationPortgroup.LinkLabel = false;
            this.mColumnDestinationPortgroup.RadioButtonImage = null;
            this.mColumnDestinationPortgroup.RadioButtonImageCount = 4;
            this.mColumnDestinationPortgroup.RadioButtonTransparentColor = System.Drawing.Color.Empty;
            this.mColumnDestinationPortgroup.Selected = false;
            this.mColumnDestinationPortgroup.SortOrder = System.Windows.Forms.SortOrder.None;
            this.mColumnDestinationPortgroup.TagEx = null;
            resources.ApplyResources(this.mColumnDestinationPortgroup, "mColumnDestinationPortgroup");
            this.mColumnDestinationPortgroup.TextBoxType = EvteTo.CustomControls.TextBoxType.Multiline;
            this.mColumnDestinationPortgroup.TextEx = "";
            this.mColumnDestinationPortgroup.TextWrap = false;
            this.mColumnDestinationPortgroup.ToolTip = null;
            this.mColumnDestinationPortgroup.TransparentColor = System.Drawing.Color.Empty;
            this.mColumnDestinationPortgroup.ValidateValue = false;
            this.mColumnDestinationPortgroup.WidthEx = 160;
            // 
            // mPanelDetails
            // 
            this.mPanelDetails.Controls.Add(this.mLoadingLabel);
            this.mPanelDetails.Controls.Add(this.mVnicDetailsControl);
            resources.ApplyResources(this.mPanelDetails, "mPanelDetails");
            this.mPanelDetails.Name = "mPanelDetails";
            // 
            // mLoadingLabel
            // 
            this.mLoadingLabel.BackColor = System.Drawing.SystemColors.Window;
            this.mLoadingLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.mLoadingLabel, "mLoadingLabel");
            this.mLoadingLabel.ForeColor = System.Drawing.Color.LightGray;
            this.mLoadingLabel.Loading = false;
            this.mLoadingLabel.Name = "mLoadingLabel";
            this.mLoadingLabel.TabStop = false;
            this.mLoadingLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mVnicDetailsControl
            // 
            resources.ApplyResources(this.mVnicDetailsControl, "mVnicDetailsControl");
            this.mVnicDetailsControl.Name = "mVnicDetailsControl";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.SystemColors.Control;
            this.panel3.CausesValidation = false;
            this.panel3.Controls.Add(this.mBtnPortgroups);
            this.panel3.Controls.Add(this.mVirtualAdapterLabel);
            this.panel3.Controls.Add(this.flowLayoutPanel1);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // mBtnPortgroups
            // 
            resources.ApplyResources(this.mBtnPortgroups, "mBtnPortgroups");
            this.mBtnPortgroups.MinimumSize = new System.Drawing.Size(80, 24);
            this.mBtnPortgroups.Name = "mBtnPortgroups";
            this.mBtnPortgroups.UseVisualStyleBackColor = true;
            this.mBtnPortgroups.Click += new System.EventHandler(this.mBtnPortgroups_Click);
            // 
            // mVirtualAdapterLabel
            // 
            resources.ApplyResources(this.mVirtualAdapterLabel, "mVirtualAdapterLabel");
            this.mVirtualAdapterLabel.Name = "mVirtualAdapterLabel";
            // 
            // flowLayoutPanel1
            // 
            resources.ApplyResources(this.flowLayoutPanel1, "flowLayoutPanel1");
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            // 
            // SelectVirtualAdaptersPage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mSplitContainer);
            this.Name = "SelectVirtualAdaptersPage";
            this.Resize += new System.EventHandler(this.SelectVirtualAdaptersPage_Resize);
            this.mSplitContainer.Panel1.ResumeLayout(false);
            this.mSplitContainer.Panel2.ResumeLayout(false);
            this.mSplitContainer.ResumeLayout(false);
            this.mVnicsListLayoutPanel.ResumeLayout(false);
            this.mVnicsListLayoutPanel.PerformLayout();
            this.mPanelInfo.ResumeLayout(false);
            this.mPanelInfo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxInfo)).EndInit();
            this.mWarningPanel.ResumeLayout(false);
            this.mWarningPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxError)).EndInit();
            this.mPanelDetails.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.ResumeLayout(false);

      }
      #endregion
      /// <summary>
      /// Tree-style list of host and adapter rows. Its destination column is the only editable one
      /// and uses a multiline text box type.
      /// </summary>
      private ListViewEx mListVNics;
      private ColumnHeaderEx mColumnVirtualNetworkAdapter;
      private ColumnHeaderEx mColumnSwitch;
      private ColumnHeaderEx mColumnDestinationPortgroup;
      /// <summary>
      /// Holds the assign button and the adapter label, and sits inside the split container's
      /// second panel.
      /// </summary>
      private Panel panel3;
      private FlowLayoutPanel flowLayoutPanel1;
      /// <summary>
      /// Details pane filled by AddDetails and cleared on each selection change or page rebuild.
      /// </summary>
      private DetailsControl mVnicDetailsControl;
      private Label mVirtualAdapterLabel;
      private ColumnHeaderEx mColumnPortgroup;
      private IContainer components;
      private SplitContainer mSplitContainer;
      private TableLayoutPanel mVnicsListLayoutPanel;
      /// <summary>
      /// Shown by UpdateListWarnings only when an adapter's switch loses physical adapters.
      /// </summary>
      private Panel mWarningPanel;
      private PictureBox mPictureBoxError;
      private Label mWarningLabel;
      private Panel mPanelInfo;
      private PictureBox mPictureBoxInfo;
      private Label mLabelInfo;
      /// <summary>
      /// Enabled by the AfterSelect handler and disabled by ClearPage.
      /// </summary>
      private Button mBtnPortgroups;
      private Panel mPanelDetails;
      /// <summary>
      /// Shown and hidden by SetDetailsLoading while a vMotion adapter's iSCSI status query is
      /// running.
      /// </summary>
      private LoadingLabel mLoadingLabel;
   }
}
