/*
 * Shows the port groups of a distributed switch in a checkbox list, one row per port group with
 * its security, shaping, VLAN, teaming, resource pool, NetFlow and blocking settings, and lets the
 * user check the groups that the wizard goes on to manage. The parent ManagePortGroupWizard
 * supplies the binding infos, the support flags, the PVLAN map and the uplink names, and it
 * receives the selection back. LoadPortGroups first drops columns the server cannot fill, then
 * sorts a copy of the binding infos and builds each row through AddPortGroupListItem, which must
 * add cells only for the columns that remain. Checkbox events keep two parallel lists of checked
 * groups, and UpdatePageNextState enables Next and hands the parent that same selection list
 * whenever this page is current. A finished filter unchecks every row, and
 * UpdatePageForSelectedPolicyCategories hides the columns of policy categories that were not
 * chosen.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

using EvteTo.CustomControls;

using VpxClient.Common.Localization;
using VpxClient.HostConfig.EthernetVSwitches;
using VpxClient.DVS.DVPortGroupCommon;
using VpxClient.DVS.ResourceManagement;

using VpxClientCommon.WizardFramework;

using QuabeVia.Utils;

using StringArray = QuabeVia.StringArray;

using DistributedVirtualPort = Vmomi.Dvs.DistributedVirtualPort;
using EvtetoDistributedVirtualSwitch = Vmomi.Dvs.EvtetoDistributedVirtualSwitch;

namespace VpxClient.DVS.DVPortGroupManageWizard
{
   /// <summary>
   /// Wizard page whose state lives in the list view's rows and in the two selection lists. The
   /// page only works when it is built with a ManagePortGroupWizard.
   /// </summary>
   public class SelectPortGroupPage : TocWzPage
   {
      #region Member variables

      /// <summary>
      /// Display strings are fetched once for each page instance and reused for every cell.
      /// strNoData fills any cell whose value is missing anywhere along its chain.
      /// </summary>
      private readonly string strNoData = Resource.GetString("vpxClient.NoData");
      /// <summary>
      /// Accept and Reject are used only for the three security policy flags.
      /// </summary>
      private readonly string strAccept = Resource.GetString("EthernetVSwitches.FormEditVSwitch.Accept");
      private readonly string strReject = Resource.GetString("EthernetVSwitches.FormEditVSwitch.Reject");
      private readonly string strEnabled = Resource.GetString("enabled");
      private readonly string strDisabled = Resource.GetString("disabled");
      /// <summary>
      /// Yes and No serve the notify switches, failback and port block cells. Failback uses them
      /// inverted.
      /// </summary>
      private readonly string strYes = Resource.GetString("BWz.Tables.CompliantYes");
      private readonly string strNo = Resource.GetString("BWz.Tables.CompliantNo");
      /// <summary>
      /// Failover detection shows the beacon text when CheckBeacon is true, and the link status
      /// text when it is false.
      /// </summary>
      private readonly string strFailDetectLink = Resource.GetString("EthernetVSwitches.FormEditVSwitch.LinkStatusOnly");
      private readonly string strFailDetectBeacon = Resource.GetString("EthernetVSwitches.FormEditVSwitch.BeaconProbingItem");

      /// <summary>
      /// Rebuilt on every LoadPortGroups from the parent's NetworkResourcePools, and null until the
      /// first load. It is read only for rows built while resource allocation is supported.
      /// </summary>
      private ResourcePoolsMapper mResourcePoolsMapper = null;
      private readonly ManagePortGroupWizard mParent;
      /// <summary>
      /// The keys are server-given enum names, matching the string the server returns in
      /// UplinkTeamingPolicy.Policy.
      /// </summary>
      private readonly Dictionary<string, string> mLoadBalancingMap = new Dictionary<string, string>();
      /// <summary>
      /// Set by TryRemoveUnsupportedColumns, and it stays set for the life of the page.
      /// </summary>
      private bool mUnsupportedColumnsRemoved = false;

      /// <summary>
      /// Binding infos of the checked rows, in the order they were checked. UpdatePageNextState
      /// hands this same instance to the parent.
      /// </summary>
      private readonly List<PortGroupBindingInfo> mSelectedPortGroups = new List<PortGroupBindingInfo>();
      /// <summary>
      /// Runs parallel to mSelectedPortGroups, one entry per checked checkbox, so filtering can
      /// uncheck them without searching the rows.
      /// </summary>
      private readonly List<CheckBoxObject> mCheckedPortGroupCheckBoxes = new List<CheckBoxObject>();

      #endregion Member variables

      #region Controls

      /// <summary>
      /// Container disposed in Dispose along with the components it holds.
      /// </summary>
      private IContainer components;
      private ListViewEx mPortGroupsList;
      /// <summary>
      /// Declared first among the columns, so its cell is sub-item 0 of every row, which the test
      /// helpers rely on.
      /// </summary>
      private ColumnHeaderEx mColumnCheckbox;
      private ColumnHeaderEx mColumnPortGroup;
      /// <summary>
      /// The column headers are grouped by policy category. UpdatePageForSelectedPolicyCategories
      /// shows or hides each group together.
      /// </summary>
      private ColumnHeaderEx mColumnSecPromiscuous;
      private ColumnHeaderEx mColumnSecMacAddrChange;
      private ColumnHeaderEx mColumnSecForgedTrasmits;
      private ColumnHeaderEx mColumnShapeIngressStatus;
      private ColumnHeaderEx mColumnShapeIngressAvgB;
      private ColumnHeaderEx mColumnShapeIngressPeakB;
      private ColumnHeaderEx mColumnShapeIngressBurstSize;
      private ColumnHeaderEx mColumnShapeEgressStatus;
      private ColumnHeaderEx mColumnShapeEgressAvgB;
      private ColumnHeaderEx mColumnShapeEgressPeakB;
      private ColumnHeaderEx mColumnShapeEgressBurstSize;
      private ColumnHeaderEx mColumnVLAN;
      private ColumnHeaderEx mColumnTFLoadBalancing;
      private ColumnHeaderEx mColumnTFFailoverDetect;
      private ColumnHeaderEx mColumnTFNotifySwitches;
      private ColumnHeaderEx mColumnTFFallback;
      private ColumnHeaderEx mColumnTFActiveUplinks;
      private ColumnHeaderEx mColumnTFStandByUplinks;
      private ColumnHeaderEx mColumnTFUnusedUplinks;
      /// <summary>
      /// These two columns are removed outright, not hidden, when the parent reports no support for
      /// resource allocation or NetFlow.
      /// </summary>
      private ColumnHeaderEx mColumnNIOCResourcePool;
      private ColumnHeaderEx mColumnMonitoringNetflow;
      private ColumnHeaderEx mColumnMiscPortBlock;
      #endregion

      #region Constructors

      /// <summary>
      /// This constructor leaves mParent null, so only InitializeComponent-level use is valid on an
      /// instance built this way.
      /// </summary>
      public SelectPortGroupPage()
      {
         // Only the controls are built here. No title, filter setup or load-balancing entries are
         // made, so teaming cells on such an instance could only show strNoData.
         InitializeComponent();
      }

      public SelectPortGroupPage(TocWizard myBoss)
         : base(myBoss)
      {
         // InitializeComponent has to come first, because every line after it uses the list and
         // column fields it creates.
         InitializeComponent();

         // mParent is null if the wizard is not a ManagePortGroupWizard. Most members dereference
         // it without checking.
         mParent = myBoss as ManagePortGroupWizard;

         // Page texts are placed in the base class fields, where the wizard frame reads them.
         mTocEntry = Resource.GetString("DVPortGroupManageWizard.SelectPortGroupPage.TOCEntry");
         mTitle = Resource.GetString("DVPortGroupManageWizard.SelectPortGroupPage.Title");
         mSubtitle = Resource.GetString("DVPortGroupManageWizard.SelectPortGroupPage.Subtitle");

         // Each name cell later sets ImageIndex 0 to show the image given to this column.
         mColumnPortGroup.AddColumnImage(Resource.GetImage("icons/DVPortGroup"));
         // The filter control is created lazily, so its setup must wait for this event rather than
         // run here.
         mPortGroupsList.FilterControlCreated += delegate
         {
            mPortGroupsList.FilterControl.CanHide = true;
            // Typing in the filter matches only the port group name column.
            mPortGroupsList.FilterControl.FilterColumns.Add(mColumnPortGroup);
         };

         // Dictionary.Add throws on a repeated key, so this must run just once per instance, as it
         // does here in the constructor.
         InitLoadBalancingDictionary();
         // Loading stays on until LoadPortGroups finishes.
         mPortGroupsList.Loading = true;
      }

      #endregion

      #region Methods

      /// <summary>
      /// Dereferences mParent directly, so the page must belong to a ManagePortGroupWizard.
      /// </summary>
      public override void OnActivate()
      {
         // Revisiting this page marks the pages after it as incomplete, because the selection made
         // here may change.
         mParent.IncompletePagesFrom(this);
         base.OnActivate();
         // This runs after base.OnActivate, so IsCurrentPage is true by then.
         UpdatePageNextState();
      }

      public override void AddSummaryItems(ListView list)
      {
         // After UpdatePageNextState has run, the parent's list is this page's own selection list,
         // so the count equals the number of checked rows.
         Util.AddSummaryItem(list, Resource.GetString("DVPortGroupManageWizard.SummaryPage.SelectedPortGroups"), mParent.SelectedPortGroupBindingInfoList.Count.ToString());
      }

      /// <summary>
      /// Builds the rows from the parent's data. Nothing here clears rows that already exist, and
      /// new rows start unchecked.
      /// </summary>
      public void LoadPortGroups()
      {
         try
         {
            // Unsupported columns must be removed before any row is built. AddPortGroupListItem
            // then skips the same columns, so the sub-item positions match the remaining headers.
            TryRemoveUnsupportedColumns();
            // A new mapper is built on each call, so pool names reflect the parent's pool list at
            // load time.
            mResourcePoolsMapper = new ResourcePoolsMapper(mParent.NetworkResourcePools);

            // Redraw is suspended while rows are added. The finally block turns it back on, and
            // clears the Loading state set in the constructor, even if a row throws.
            mPortGroupsList.SetRedraw(0);

            // With no binding infos, no rows are built. The finally block still clears Loading, so
            // the list is shown empty.
            if (mParent.PortGroupBindingInfoList.Count > 0)
            {
               // Sort a copy so the parent's PortGroupBindingInfoList keeps its own order.
               PortGroupBindingInfo[] pgList = new PortGroupBindingInfo[mParent.PortGroupBindingInfoList.Count];

               mParent.PortGroupBindingInfoList.CopyTo(pgList);
               // Example: "dvpg10" sorts before "dvpg2", because the names are compared character
               // by character and '1' comes before '2'. Digits are not compared as numbers.
               Array.Sort(pgList, delegate(PortGroupBindingInfo pgLeft, PortGroupBindingInfo pgRight)
               {
                  // String.Compare without options is culture-sensitive, so the row order follows
                  // the current culture.
                  return String.Compare(pgLeft.Name, pgRight.Name);
               });

               foreach (PortGroupBindingInfo pgInfo in pgList)
               {
                  // AddPortGroupListItem skips entries that have no policy, so the row count can
                  // be lower than the array length.
                  AddPortGroupListItem(pgInfo);
               }
            }
         }
         finally
         {
            mPortGroupsList.SetRedraw(1);
            mPortGroupsList.Loading = false;
            // The last column is sized after the rows exist, so its width can account for their
            // contents.
            mPortGroupsList.DoAutoSizeLastCol();
            mPortGroupsList.Invalidate();
            // Next is re-evaluated after every load. A fresh load has no checked rows, so Next
            // ends up disabled while this page is current.
            UpdatePageNextState();
         }
      }

      /// <summary>
      /// Columns are hidden, not removed, so their indexes stay valid and hiding can be undone by a
      /// later call. The checkbox and name columns are never touched. Example: if only the security
      /// title is selected, the list shows the checkbox, the name and the three security columns.
      /// </summary>
      public void UpdatePageForSelectedPolicyCategories()
      {
         // StringCollection.Contains is an ordinal, case-sensitive match, so the category titles
         // must match PortPolicyCatalog exactly.
         StringCollection selectedPolicyCategories = new StringCollection();

         selectedPolicyCategories.AddRange(mParent.SelectedPolicyCategories);

         // isCategorySelected is reused for each category in turn. Each block sets it again right
         // before the columns it controls.
         bool isCategorySelected = selectedPolicyCategories.Contains(PortPolicyCatalog.SecurityTitle);

         mPortGroupsList.HideColumn(mColumnSecPromiscuous.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnSecMacAddrChange.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnSecForgedTrasmits.Index, !isCategorySelected);

         isCategorySelected = selectedPolicyCategories.Contains(PortPolicyCatalog.ShapingTitle);

         mPortGroupsList.HideColumn(mColumnShapeIngressStatus.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnShapeIngressAvgB.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnShapeIngressPeakB.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnShapeIngressBurstSize.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnShapeEgressStatus.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnShapeEgressAvgB.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnShapeEgressPeakB.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnShapeEgressBurstSize.Index, !isCategorySelected);

         isCategorySelected = selectedPolicyCategories.Contains(PortPolicyCatalog.VLANTitle);

         mPortGroupsList.HideColumn(mColumnVLAN.Index, !isCategorySelected);

         isCategorySelected = selectedPolicyCategories.Contains(PortPolicyCatalog.TeamingTitle);

         mPortGroupsList.HideColumn(mColumnTFLoadBalancing.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnTFFailoverDetect.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnTFNotifySwitches.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnTFFallback.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnTFActiveUplinks.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnTFStandByUplinks.Index, !isCategorySelected);
         mPortGroupsList.HideColumn(mColumnTFUnusedUplinks.Index, !isCategorySelected);

         // This is guarded by the same flag that removed the column. Without the guard, Index of a
         // removed header would be used for hiding.
         if (mParent.IsResAllocSupported)
         {
            isCategorySelected = selectedPolicyCategories.Contains(PortPolicyCatalog.NetworkIOControlTitle);
            mPortGroupsList.HideColumn(mColumnNIOCResourcePool.Index, !isCategorySelected);
         }

         if (mParent.IsNetFlowSupported)
         {
            isCategorySelected = selectedPolicyCategories.Contains(PortPolicyCatalog.MonitoringTitle);
            mPortGroupsList.HideColumn(mColumnMonitoringNetflow.Index, !isCategorySelected);
         }
         
         // Miscellaneous has no support flag, so its column always takes part in hiding.
         isCategorySelected = selectedPolicyCategories.Contains(PortPolicyCatalog.MiscellaneousTitle);

         mPortGroupsList.HideColumn(mColumnMiscPortBlock.Index, !isCategorySelected);
      }


      /// <summary>
      /// Adds one row for a binding info. Each cell is added at its column's index, and every
      /// branch adds exactly one cell for each column that exists, so columns and cells stay
      /// aligned.
      /// </summary>
      private void AddPortGroupListItem(PortGroupBindingInfo pgInfo)
      {
         // A port group without a policy gets no row at all, so the user can never select it.
         if (pgInfo == null || pgInfo.PortGroupPolicy == null)
         {
            return;
         }

         // The row is built in full and only added to the list at the end, so an exception partway
         // through leaves it out.
         ListViewItem list_item = new ListViewItem();

         // The binding info is tagged on both the row and the checkbox. OnChangePortGroupSelection
         // reads it from the checkbox Tag.
         mPortGroupsList.SetItemTag(list_item, pgInfo);
         // Each checkbox starts unchecked, so a new row is never in the selection lists until the
         // user checks it.
         CheckBoxObject chkCheckbox = mPortGroupsList.AddCheckboxSubItem(
            list_item,
            string.Empty,
            mColumnCheckbox.Index,
            CheckBoxState.UnChecked);
         chkCheckbox.Tag = pgInfo;
         // Every checkbox shares one handler, which keeps mSelectedPortGroups and
         // mCheckedPortGroupCheckBoxes in step.
         chkCheckbox.CheckBoxStateChanged += OnChangePortGroupSelection;

         string data;

         // This name cell is the one the test helpers read as sub-item 1 and match against a port
         // group name.
         TextObject lvio = mPortGroupsList.AddTextSubItem(
            list_item,
            string.Empty,
            mColumnPortGroup.Index,
            pgInfo.Name);

         lvio.ImageIndex = 0;

         // securityPolicy may be null. Every security cell below tests it first, so no extra guard
         // is needed here.
         EvtetoDistributedVirtualSwitch.SecurityPolicy securityPolicy = pgInfo.PortGroupPolicy.SecurityPolicy;

         // Each policy field is optional at every level: the policy, the setting and its Value.
         // Any null along the chain shows strNoData instead of a yes or no value.
         data = (
            securityPolicy != null
            && securityPolicy.AllowPromiscuous != null
            && securityPolicy.AllowPromiscuous.Value != null ?
            (securityPolicy.AllowPromiscuous.Value.Value ? strAccept : strReject)
            : strNoData );
         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnSecPromiscuous.Index, data);

         data = (
            securityPolicy != null
            && securityPolicy.MacChanges != null
            && securityPolicy.MacChanges.Value != null ?
            (securityPolicy.MacChanges.Value.Value ? strAccept : strReject)
            : strNoData );
         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnSecMacAddrChange.Index, data);

         data = (
            securityPolicy != null
            && securityPolicy.ForgedTransmits != null
            && securityPolicy.ForgedTransmits.Value != null ?
            (securityPolicy.ForgedTransmits.Value.Value ? strAccept : strReject)
            : strNoData );
         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnSecForgedTrasmits.Index, data);

         // Ingress and egress policies are read once each. The four egress cells repeat the
         // ingress logic on outShaping.
         DistributedVirtualPort.TrafficShapingPolicy inShaping = pgInfo.PortGroupPolicy.InShapingPolicy;
         DistributedVirtualPort.TrafficShapingPolicy outShaping = pgInfo.PortGroupPolicy.OutShapingPolicy;

         // Example: Enabled set with Value true gives strEnabled, Value false gives strDisabled,
         // and a missing Enabled gives strNoData.
         data = (
            inShaping != null
            && inShaping.Enabled != null
            && inShaping.Enabled.Value != null ?
            (inShaping.Enabled.Value.Value ? strEnabled : strDisabled)
            : strNoData );
         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnShapeIngressStatus.Index, data);

         // The server value is converted to Kbps for display. The text is added as a numeric
         // sub-item so the column sorts by number.
         data = (
            inShaping != null
            && inShaping.AverageBandwidth != null
            && inShaping.AverageBandwidth.Value != null ?
            Convert.ToString(VpxClient.HostConfig.EthernetVSwitches.Util.ConvertBpsToKbps(inShaping.AverageBandwidth.Value.Value))
            : strNoData );
         mPortGroupsList.AddNumericSubItem(list_item, string.Empty, mColumnShapeIngressAvgB.Index, data);

         data = (
            inShaping != null
            && inShaping.PeakBandwidth != null
            && inShaping.PeakBandwidth.Value != null ?
            Convert.ToString(VpxClient.HostConfig.EthernetVSwitches.Util.ConvertBpsToKbps(inShaping.PeakBandwidth.Value.Value))
            : strNoData );
         mPortGroupsList.AddNumericSubItem(list_item, string.Empty, mColumnShapeIngressPeakB.Index, data);

         // Burst size is shown in KB, converted from bytes, unlike the bandwidth columns, which
         // are shown in Kbps.
         data = (
            inShaping != null
            && inShaping.BurstSize != null
            && inShaping.BurstSize.Value != null ?
            Convert.ToString(VpxClient.HostConfig.EthernetVSwitches.Util.ConvertBytestoKB(inShaping.BurstSize.Value.Value))
            : strNoData );
         mPortGroupsList.AddNumericSubItem(list_item, string.Empty, mColumnShapeIngressBurstSize.Index, data);

         data = (
            outShaping != null
            && outShaping.Enabled != null
            && outShaping.Enabled.Value != null ?
            (outShaping.Enabled.Value.Value ? strEnabled : strDisabled)
            : strNoData );
         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnShapeEgressStatus.Index, data);

         data = (
            outShaping != null
            && outShaping.AverageBandwidth != null
            && outShaping.AverageBandwidth.Value != null ?
            Convert.ToString(VpxClient.HostConfig.EthernetVSwitches.Util.ConvertBpsToKbps(outShaping.AverageBandwidth.Value.Value))
            : strNoData );
         mPortGroupsList.AddNumericSubItem(list_item, string.Empty, mColumnShapeEgressAvgB.Index, data);

         data = (
            outShaping != null
            && outShaping.PeakBandwidth != null
            && outShaping.PeakBandwidth.Value != null ?
            Convert.ToString(VpxClient.HostConfig.EthernetVSwitches.Util.ConvertBpsToKbps(outShaping.PeakBandwidth.Value.Value))
            : strNoData );
         mPortGroupsList.AddNumericSubItem(list_item, string.Empty, mColumnShapeEgressPeakB.Index, data);

         data = (
            outShaping != null
            && outShaping.BurstSize != null
            && outShaping.BurstSize.Value != null ?
            Convert.ToString(VpxClient.HostConfig.EthernetVSwitches.Util.ConvertBytestoKB(outShaping.BurstSize.Value.Value))
            : strNoData );
         mPortGroupsList.AddNumericSubItem(list_item, string.Empty, mColumnShapeEgressBurstSize.Index, data);

         // A missing VLAN spec shows strNoData. Any spec that is present is formatted by
         // Util.GetVlanFromVlanSpec.
         EvtetoDistributedVirtualSwitch.VlanSpec vlanSpec = pgInfo.PortGroupPolicy.Vlan;

         if (vlanSpec != null)
         {
            // Only private VLAN specs need the parent's PVLAN map. Other VLAN specs are formatted
            // without a map entry.
            EvtetoDistributedVirtualSwitch.PvlanSpec privateVlanSpec = vlanSpec as EvtetoDistributedVirtualSwitch.PvlanSpec;

            if (privateVlanSpec != null)
            {
               EvtetoDistributedVirtualSwitch.PvlanMapEntry pvlanMapEntry = null;

               // If the id is not in the map, TryGetValue leaves pvlanMapEntry null, and the spec
               // is formatted as if it had no entry.
               mParent.PvlanMap.TryGetValue(privateVlanSpec.PvlanId, out pvlanMapEntry);
               // The full vlanSpec is passed, not the cast, along with the map entry found for its
               // PVLAN id, or null when none is found.
               data = Util.GetVlanFromVlanSpec(vlanSpec, pvlanMapEntry);
            }
            else
            {
               data = Util.GetVlanFromVlanSpec(vlanSpec, null);
            }
         }
         else
         {
            data = strNoData;
         }

         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnVLAN.Index, data);

         // The load-balancing, failover, notify, failback and uplink cells all read from this one
         // policy object. Each one tolerates its absence.
         EvtetoDistributedVirtualSwitch.UplinkPortTeamingPolicy teamingPolicy = pgInfo.PortGroupPolicy.UplinkTeamingPolicy;

         if (teamingPolicy != null && teamingPolicy.Policy != null)
         {
            // A teaming mode missing from mLoadBalancingMap falls back to strNoData rather than
            // showing the raw server name.
            if (!mLoadBalancingMap.TryGetValue(teamingPolicy.Policy.Value, out data))
            {
               data = strNoData;
            }
         }
         else
         {
            data = strNoData;
         }

         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnTFLoadBalancing.Index, data);

         data = (
            teamingPolicy != null
            && teamingPolicy.FailureCriteria != null
            && teamingPolicy.FailureCriteria.CheckBeacon != null
            && teamingPolicy.FailureCriteria.CheckBeacon.Value != null ?
            (teamingPolicy.FailureCriteria.CheckBeacon.Value.Value ? strFailDetectBeacon : strFailDetectLink)
            : strNoData );
         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnTFFailoverDetect.Index, data);

         data = (
            teamingPolicy != null
            && teamingPolicy.NotifySwitches != null
            && teamingPolicy.NotifySwitches.Value != null ?
            (teamingPolicy.NotifySwitches.Value.Value ? strYes : strNo)
            : strNoData );
         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnTFNotifySwitches.Index, data);

         // Failback is shown as the inverse of RollingOrder. RollingOrder true gives strNo, and
         // false gives strYes.
         data = (
            teamingPolicy != null
            && teamingPolicy.RollingOrder != null
            && teamingPolicy.RollingOrder.Value != null ?
            (teamingPolicy.RollingOrder.Value.Value ? strNo : strYes)
            : strNoData );
         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnTFFallback.Index, data);

         // With no teaming policy the order policy is null too, which makes the active and standby
         // cells strNoData. The unused cell is then computed with nothing excluded.
         EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy portOrderPolicy =
            (teamingPolicy == null ? null : teamingPolicy.UplinkPortOrder);

         if (portOrderPolicy != null)
         {
            // An empty uplink list gives an empty string, which is then shown as strNoData.
            data = GetNicOrderString(portOrderPolicy.ActiveUplinkPort);

            if (string.IsNullOrEmpty(data))
            {
               data = strNoData;
            }
         }
         else
         {
            data = strNoData;
         }

         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnTFActiveUplinks.Index, data);

         if (portOrderPolicy != null)
         {
            // Standby uplinks follow the same rules as active uplinks, including strNoData for an
            // empty list.
            data = GetNicOrderString(portOrderPolicy.StandbyUplinkPort);

            if (string.IsNullOrEmpty(data))
            {
               data = strNoData;
            }
         }
         else
         {
            data = strNoData;
         }

         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnTFStandByUplinks.Index, data);

         // Unused uplinks are computed against the switch's full uplink name list. Without that
         // list the cell is strNoData, even when the port group has its own order policy.
         if (mParent.DvsUplinkPortPolicy != null)
         {
            // Null active or standby arrays exclude nothing. With no order policy, every uplink of
            // the switch is listed as unused.
            StringArray activeUplinks =
               (portOrderPolicy == null ? null : portOrderPolicy.ActiveUplinkPort);
            StringArray standbyUplinks =
               (portOrderPolicy == null ? null : portOrderPolicy.StandbyUplinkPort);

            // Example: all uplinks uplink1..uplink4, active uplink1, standby uplink2. The result
            // is "uplink3, uplink4" under a culture whose list separator is a comma.
            data = GetUnusedNicString(mParent.DvsUplinkPortPolicy.UplinkPortName, activeUplinks, standbyUplinks);

            if (string.IsNullOrEmpty(data))
            {
               data = strNoData;
            }
         }
         else
         {
            data = strNoData;
         }

         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnTFUnusedUplinks.Index, data);

         // The cell is added only when the column exists. Adding it unconditionally would push
         // every later cell one column to the right.
         if (mParent.IsResAllocSupported)
         {
            // A null key means the policy does not set a pool, shown as strNoData. A key whose
            // name cannot be resolved is shown as the mapper's unassigned name instead.
            if (pgInfo.PortGroupPolicy.NetworkResourcePoolKey != null)
            {
               // The key's Value is resolved to a pool name through the mapper built in
               // LoadPortGroups.
               data = mResourcePoolsMapper.GetNetworkResourcePoolName(
                  pgInfo.PortGroupPolicy.NetworkResourcePoolKey.Value);

               if (string.IsNullOrEmpty(data))
               {
                  data = mResourcePoolsMapper.UnassignedName;
               }
            }
            else
            {
               data = strNoData;
            }

            mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnNIOCResourcePool.Index, data);
         }

         // This matches the NetFlow column removal in TryRemoveUnsupportedColumns, so the cell
         // count stays aligned with the headers.
         if (mParent.IsNetFlowSupported)
         {
            data = (
               pgInfo.PortGroupPolicy.IpfixEnabled != null
               && pgInfo.PortGroupPolicy.IpfixEnabled.Value != null ?
               (pgInfo.PortGroupPolicy.IpfixEnabled.Value.Value ? strEnabled : strDisabled)
               : strNoData );
            mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnMonitoringNetflow.Index, data);
         }

         // Blocked true shows strYes, false shows strNo, and an unset flag shows strNoData.
         data = (
            pgInfo.PortGroupPolicy.Blocked != null
            && pgInfo.PortGroupPolicy.Blocked.Value != null ?
            (pgInfo.PortGroupPolicy.Blocked.Value.Value ? strYes : strNo)
            : strNoData );
         mPortGroupsList.AddTextSubItem(list_item, string.Empty, mColumnMiscPortBlock.Index, data);

         // Port groups the user may not edit are still listed; they are only marked through
         // SetNoPrivilegeStatus.
         if (!pgInfo.HasEditPortgroupPrivilege)
         {
            Util.SetNoPrivilegeStatus(list_item);
         }

         // Adding the row last means every cell and the checkbox handler are already attached when
         // it becomes visible.
         mPortGroupsList.Items.Add(list_item);
      }

      /// <summary>
      /// Enables Next exactly when at least one row is checked, and hands the selection list to the
      /// parent. The flag is only written when it actually changes.
      /// </summary>
      private void UpdatePageNextState()
      {
         // When this page is not current, neither Next nor the parent's selection is touched.
         // OnActivate calls this again so both catch up.
         if (mParent.IsCurrentPage(this) == false)
         {
            return;
         }

         // Example: with two rows checked, Count is 2 and Next turns on. Unchecking both brings
         // Count to 0 and turns Next off.
         if (mSelectedPortGroups.Count > 0)
         {
            if (mParent.NextEnabled == false)
            {
               mParent.NextEnabled = true;
            }
         }
         else if (mParent.NextEnabled)
         {
            mParent.NextEnabled = false;
         }

         // The parent gets this same list instance, not a copy, so later check changes show
         // through it. It is only reassigned while this page is current.
         mParent.SelectedPortGroupBindingInfoList = mSelectedPortGroups;
      }

      /// <summary>
      /// Runs for every checkbox state change. Senders that are not CheckBoxObject, or checkboxes
      /// without a binding info Tag, are ignored.
      /// </summary>
      private void OnChangePortGroupSelection(object sender, CheckBoxStateChangedEventArgs e)
      {
         CheckBoxObject chkCheckBox = sender as CheckBoxObject;
         PortGroupBindingInfo pgInfo;

         if (chkCheckBox != null)
         {
            pgInfo = chkCheckBox.Tag as PortGroupBindingInfo;

            if (pgInfo != null)
            {
               if (chkCheckBox.CheckBoxState == CheckBoxState.Checked)
               {
                  // Both lists grow and shrink together, so OnPGListFilteringCompleted can uncheck
                  // exactly the rows counted in mSelectedPortGroups.
                  mSelectedPortGroups.Add(pgInfo);
                  mCheckedPortGroupCheckBoxes.Add(chkCheckBox);
               }
               else
               {
                  // List.Remove drops only the first matching entry and does nothing when there is
                  // no match, so an extra uncheck event leaves the lists unchanged.
                  mSelectedPortGroups.Remove(pgInfo);
                  mCheckedPortGroupCheckBoxes.Remove(chkCheckBox);
               }

               UpdatePageNextState();
            }
         }
      }

      /// <summary>
      /// Wired to FilteringCompleted in InitializeComponent. Once it ends, both selection lists are
      /// empty, and Next is off if this page is current.
      /// </summary>
      private void OnPGListFilteringCompleted(object sender, EventArgs e)
      {
         // Filtering unchecks every checked port group, so the selection never holds rows the
         // filter may have hidden. Each uncheck raises OnChangePortGroupSelection, and that
         // handler shrinks the selection lists and refreshes Next.
         if (mCheckedPortGroupCheckBoxes.Count > 0)
         {
            // The handler removes boxes from mCheckedPortGroupCheckBoxes while this loop runs.
            // Iterate over a copy, because enumerating the live list would throw once it changes.
            CheckBoxObject[] checkiedCheckBoxArray = mCheckedPortGroupCheckBoxes.ToArray();

            foreach (CheckBoxObject checkedObject in checkiedCheckBoxArray)
            {
               checkedObject.CheckBoxState = CheckBoxState.UnChecked;
            }
         }
      }

      /// <summary>
      /// Maps the five teaming modes the server may report to localized labels. Any other mode
      /// shows strNoData in the load-balancing column.
      /// </summary>
      private void InitLoadBalancingDictionary()
      {
         // Keys come from TypeOps.ServerGivenEnumName, so a lookup uses the same text the server
         // sends in UplinkTeamingPolicy.Policy.
         mLoadBalancingMap.Add(
            TypeOps.ServerGivenEnumName(Vmomi.DistributedVirtualSwitch.NicTeamingPolicyMode.loadbalance_srcid),
            Resource.GetString("DVPortGroupManageWizard.SelectPortGroupPage.LoadBalancing.SourceOfPortID"));

         mLoadBalancingMap.Add(
            TypeOps.ServerGivenEnumName(Vmomi.DistributedVirtualSwitch.NicTeamingPolicyMode.loadbalance_srcmac),
            Resource.GetString("DVPortGroupManageWizard.SelectPortGroupPage.LoadBalancing.SourceMACHash"));

         mLoadBalancingMap.Add(
            TypeOps.ServerGivenEnumName(Vmomi.DistributedVirtualSwitch.NicTeamingPolicyMode.loadbalance_ip),
            Resource.GetString("DVPortGroupManageWizard.SelectPortGroupPage.LoadBalancing.IPHash"));

         mLoadBalancingMap.Add(
            TypeOps.ServerGivenEnumName(Vmomi.DistributedVirtualSwitch.NicTeamingPolicyMode.loadbalance_loadbased),
            Resource.GetString("DVPortGroupManageWizard.SelectPortGroupPage.LoadBalancing.LoadBased"));

         mLoadBalancingMap.Add(
            TypeOps.ServerGivenEnumName(Vmomi.DistributedVirtualSwitch.NicTeamingPolicyMode.failover_explicit),
            Resource.GetString("DVPortGroupManageWizard.SelectPortGroupPage.LoadBalancing.ExplicitFailoverOrder"));
      }

      /// <summary>
      /// Reads the support flags only on the first call. A later change in the parent's flags does
      /// not bring a removed column back.
      /// </summary>
      private void TryRemoveUnsupportedColumns()
      {
         // The flag makes removal run once, so a second LoadPortGroups does not try to remove
         // columns that are already gone.
         if (mUnsupportedColumnsRemoved)
         {
            return;
         }

         if (!mParent.IsResAllocSupported)
         {
            // The column is dropped from the extended column list and from the standard Columns
            // collection. Removing it from only one would leave the two out of step.
            mPortGroupsList.RemoveColumn(mColumnNIOCResourcePool);
            mPortGroupsList.Columns.Remove(mColumnNIOCResourcePool);
         }

         if (!mParent.IsNetFlowSupported)
         {
            mPortGroupsList.RemoveColumn(mColumnMonitoringNetflow);
            mPortGroupsList.Columns.Remove(mColumnMonitoringNetflow);
         }

         // Set even when nothing was removed, so the flags are checked only once.
         mUnsupportedColumnsRemoved = true;
      }

      /// <summary>
      /// Joins uplink names with the current UI culture's list separator followed by a space. A
      /// null or empty array gives an empty string.
      /// </summary>
      private static string GetNicOrderString(StringArray uplinks)
      {
         // Example: ["uplink1", "uplink2"] gives "uplink1, uplink2" when the list separator is a
         // comma, and a single uplink gives just its name.
         StringBuilder sbuilder = new StringBuilder();

         if (uplinks != null)
         {
            bool isFirstUplink = true;

            foreach (string uplink in uplinks)
            {
               if (!isFirstUplink)
               {
                  // The separator comes before every name except the first, so there is no leading
                  // or trailing separator.
                  sbuilder.Append(CultureInfo.CurrentUICulture.TextInfo.ListSeparator);
                  sbuilder.Append(" ");
               }
               else
               {
                  isFirstUplink = false;
               }

               sbuilder.Append(uplink);
            }
         }

         return sbuilder.ToString();
      }

      /// <summary>
      /// Used to get non assigned NICs
      /// </summary>
      private static string GetUnusedNicString(StringArray allUplinks, StringArray activeUplinks, StringArray standbyUplinks)
      {
         // Keeps the order of allUplinks and skips every name found in the active or standby
         // array. A null allUplinks gives an empty string, which the caller shows as strNoData.
         StringBuilder sbuilder = new StringBuilder();

         if (allUplinks != null)
         {
            bool isFirstUplink = true;

            foreach (string uplink in allUplinks)
            {
               // Example: all uplinks are uplink1 and uplink2, active is uplink1 and standby is
               // null. Only uplink2 passes both checks.
               if (activeUplinks != null && activeUplinks.Contains(uplink))
               {
                  continue;
               }

               if (standbyUplinks != null && standbyUplinks.Contains(uplink))
               {
                  continue;
               }

               // The separator is added only before a kept name, so skipped uplinks leave no
               // doubled separators.
               if (!isFirstUplink)
               {
                  sbuilder.Append(CultureInfo.CurrentUICulture.TextInfo.ListSeparator);
                  sbuilder.Append(" ");
               }
               else
               {
                  isFirstUplink = false;
               }

               sbuilder.Append(uplink);
            }
         }

         return sbuilder.ToString();
      }


      //silkHelpers


      public bool SilkHelper_IsPortGroupChecked(string portGroupName)
      {
         // Scans the rows in their current order and compares names exactly, with no culture or
         // case folding. It returns false when no row has that name.
         bool result = false;

         foreach (ListViewItem listItem in mPortGroupsList.Items)
         {
            // This relies on sub-item 0 holding the checkbox and sub-item 1 holding the port group
            // name, as laid out in AddPortGroupListItem. Only the first row with that name is
            // checked.
            if (listItem.SubItems.Count > 1 && listItem.SubItems[1].Text == portGroupName)
            {
               // A row whose first cell Tag is not a CheckBoxObject counts as unchecked.
               CheckBoxObject partGroupCheckBox = listItem.SubItems[0].Tag as CheckBoxObject;
               if (partGroupCheckBox != null && partGroupCheckBox.CheckBoxState == CheckBoxState.Checked)
               {
                  result = true;
               }
               break;
            }
         }
         
         return result;
      }

      /// <summary>
      /// Looks up a row by exact name in the same way as SilkHelper_IsPortGroupChecked, and returns
      /// false when no row matches.
      /// </summary>
      public bool SilkHelper_IsPortGroupDisabled(string portGroupName)
      {
         bool result = false;

         foreach (ListViewItem listItem in mPortGroupsList.Items)
         {
            if (listItem.SubItems.Count > 1 && listItem.SubItems[1].Text == portGroupName)
            {
               // Disabled is read from the name cell's TextObject, which SetNoPrivilegeStatus is
               // expected to mark for rows without edit privilege.
               TextObject partGroupTextObj = listItem.SubItems[1].Tag as TextObject;
               // A name cell whose Tag is not a TextObject counts as enabled.
               if (partGroupTextObj != null && partGroupTextObj.Disabled)
               {
                  result = true;
               }
               break;
            }
         }

         return result;
      }


      #endregion

      #region Component Designer generated code

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The container's components are disposed only on an explicit dispose. The base class is
         // disposed in either case.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectPortGroupPage));
         this.mPortGroupsList = new EvteTo.CustomControls.ListViewEx();
         this.mColumnCheckbox = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnPortGroup = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnSecPromiscuous = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnSecMacAddrChange = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnSecForgedTrasmits = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnShapeIngressStatus = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnShapeIngressAvgB = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnShapeIngressPeakB = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnShapeIngressBurstSize = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnShapeEgressStatus = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnShapeEgressAvgB = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnShapeEgressPeakB = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnShapeEgressBurstSize = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnVLAN = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTFLoadBalancing = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTFFailoverDetect = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTFNotifySwitches = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTFFallback = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTFActiveUplinks = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTFStandByUplinks = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnTFUnusedUplinks = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnNIOCResourcePool = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnMonitoringNetflow = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnMiscPortBlock = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mPortGroupsList
         // 
         this.mPortGroupsList.AllowColumnReorder = true;
         this.mPortGroupsList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mPortGroupsList.AntiAliasedText = false;
         this.mPortGroupsList.ApplyMultiSelectionChanges = true;
         this.mPortGroupsList.AutoResizeVertical = false;
         this.mPortGroupsList.AutoSizeColumn = false;
         this.mPortGroupsList.AutoSizeLastCol = false;
         this.mPortGroupsList.CacheFilteredItems = true;
         this.mPortGroupsList.CanSelectColumn = true;
         this.mPortGroupsList.CanSelectSubItem = true;
         this.mPortGroupsList.CanShowHeaderContextMenu = true;
         this.mPortGroupsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mPortGroupsList.CenterDraw = true;
         this.mPortGroupsList.ChangeSelectionOnRightClick = true;
         this.mPortGroupsList.CollapseExpandColumn = null;
         this.mPortGroupsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnCheckbox,
            this.mColumnPortGroup,
            this.mColumnSecPromiscuous,
            this.mColumnSecMacAddrChange,
            this.mColumnSecForgedTrasmits,
            this.mColumnShapeIngressStatus,
            this.mColumnShapeIngressAvgB,
            this.mColumnShapeIngressPeakB,
            this.mColumnShapeIngressBurstSize,
            this.mColumnShapeEgressStatus,
            this.mColumnShapeEgressAvgB,
            this.mColumnShapeEgressPeakB,
            this.mColumnShapeEgressBurstSize,
            this.mColumnVLAN,
            this.mColumnTFLoadBalancing,
            this.mColumnTFFailoverDetect,
            this.mColumnTFNotifySwitches,
            this.mColumnTFFallback,
            this.mColumnTFActiveUplinks,
            this.mColumnTFStandByUplinks,
            this.mColumnTFUnusedUplinks,
            this.mColumnNIOCResourcePool,
            this.mColumnMonitoringNetflow,
            this.mColumnMiscPortBlock});
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnCheckbox);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnPortGroup);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnSecPromiscuous);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnSecMacAddrChange);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnSecForgedTrasmits);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnShapeIngressStatus);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnShapeIngressAvgB);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnShapeIngressPeakB);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnShapeIngressBurstSize);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnShapeEgressStatus);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnShapeEgressAvgB);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnShapeEgressPeakB);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnShapeEgressBurstSize);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnVLAN);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnTFLoadBalancing);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnTFFailoverDetect);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnTFNotifySwitches);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnTFFallback);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnTFActiveUplinks);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnTFStandByUplinks);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnTFUnusedUplinks);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnNIOCResourcePool);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnMonitoringNetflow);
         this.mPortGroupsList.ColumnsEx.Add(this.mColumnMiscPortBlock);
         this.mPortGroupsList.ComboBoxAutoSuggest = false;
         this.mPortGroupsList.DefaultFilterColumns = null;
         this.mPortGroupsList.DefaultImageColumn = 0;
         this.mPortGroupsList.DefaultImageColumnIndex = 0;
         this.mPortGroupsList.DefaultInlineEditColumnIndex = -1;
         this.mPortGroupsList.DefaultShowFiltering = true;
         this.mPortGroupsList.DesignProp = true;
         this.mPortGroupsList.DisplayMessage = "";
         resources.ApplyResources(this.mPortGroupsList, "mPortGroupsList");
         this.mPortGroupsList.DoubleBuffer = true;
         this.mPortGroupsList.DrawGrid = false;
         this.mPortGroupsList.EnableClipboardCopying = true;
         this.mPortGroupsList.EnableContextMenu = true;
         this.mPortGroupsList.EnableDelete = false;
         this.mPortGroupsList.EnableDrag = true;
         this.mPortGroupsList.EnableRename = true;
         this.mPortGroupsList.EnableSetRedraw = true;
         this.mPortGroupsList.EnableShowInView = false;
         this.mPortGroupsList.EnableShowInViewColor = false;
         this.mPortGroupsList.EnableSubitemSelection = false;
         this.mPortGroupsList.EndDrag = false;
         this.mPortGroupsList.EndTrack = true;
         this.mPortGroupsList.EscapeEdit = false;
         this.mPortGroupsList.FullRowSelect = true;
         this.mPortGroupsList.HasEmbeddedControls = false;
         this.mPortGroupsList.HasFilterControl = true;
         this.mPortGroupsList.HeaderColumnsWidthProp = "";
         this.mPortGroupsList.HeaderControlHeight = 47;
         this.mPortGroupsList.HeaderControlIntegral = 1;
         this.mPortGroupsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mPortGroupsList.InitialExpandState = true;
         this.mPortGroupsList.InsertItems = false;
         this.mPortGroupsList.IntegralHeight = false;
         this.mPortGroupsList.ItemHeight = 17;
         this.mPortGroupsList.Loading = false;
         this.mPortGroupsList.MatrixView = false;
         this.mPortGroupsList.MaxLengthInlineEditing = 80;
         this.mPortGroupsList.Name = "mPortGroupsList";
         this.mPortGroupsList.PropagateCheckboxStates = true;
         this.mPortGroupsList.RemoveSelectionOnClick = true;
         this.mPortGroupsList.RemovingItems = false;
         this.mPortGroupsList.SavePropWhenDestroyed = false;
         this.mPortGroupsList.SavePropWhenModified = true;
         this.mPortGroupsList.ShowLines = false;
         this.mPortGroupsList.SortedColumnProp = "";
         this.mPortGroupsList.SubitemSelectionIndex = -1;
         this.mPortGroupsList.TopLevelContextMenu = true;
         this.mPortGroupsList.UseCompatibleStateImageBehavior = false;
         this.mPortGroupsList.UseDefaultLinkColor = true;
         this.mPortGroupsList.UseHeaderFont = true;
         this.mPortGroupsList.UseInitialExpandState = true;
         this.mPortGroupsList.View = System.Windows.Forms.View.Details;
         this.mPortGroupsList.FilteringCompleted += new System.EventHandler(this.OnPGListFilteringCompleted);
         // 
         // mColumnCheckbox
         // 
         this.mColumnCheckbox.AllowDuplicateText = true;
         this.mColumnCheckbox.AntiAliasedText = false;
         this.mColumnCheckbox.CanCollapseExpand = false;
         this.mColumnCheckbox.CanDisposeFont = true;
         this.mColumnCheckbox.CanDrag = true;
         this.mColumnCheckbox.CanEdit = false;
         this.mColumnCheckbox.CanEditMultiSelect = false;
         this.mColumnCheckbox.CanResize = false;
         this.mColumnCheckbox.CanShowHide = false;
         this.mColumnCheckbox.CanSort = true;
         this.mColumnCheckbox.CheckBoxImage = null;
         this.mColumnCheckbox.CheckBoxImageCount = 5;
         this.mColumnCheckbox.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnCheckbox.CheckBoxTransparentColor = System.Drawing.Color.White;
         this.mColumnCheckbox.CollapseExpandImage = null;
         this.mColumnCheckbox.CollapseExpandImageCount = 2;
         this.mColumnCheckbox.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCheckbox.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnCheckbox.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnCheckbox.ColumnImage")));
         this.mColumnCheckbox.ColumnImageCount = 5;
         this.mColumnCheckbox.ColumnImageCountEx = 1;
         this.mColumnCheckbox.ColumnImageEx = null;
         this.mColumnCheckbox.ColumnStyle = EvteTo.CustomControls.ColumnStyle.CheckBox;
         this.mColumnCheckbox.Custom = false;
         this.mColumnCheckbox.Disabled = false;
         this.mColumnCheckbox.HasCheckBox = false;
         this.mColumnCheckbox.HasMultiLineText = false;
         this.mColumnCheckbox.HasRadioButton = false;
         this.mColumnCheckbox.HdrColumnImageCount = 3;
         this.mColumnCheckbox.HdrImageIndex = 0;
         this.mColumnCheckbox.HeaderImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnCheckbox.HeaderImage")));
         this.mColumnCheckbox.Hidden = false;
         this.mColumnCheckbox.ImageOffset = 4;
         this.mColumnCheckbox.IntegralHeight = false;
         this.mColumnCheckbox.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnCheckbox.LinkColor = System.Drawing.Color.Blue;
         this.mColumnCheckbox.LinkLabel = false;
         this.mColumnCheckbox.RadioButtonImage = null;
         this.mColumnCheckbox.RadioButtonImageCount = 6;
         this.mColumnCheckbox.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnCheckbox.Selected = false;
         this.mColumnCheckbox.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnCheckbox.TagEx = null;
         resources.ApplyResources(this.mColumnCheckbox, "mColumnCheckbox");
         this.mColumnCheckbox.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnCheckbox.TextEx = "";
         this.mColumnCheckbox.TextWrap = false;
         this.mColumnCheckbox.ToolTip = null;
         this.mColumnCheckbox.TransparentColor = System.Drawing.Color.White;
         this.mColumnCheckbox.ValidateValue = false;
         this.mColumnCheckbox.WidthEx = 22;
         // 
         // mColumnPortGroup
         // 
         this.mColumnPortGroup.AllowDuplicateText = true;
         this.mColumnPortGroup.AntiAliasedText = false;
         this.mColumnPortGroup.CanCollapseExpand = false;
         this.mColumnPortGroup.CanDisposeFont = true;
         this.mColumnPortGroup.CanDrag = true;
         this.mColumnPortGroup.CanEdit = false;
         this.mColumnPortGroup.CanEditMultiSelect = false;
         this.mColumnPortGroup.CanResize = true;
         this.mColumnPortGroup.CanShowHide = true;
         this.mColumnPortGroup.CanSort = true;
         this.mColumnPortGroup.CheckBoxImage = null;
         this.mColumnPortGroup.CheckBoxImageCount = 5;
         this.mColumnPortGroup.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnPortGroup.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPortGroup.CollapseExpandImage = null;
         this.mColumnPortGroup.CollapseExpandImageCount = 2;
         this.mColumnPortGroup.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPortGroup.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnPortGroup.ColumnImage = null;
         this.mColumnPortGroup.ColumnImageCount = 1;
         this.mColumnPortGroup.ColumnImageCountEx = 1;
         this.mColumnPortGroup.ColumnImageEx = null;
         this.mColumnPortGroup.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnPortGroup.Custom = false;
         this.mColumnPortGroup.Disabled = false;
         this.mColumnPortGroup.HasCheckBox = false;
         this.mColumnPortGroup.HasMultiLineText = false;
         this.mColumnPortGroup.HasRadioButton = false;
         this.mColumnPortGroup.HdrColumnImageCount = 1;
         this.mColumnPortGroup.HdrImageIndex = 0;
         this.mColumnPortGroup.HeaderImage = null;
         this.mColumnPortGroup.Hidden = false;
         this.mColumnPortGroup.ImageOffset = 4;
         this.mColumnPortGroup.IntegralHeight = false;
         this.mColumnPortGroup.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnPortGroup.LinkColor = System.Drawing.Color.Blue;
         this.mColumnPortGroup.LinkLabel = false;
         this.mColumnPortGroup.RadioButtonImage = null;
         this.mColumnPortGroup.RadioButtonImageCount = 6;
         this.mColumnPortGroup.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPortGroup.Selected = false;
         this.mColumnPortGroup.SortOrder = System.Windows.Forms.SortOrder.Ascending;
         this.mColumnPortGroup.TagEx = null;
         resources.ApplyResources(this.mColumnPortGroup, "mColumnPortGroup");
         this.mColumnPortGroup.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnPortGroup.TextEx = "";
         this.mColumnPortGroup.TextWrap = false;
         this.mColumnPortGroup.ToolTip = null;
         this.mColumnPortGroup.TransparentColor = System.Drawing.Color.White;
         this.mColumnPortGroup.ValidateValue = false;
         this.mColumnPortGroup.WidthEx = 150;
         // 
         // mColumnSecPromiscuous
         // 
         this.mColumnSecPromiscuous.AllowDuplicateText = true;
         this.mColumnSecPromiscuous.AntiAliasedText = false;
         this.mColumnSecPromiscuous.CanCollapseExpand = false;
         this.mColumnSecPromiscuous.CanDisposeFont = true;
         this.mColumnSecPromiscuous.CanDrag = true;
         this.mColumnSecPromiscuous.CanEdit = false;
         this.mColumnSecPromiscuous.CanEditMultiSelect = false;
         this.mColumnSecPromiscuous.CanResize = true;
         this.mColumnSecPromiscuous.CanShowHide = true;
         this.mColumnSecPromiscuous.CanSort = true;
         this.mColumnSecPromiscuous.CheckBoxImage = null;
         this.mColumnSecPromiscuous.CheckBoxImageCount = 5;
         this.mColumnSecPromiscuous.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnSecPromiscuous.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecPromiscuous.CollapseExpandImage = null;
         this.mColumnSecPromiscuous.CollapseExpandImageCount = 2;
         this.mColumnSecPromiscuous.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecPromiscuous.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnSecPromiscuous.ColumnImage = null;
         this.mColumnSecPromiscuous.ColumnImageCount = 1;
         this.mColumnSecPromiscuous.ColumnImageCountEx = 1;
         this.mColumnSecPromiscuous.ColumnImageEx = null;
         this.mColumnSecPromiscuous.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnSecPromiscuous.Custom = false;
         this.mColumnSecPromiscuous.Disabled = false;
         this.mColumnSecPromiscuous.HasCheckBox = false;
         this.mColumnSecPromiscuous.HasMultiLineText = false;
         this.mColumnSecPromiscuous.HasRadioButton = false;
         this.mColumnSecPromiscuous.HdrColumnImageCount = 1;
         this.mColumnSecPromiscuous.HdrImageIndex = 0;
         this.mColumnSecPromiscuous.HeaderImage = null;
         this.mColumnSecPromiscuous.Hidden = false;
         this.mColumnSecPromiscuous.ImageOffset = 4;
         this.mColumnSecPromiscuous.IntegralHeight = false;
         this.mColumnSecPromiscuous.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnSecPromiscuous.LinkColor = System.Drawing.Color.Blue;
         this.mColumnSecPromiscuous.LinkLabel = false;
         this.mColumnSecPromiscuous.RadioButtonImage = null;
         this.mColumnSecPromiscuous.RadioButtonImageCount = 6;
         this.mColumnSecPromiscuous.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecPromiscuous.Selected = false;
         this.mColumnSecPromiscuous.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnSecPromiscuous.TagEx = null;
         resources.ApplyResources(this.mColumnSecPromiscuous, "mColumnSecPromiscuous");
         this.mColumnSecPromiscuous.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnSecPromiscuous.TextEx = "";
         this.mColumnSecPromiscuous.TextWrap = false;
         this.mColumnSecPromiscuous.ToolTip = null;
         this.mColumnSecPromiscuous.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecPromiscuous.ValidateValue = false;
         this.mColumnSecPromiscuous.WidthEx = 130;
         // 
         // mColumnSecMacAddrChange
         // 
         this.mColumnSecMacAddrChange.AllowDuplicateText = true;
         this.mColumnSecMacAddrChange.AntiAliasedText = false;
         this.mColumnSecMacAddrChange.CanCollapseExpand = false;
         this.mColumnSecMacAddrChange.CanDisposeFont = true;
         this.mColumnSecMacAddrChange.CanDrag = true;
         this.mColumnSecMacAddrChange.CanEdit = false;
         this.mColumnSecMacAddrChange.CanEditMultiSelect = false;
         this.mColumnSecMacAddrChange.CanResize = true;
         this.mColumnSecMacAddrChange.CanShowHide = true;
         this.mColumnSecMacAddrChange.CanSort = true;
         this.mColumnSecMacAddrChange.CheckBoxImage = null;
         this.mColumnSecMacAddrChange.CheckBoxImageCount = 5;
         this.mColumnSecMacAddrChange.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnSecMacAddrChange.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecMacAddrChange.CollapseExpandImage = null;
         this.mColumnSecMacAddrChange.CollapseExpandImageCount = 2;
         this.mColumnSecMacAddrChange.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecMacAddrChange.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnSecMacAddrChange.ColumnImage = null;
         this.mColumnSecMacAddrChange.ColumnImageCount = 1;
         this.mColumnSecMacAddrChange.ColumnImageCountEx = 1;
         this.mColumnSecMacAddrChange.ColumnImageEx = null;
         this.mColumnSecMacAddrChange.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnSecMacAddrChange.Custom = false;
         this.mColumnSecMacAddrChange.Disabled = false;
         this.mColumnSecMacAddrChange.HasCheckBox = false;
         this.mColumnSecMacAddrChange.HasMultiLineText = false;
         this.mColumnSecMacAddrChange.HasRadioButton = false;
         this.mColumnSecMacAddrChange.HdrColumnImageCount = 1;
         this.mColumnSecMacAddrChange.HdrImageIndex = 0;
         this.mColumnSecMacAddrChange.HeaderImage = null;
         this.mColumnSecMacAddrChange.Hidden = false;
         this.mColumnSecMacAddrChange.ImageOffset = 4;
         this.mColumnSecMacAddrChange.IntegralHeight = false;
         this.mColumnSecMacAddrChange.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnSecMacAddrChange.LinkColor = System.Drawing.Color.Blue;
         this.mColumnSecMacAddrChange.LinkLabel = false;
         this.mColumnSecMacAddrChange.RadioButtonImage = null;
         this.mColumnSecMacAddrChange.RadioButtonImageCount = 6;
         this.mColumnSecMacAddrChange.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecMacAddrChange.Selected = false;
         this.mColumnSecMacAddrChange.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnSecMacAddrChange.TagEx = null;
         resources.ApplyResources(this.mColumnSecMacAddrChange, "mColumnSecMacAddrChange");
         this.mColumnSecMacAddrChange.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnSecMacAddrChange.TextEx = "";
         this.mColumnSecMacAddrChange.TextWrap = false;
         this.mColumnSecMacAddrChange.ToolTip = null;
         this.mColumnSecMacAddrChange.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecMacAddrChange.ValidateValue = false;
         this.mColumnSecMacAddrChange.WidthEx = 130;
         // 
         // mColumnSecForgedTrasmits
         // 
         this.mColumnSecForgedTrasmits.AllowDuplicateText = true;
         this.mColumnSecForgedTrasmits.AntiAliasedText = false;
         this.mColumnSecForgedTrasmits.CanCollapseExpand = false;
         this.mColumnSecForgedTrasmits.CanDisposeFont = true;
         this.mColumnSecForgedTrasmits.CanDrag = true;
         this.mColumnSecForgedTrasmits.CanEdit = false;
         this.mColumnSecForgedTrasmits.CanEditMultiSelect = false;
         this.mColumnSecForgedTrasmits.CanResize = true;
         this.mColumnSecForgedTrasmits.CanShowHide = true;
         this.mColumnSecForgedTrasmits.CanSort = true;
         this.mColumnSecForgedTrasmits.CheckBoxImage = null;
         this.mColumnSecForgedTrasmits.CheckBoxImageCount = 5;
         this.mColumnSecForgedTrasmits.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnSecForgedTrasmits.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecForgedTrasmits.CollapseExpandImage = null;
         this.mColumnSecForgedTrasmits.CollapseExpandImageCount = 2;
         this.mColumnSecForgedTrasmits.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecForgedTrasmits.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnSecForgedTrasmits.ColumnImage = null;
         this.mColumnSecForgedTrasmits.ColumnImageCount = 1;
         this.mColumnSecForgedTrasmits.ColumnImageCountEx = 1;
         this.mColumnSecForgedTrasmits.ColumnImageEx = null;
         this.mColumnSecForgedTrasmits.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnSecForgedTrasmits.Custom = false;
         this.mColumnSecForgedTrasmits.Disabled = false;
         this.mColumnSecForgedTrasmits.HasCheckBox = false;
         this.mColumnSecForgedTrasmits.HasMultiLineText = false;
         this.mColumnSecForgedTrasmits.HasRadioButton = false;
         this.mColumnSecForgedTrasmits.HdrColumnImageCount = 1;
         this.mColumnSecForgedTrasmits.HdrImageIndex = 0;
         this.mColumnSecForgedTrasmits.HeaderImage = null;
         this.mColumnSecForgedTrasmits.Hidden = false;
         this.mColumnSecForgedTrasmits.ImageOffset = 4;
         this.mColumnSecForgedTrasmits.IntegralHeight = false;
         this.mColumnSecForgedTrasmits.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnSecForgedTrasmits.LinkColor = System.Drawing.Color.Blue;
         this.mColumnSecForgedTrasmits.LinkLabel = false;
         this.mColumnSecForgedTrasmits.RadioButtonImage = null;
         this.mColumnSecForgedTrasmits.RadioButtonImageCount = 6;
         this.mColumnSecForgedTrasmits.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecForgedTrasmits.Selected = false;
         this.mColumnSecForgedTrasmits.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnSecForgedTrasmits.TagEx = null;
         resources.ApplyResources(this.mColumnSecForgedTrasmits, "mColumnSecForgedTrasmits");
         this.mColumnSecForgedTrasmits.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnSecForgedTrasmits.TextEx = "";
         this.mColumnSecForgedTrasmits.TextWrap = false;
         this.mColumnSecForgedTrasmits.ToolTip = null;
         this.mColumnSecForgedTrasmits.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnSecForgedTrasmits.ValidateValue = false;
         this.mColumnSecForgedTrasmits.WidthEx = 100;
         // 
         // mColumnShapeIngressStatus
         // 
         this.mColumnShapeIngressStatus.AllowDuplicateText = true;
         this.mColumnShapeIngressStatus.AntiAliasedText = false;
         this.mColumnShapeIngressStatus.CanCollapseExpand = false;
         this.mColumnShapeIngressStatus.CanDisposeFont = true;
         this.mColumnShapeIngressStatus.CanDrag = true;
         this.mColumnShapeIngressStatus.CanEdit = false;
         this.mColumnShapeIngressStatus.CanEditMultiSelect = false;
         this.mColumnShapeIngressStatus.CanResize = true;
         this.mColumnShapeIngressStatus.CanShowHide = true;
         this.mColumnShapeIngressStatus.CanSort = true;
         this.mColumnShapeIngressStatus.CheckBoxImage = null;
         this.mColumnShapeIngressStatus.CheckBoxImageCount = 5;
         this.mColumnShapeIngressStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnShapeIngressStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressStatus.CollapseExpandImage = null;
         this.mColumnShapeIngressStatus.CollapseExpandImageCount = 2;
         this.mColumnShapeIngressStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnShapeIngressStatus.ColumnImage = null;
         this.mColumnShapeIngressStatus.ColumnImageCount = 1;
         this.mColumnShapeIngressStatus.ColumnImageCountEx = 1;
         this.mColumnShapeIngressStatus.ColumnImageEx = null;
         this.mColumnShapeIngressStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnShapeIngressStatus.Custom = false;
         this.mColumnShapeIngressStatus.Disabled = false;
         this.mColumnShapeIngressStatus.HasCheckBox = false;
         this.mColumnShapeIngressStatus.HasMultiLineText = false;
         this.mColumnShapeIngressStatus.HasRadioButton = false;
         this.mColumnShapeIngressStatus.HdrColumnImageCount = 1;
         this.mColumnShapeIngressStatus.HdrImageIndex = 0;
         this.mColumnShapeIngressStatus.HeaderImage = null;
         this.mColumnShapeIngressStatus.Hidden = false;
         this.mColumnShapeIngressStatus.ImageOffset = 4;
         this.mColumnShapeIngressStatus.IntegralHeight = false;
         this.mColumnShapeIngressStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnShapeIngressStatus.LinkColor = System.Drawing.Color.Blue;
         this.mColumnShapeIngressStatus.LinkLabel = false;
         this.mColumnShapeIngressStatus.RadioButtonImage = null;
         this.mColumnShapeIngressStatus.RadioButtonImageCount = 6;
         this.mColumnShapeIngressStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressStatus.Selected = false;
         this.mColumnShapeIngressStatus.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnShapeIngressStatus.TagEx = null;
         resources.ApplyResources(this.mColumnShapeIngressStatus, "mColumnShapeIngressStatus");
         this.mColumnShapeIngressStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnShapeIngressStatus.TextEx = "";
         this.mColumnShapeIngressStatus.TextWrap = false;
         this.mColumnShapeIngressStatus.ToolTip = null;
         this.mColumnShapeIngressStatus.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressStatus.ValidateValue = false;
         this.mColumnShapeIngressStatus.WidthEx = 120;
         // 
         // mColumnShapeIngressAvgB
         // 
         this.mColumnShapeIngressAvgB.AllowDuplicateText = true;
         this.mColumnShapeIngressAvgB.AntiAliasedText = false;
         this.mColumnShapeIngressAvgB.CanCollapseExpand = false;
         this.mColumnShapeIngressAvgB.CanDisposeFont = true;
         this.mColumnShapeIngressAvgB.CanDrag = true;
         this.mColumnShapeIngressAvgB.CanEdit = false;
         this.mColumnShapeIngressAvgB.CanEditMultiSelect = false;
         this.mColumnShapeIngressAvgB.CanResize = true;
         this.mColumnShapeIngressAvgB.CanShowHide = true;
         this.mColumnShapeIngressAvgB.CanSort = true;
         this.mColumnShapeIngressAvgB.CheckBoxImage = null;
         this.mColumnShapeIngressAvgB.CheckBoxImageCount = 5;
         this.mColumnShapeIngressAvgB.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnShapeIngressAvgB.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressAvgB.CollapseExpandImage = null;
         this.mColumnShapeIngressAvgB.CollapseExpandImageCount = 2;
         this.mColumnShapeIngressAvgB.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressAvgB.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnShapeIngressAvgB.ColumnImage = null;
         this.mColumnShapeIngressAvgB.ColumnImageCount = 1;
         this.mColumnShapeIngressAvgB.ColumnImageCountEx = 1;
         this.mColumnShapeIngressAvgB.ColumnImageEx = null;
         this.mColumnShapeIngressAvgB.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextNumeric;
         this.mColumnShapeIngressAvgB.Custom = false;
         this.mColumnShapeIngressAvgB.Disabled = false;
         this.mColumnShapeIngressAvgB.HasCheckBox = false;
         this.mColumnShapeIngressAvgB.HasMultiLineText = false;
         this.mColumnShapeIngressAvgB.HasRadioButton = false;
         this.mColumnShapeIngressAvgB.HdrColumnImageCount = 1;
         this.mColumnShapeIngressAvgB.HdrImageIndex = 0;
         this.mColumnShapeIngressAvgB.HeaderImage = null;
         this.mColumnShapeIngressAvgB.Hidden = false;
         this.mColumnShapeIngressAvgB.ImageOffset = 4;
         this.mColumnShapeIngressAvgB.IntegralHeight = false;
         this.mColumnShapeIngressAvgB.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnShapeIngressAvgB.LinkColor = System.Drawing.Color.Blue;
         this.mColumnShapeIngressAvgB.LinkLabel = false;
         this.mColumnShapeIngressAvgB.RadioButtonImage = null;
         this.mColumnShapeIngressAvgB.RadioButtonImageCount = 6;
         this.mColumnShapeIngressAvgB.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressAvgB.Selected = false;
         this.mColumnShapeIngressAvgB.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnShapeIngressAvgB.TagEx = null;
         resources.ApplyResources(this.mColumnShapeIngressAvgB, "mColumnShapeIngressAvgB");
         this.mColumnShapeIngressAvgB.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnShapeIngressAvgB.TextEx = "";
         this.mColumnShapeIngressAvgB.TextWrap = false;
         this.mColumnShapeIngressAvgB.ToolTip = null;
         this.mColumnShapeIngressAvgB.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressAvgB.ValidateValue = false;
         this.mColumnShapeIngressAvgB.WidthEx = 170;
         // 
         // mColumnShapeIngressPeakB
         // 
         this.mColumnShapeIngressPeakB.AllowDuplicateText = true;
         this.mColumnShapeIngressPeakB.AntiAliasedText = false;
         this.mColumnShapeIngressPeakB.CanCollapseExpand = false;
         this.mColumnShapeIngressPeakB.CanDisposeFont = true;
         this.mColumnShapeIngressPeakB.CanDrag = true;
         this.mColumnShapeIngressPeakB.CanEdit = false;
         this.mColumnShapeIngressPeakB.CanEditMultiSelect = false;
         this.mColumnShapeIngressPeakB.CanResize = true;
         this.mColumnShapeIngressPeakB.CanShowHide = true;
         this.mColumnShapeIngressPeakB.CanSort = true;
         this.mColumnShapeIngressPeakB.CheckBoxImage = null;
         this.mColumnShapeIngressPeakB.CheckBoxImageCount = 5;
         this.mColumnShapeIngressPeakB.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnShapeIngressPeakB.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressPeakB.CollapseExpandImage = null;
         this.mColumnShapeIngressPeakB.CollapseExpandImageCount = 2;
         this.mColumnShapeIngressPeakB.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressPeakB.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnShapeIngressPeakB.ColumnImage = null;
         this.mColumnShapeIngressPeakB.ColumnImageCount = 1;
         this.mColumnShapeIngressPeakB.ColumnImageCountEx = 1;
         this.mColumnShapeIngressPeakB.ColumnImageEx = null;
         this.mColumnShapeIngressPeakB.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextNumeric;
         this.mColumnShapeIngressPeakB.Custom = false;
         this.mColumnShapeIngressPeakB.Disabled = false;
         this.mColumnShapeIngressPeakB.HasCheckBox = false;
         this.mColumnShapeIngressPeakB.HasMultiLineText = false;
         this.mColumnShapeIngressPeakB.HasRadioButton = false;
         this.mColumnShapeIngressPeakB.HdrColumnImageCount = 1;
         this.mColumnShapeIngressPeakB.HdrImageIndex = 0;
         this.mColumnShapeIngressPeakB.HeaderImage = null;
         this.mColumnShapeIngressPeakB.Hidden = false;
         this.mColumnShapeIngressPeakB.ImageOffset = 4;
         this.mColumnShapeIngressPeakB.IntegralHeight = false;
         this.mColumnShapeIngressPeakB.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnShapeIngressPeakB.LinkColor = System.Drawing.Color.Blue;
         this.mColumnShapeIngressPeakB.LinkLabel = false;
         this.mColumnShapeIngressPeakB.RadioButtonImage = null;
         this.mColumnShapeIngressPeakB.RadioButtonImageCount = 6;
         this.mColumnShapeIngressPeakB.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressPeakB.Selected = false;
         this.mColumnShapeIngressPeakB.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnShapeIngressPeakB.TagEx = null;
         resources.ApplyResources(this.mColumnShapeIngressPeakB, "mColumnShapeIngressPeakB");
         this.mColumnShapeIngressPeakB.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnShapeIngressPeakB.TextEx = "";
         this.mColumnShapeIngressPeakB.TextWrap = false;
         this.mColumnShapeIngressPeakB.ToolTip = null;
         this.mColumnShapeIngressPeakB.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressPeakB.ValidateValue = false;
         this.mColumnShapeIngressPeakB.WidthEx = 170;
         // 
         // mColumnShapeIngressBurstSize
         // 
         this.mColumnShapeIngressBurstSize.AllowDuplicateText = true;
         this.mColumnShapeIngressBurstSize.AntiAliasedText = false;
         this.mColumnShapeIngressBurstSize.CanCollapseExpand = false;
         this.mColumnShapeIngressBurstSize.CanDisposeFont = true;
         this.mColumnShapeIngressBurstSize.CanDrag = true;
         this.mColumnShapeIngressBurstSize.CanEdit = false;
         this.mColumnShapeIngressBurstSize.CanEditMultiSelect = false;
         this.mColumnShapeIngressBurstSize.CanResize = true;
         this.mColumnShapeIngressBurstSize.CanShowHide = true;
         this.mColumnShapeIngressBurstSize.CanSort = true;
         this.mColumnShapeIngressBurstSize.CheckBoxImage = null;
         this.mColumnShapeIngressBurstSize.CheckBoxImageCount = 5;
         this.mColumnShapeIngressBurstSize.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnShapeIngressBurstSize.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressBurstSize.CollapseExpandImage = null;
         this.mColumnShapeIngressBurstSize.CollapseExpandImageCount = 2;
         this.mColumnShapeIngressBurstSize.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressBurstSize.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnShapeIngressBurstSize.ColumnImage = null;
         this.mColumnShapeIngressBurstSize.ColumnImageCount = 1;
         this.mColumnShapeIngressBurstSize.ColumnImageCountEx = 1;
         this.mColumnShapeIngressBurstSize.ColumnImageEx = null;
         this.mColumnShapeIngressBurstSize.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextNumeric;
         this.mColumnShapeIngressBurstSize.Custom = false;
         this.mColumnShapeIngressBurstSize.Disabled = false;
         this.mColumnShapeIngressBurstSize.HasCheckBox = false;
         this.mColumnShapeIngressBurstSize.HasMultiLineText = false;
         this.mColumnShapeIngressBurstSize.HasRadioButton = false;
         this.mColumnShapeIngressBurstSize.HdrColumnImageCount = 1;
         this.mColumnShapeIngressBurstSize.HdrImageIndex = 0;
         this.mColumnShapeIngressBurstSize.HeaderImage = null;
         this.mColumnShapeIngressBurstSize.Hidden = false;
         this.mColumnShapeIngressBurstSize.ImageOffset = 4;
         this.mColumnShapeIngressBurstSize.IntegralHeight = false;
         this.mColumnShapeIngressBurstSize.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnShapeIngressBurstSize.LinkColor = System.Drawing.Color.Blue;
         this.mColumnShapeIngressBurstSize.LinkLabel = false;
         this.mColumnShapeIngressBurstSize.RadioButtonImage = null;
         this.mColumnShapeIngressBurstSize.RadioButtonImageCount = 6;
         this.mColumnShapeIngressBurstSize.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressBurstSize.Selected = false;
         this.mColumnShapeIngressBurstSize.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnShapeIngressBurstSize.TagEx = null;
         resources.ApplyResources(this.mColumnShapeIngressBurstSize, "mColumnShapeIngressBurstSize");
         this.mColumnShapeIngressBurstSize.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnShapeIngressBurstSize.TextEx = "";
         this.mColumnShapeIngressBurstSize.TextWrap = false;
         this.mColumnShapeIngressBurstSize.ToolTip = null;
         this.mColumnShapeIngressBurstSize.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeIngressBurstSize.ValidateValue = false;
         this.mColumnShapeIngressBurstSize.WidthEx = 150;
         // 
         // mColumnShapeEgressStatus
         // 
         this.mColumnShapeEgressStatus.AllowDuplicateText = true;
         this.mColumnShapeEgressStatus.AntiAliasedText = false;
         this.mColumnShapeEgressStatus.CanCollapseExpand = false;
         this.mColumnShapeEgressStatus.CanDisposeFont = true;
         this.mColumnShapeEgressStatus.CanDrag = true;
         this.mColumnShapeEgressStatus.CanEdit = false;
         this.mColumnShapeEgressStatus.CanEditMultiSelect = false;
         this.mColumnShapeEgressStatus.CanResize = true;
         this.mColumnShapeEgressStatus.CanShowHide = true;
         this.mColumnShapeEgressStatus.CanSort = true;
         this.mColumnShapeEgressStatus.CheckBoxImage = null;
         this.mColumnShapeEgressStatus.CheckBoxImageCount = 5;
         this.mColumnShapeEgressStatus.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnShapeEgressStatus.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressStatus.CollapseExpandImage = null;
         this.mColumnShapeEgressStatus.CollapseExpandImageCount = 2;
         this.mColumnShapeEgressStatus.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressStatus.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnShapeEgressStatus.ColumnImage = null;
         this.mColumnShapeEgressStatus.ColumnImageCount = 1;
         this.mColumnShapeEgressStatus.ColumnImageCountEx = 1;
         this.mColumnShapeEgressStatus.ColumnImageEx = null;
         this.mColumnShapeEgressStatus.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnShapeEgressStatus.Custom = false;
         this.mColumnShapeEgressStatus.Disabled = false;
         this.mColumnShapeEgressStatus.HasCheckBox = false;
         this.mColumnShapeEgressStatus.HasMultiLineText = false;
         this.mColumnShapeEgressStatus.HasRadioButton = false;
         this.mColumnShapeEgressStatus.HdrColumnImageCount = 1;
         this.mColumnShapeEgressStatus.HdrImageIndex = 0;
         this.mColumnShapeEgressStatus.HeaderImage = null;
         this.mColumnShapeEgressStatus.Hidden = false;
         this.mColumnShapeEgressStatus.ImageOffset = 4;
         this.mColumnShapeEgressStatus.IntegralHeight = false;
         this.mColumnShapeEgressStatus.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnShapeEgressStatus.LinkColor = System.Drawing.Color.Blue;
         this.mColumnShapeEgressStatus.LinkLabel = false;
         this.mColumnShapeEgressStatus.RadioButtonImage = null;
         this.mColumnShapeEgressStatus.RadioButtonImageCount = 6;
         this.mColumnShapeEgressStatus.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressStatus.Selected = false;
         this.mColumnShapeEgressStatus.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnShapeEgressStatus.TagEx = null;
         resources.ApplyResources(this.mColumnShapeEgressStatus, "mColumnShapeEgressStatus");
         this.mColumnShapeEgressStatus.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnShapeEgressStatus.TextEx = "";
         this.mColumnShapeEgressStatus.TextWrap = false;
         this.mColumnShapeEgressStatus.ToolTip = null;
         this.mColumnShapeEgressStatus.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressStatus.ValidateValue = false;
         this.mColumnShapeEgressStatus.WidthEx = 120;
         // 
         // mColumnShapeEgressAvgB
         // 
         this.mColumnShapeEgressAvgB.AllowDuplicateText = true;
         this.mColumnShapeEgressAvgB.AntiAliasedText = false;
         this.mColumnShapeEgressAvgB.CanCollapseExpand = false;
         this.mColumnShapeEgressAvgB.CanDisposeFont = true;
         this.mColumnShapeEgressAvgB.CanDrag = true;
         this.mColumnShapeEgressAvgB.CanEdit = false;
         this.mColumnShapeEgressAvgB.CanEditMultiSelect = false;
         this.mColumnShapeEgressAvgB.CanResize = true;
         this.mColumnShapeEgressAvgB.CanShowHide = true;
         this.mColumnShapeEgressAvgB.CanSort = true;
         this.mColumnShapeEgressAvgB.CheckBoxImage = null;
         this.mColumnShapeEgressAvgB.CheckBoxImageCount = 5;
         this.mColumnShapeEgressAvgB.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnShapeEgressAvgB.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressAvgB.CollapseExpandImage = null;
         this.mColumnShapeEgressAvgB.CollapseExpandImageCount = 2;
         this.mColumnShapeEgressAvgB.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressAvgB.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnShapeEgressAvgB.ColumnImage = null;
         this.mColumnShapeEgressAvgB.ColumnImageCount = 1;
         this.mColumnShapeEgressAvgB.ColumnImageCountEx = 1;
         this.mColumnShapeEgressAvgB.ColumnImageEx = null;
         this.mColumnShapeEgressAvgB.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextNumeric;
         this.mColumnShapeEgressAvgB.Custom = false;
         this.mColumnShapeEgressAvgB.Disabled = false;
         this.mColumnShapeEgressAvgB.HasCheckBox = false;
         this.mColumnShapeEgressAvgB.HasMultiLineText = false;
         this.mColumnShapeEgressAvgB.HasRadioButton = false;
         this.mColumnShapeEgressAvgB.HdrColumnImageCount = 1;
         this.mColumnShapeEgressAvgB.HdrImageIndex = 0;
         this.mColumnShapeEgressAvgB.HeaderImage = null;
         this.mColumnShapeEgressAvgB.Hidden = false;
         this.mColumnShapeEgressAvgB.ImageOffset = 4;
         this.mColumnShapeEgressAvgB.IntegralHeight = false;
         this.mColumnShapeEgressAvgB.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnShapeEgressAvgB.LinkColor = System.Drawing.Color.Blue;
         this.mColumnShapeEgressAvgB.LinkLabel = false;
         this.mColumnShapeEgressAvgB.RadioButtonImage = null;
         this.mColumnShapeEgressAvgB.RadioButtonImageCount = 6;
         this.mColumnShapeEgressAvgB.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressAvgB.Selected = false;
         this.mColumnShapeEgressAvgB.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnShapeEgressAvgB.TagEx = null;
         resources.ApplyResources(this.mColumnShapeEgressAvgB, "mColumnShapeEgressAvgB");
         this.mColumnShapeEgressAvgB.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnShapeEgressAvgB.TextEx = "";
         this.mColumnShapeEgressAvgB.TextWrap = false;
         this.mColumnShapeEgressAvgB.ToolTip = null;
         this.mColumnShapeEgressAvgB.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressAvgB.ValidateValue = false;
         this.mColumnShapeEgressAvgB.WidthEx = 170;
         // 
         // mColumnShapeEgressPeakB
         // 
         this.mColumnShapeEgressPeakB.AllowDuplicateText = true;
         this.mColumnShapeEgressPeakB.AntiAliasedText = false;
         this.mColumnShapeEgressPeakB.CanCollapseExpand = false;
         this.mColumnShapeEgressPeakB.CanDisposeFont = true;
         this.mColumnShapeEgressPeakB.CanDrag = true;
         this.mColumnShapeEgressPeakB.CanEdit = false;
         this.mColumnShapeEgressPeakB.CanEditMultiSelect = false;
         this.mColumnShapeEgressPeakB.CanResize = true;
         this.mColumnShapeEgressPeakB.CanShowHide = true;
         this.mColumnShapeEgressPeakB.CanSort = true;
         this.mColumnShapeEgressPeakB.CheckBoxImage = null;
         this.mColumnShapeEgressPeakB.CheckBoxImageCount = 5;
         this.mColumnShapeEgressPeakB.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnShapeEgressPeakB.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressPeakB.CollapseExpandImage = null;
         this.mColumnShapeEgressPeakB.CollapseExpandImageCount = 2;
         this.mColumnShapeEgressPeakB.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressPeakB.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnShapeEgressPeakB.ColumnImage = null;
         this.mColumnShapeEgressPeakB.ColumnImageCount = 1;
         this.mColumnShapeEgressPeakB.ColumnImageCountEx = 1;
         this.mColumnShapeEgressPeakB.ColumnImageEx = null;
         this.mColumnShapeEgressPeakB.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextNumeric;
         this.mColumnShapeEgressPeakB.Custom = false;
         this.mColumnShapeEgressPeakB.Disabled = false;
         this.mColumnShapeEgressPeakB.HasCheckBox = false;
         this.mColumnShapeEgressPeakB.HasMultiLineText = false;
         this.mColumnShapeEgressPeakB.HasRadioButton = false;
         this.mColumnShapeEgressPeakB.HdrColumnImageCount = 1;
         this.mColumnShapeEgressPeakB.HdrImageIndex = 0;
         this.mColumnShapeEgressPeakB.HeaderImage = null;
         this.mColumnShapeEgressPeakB.Hidden = false;
         this.mColumnShapeEgressPeakB.ImageOffset = 4;
         this.mColumnShapeEgressPeakB.IntegralHeight = false;
         this.mColumnShapeEgressPeakB.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnShapeEgressPeakB.LinkColor = System.Drawing.Color.Blue;
         this.mColumnShapeEgressPeakB.LinkLabel = false;
         this.mColumnShapeEgressPeakB.RadioButtonImage = null;
         this.mColumnShapeEgressPeakB.RadioButtonImageCount = 6;
         this.mColumnShapeEgressPeakB.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressPeakB.Selected = false;
         this.mColumnShapeEgressPeakB.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnShapeEgressPeakB.TagEx = null;
         resources.ApplyResources(this.mColumnShapeEgressPeakB, "mColumnShapeEgressPeakB");
         this.mColumnShapeEgressPeakB.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnShapeEgressPeakB.TextEx = "";
         this.mColumnShapeEgressPeakB.TextWrap = false;
         this.mColumnShapeEgressPeakB.ToolTip = null;
         this.mColumnShapeEgressPeakB.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressPeakB.ValidateValue = false;
         this.mColumnShapeEgressPeakB.WidthEx = 170;
         // 
         // mColumnShapeEgressBurstSize
         // 
         this.mColumnShapeEgressBurstSize.AllowDuplicateText = true;
         this.mColumnShapeEgressBurstSize.AntiAliasedText = false;
         this.mColumnShapeEgressBurstSize.CanCollapseExpand = false;
         this.mColumnShapeEgressBurstSize.CanDisposeFont = true;
         this.mColumnShapeEgressBurstSize.CanDrag = true;
         this.mColumnShapeEgressBurstSize.CanEdit = false;
         this.mColumnShapeEgressBurstSize.CanEditMultiSelect = false;
         this.mColumnShapeEgressBurstSize.CanResize = true;
         this.mColumnShapeEgressBurstSize.CanShowHide = true;
         this.mColumnShapeEgressBurstSize.CanSort = true;
         this.mColumnShapeEgressBurstSize.CheckBoxImage = null;
         this.mColumnShapeEgressBurstSize.CheckBoxImageCount = 5;
         this.mColumnShapeEgressBurstSize.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnShapeEgressBurstSize.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressBurstSize.CollapseExpandImage = null;
         this.mColumnShapeEgressBurstSize.CollapseExpandImageCount = 2;
         this.mColumnShapeEgressBurstSize.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressBurstSize.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnShapeEgressBurstSize.ColumnImage = null;
         this.mColumnShapeEgressBurstSize.ColumnImageCount = 1;
         this.mColumnShapeEgressBurstSize.ColumnImageCountEx = 1;
         this.mColumnShapeEgressBurstSize.ColumnImageEx = null;
         this.mColumnShapeEgressBurstSize.ColumnStyle = EvteTo.CustomControls.ColumnStyle.TextNumeric;
         this.mColumnShapeEgressBurstSize.Custom = false;
         this.mColumnShapeEgressBurstSize.Disabled = false;
         this.mColumnShapeEgressBurstSize.HasCheckBox = false;
         this.mColumnShapeEgressBurstSize.HasMultiLineText = false;
         this.mColumnShapeEgressBurstSize.HasRadioButton = false;
         this.mColumnShapeEgressBurstSize.HdrColumnImageCount = 1;
         this.mColumnShapeEgressBurstSize.HdrImageIndex = 0;
         this.mColumnShapeEgressBurstSize.HeaderImage = null;
         this.mColumnShapeEgressBurstSize.Hidden = false;
         this.mColumnShapeEgressBurstSize.ImageOffset = 4;
         this.mColumnShapeEgressBurstSize.IntegralHeight = false;
         this.mColumnShapeEgressBurstSize.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnShapeEgressBurstSize.LinkColor = System.Drawing.Color.Blue;
         this.mColumnShapeEgressBurstSize.LinkLabel = false;
         this.mColumnShapeEgressBurstSize.RadioButtonImage = null;
         this.mColumnShapeEgressBurstSize.RadioButtonImageCount = 6;
         this.mColumnShapeEgressBurstSize.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressBurstSize.Selected = false;
         this.mColumnShapeEgressBurstSize.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnShapeEgressBurstSize.TagEx = null;
         resources.ApplyResources(this.mColumnShapeEgressBurstSize, "mColumnShapeEgressBurstSize");
         this.mColumnShapeEgressBurstSize.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnShapeEgressBurstSize.TextEx = "";
         this.mColumnShapeEgressBurstSize.TextWrap = false;
         this.mColumnShapeEgressBurstSize.ToolTip = null;
         this.mColumnShapeEgressBurstSize.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnShapeEgressBurstSize.ValidateValue = false;
         this.mColumnShapeEgressBurstSize.WidthEx = 150;
         // 
         // mColumnVLAN
         // 
         this.mColumnVLAN.AllowDuplicateText = true;
         this.mColumnVLAN.AntiAliasedText = false;
         this.mColumnVLAN.CanCollapseExpand = false;
         this.mColumnVLAN.CanDisposeFont = true;
         this.mColumnVLAN.CanDrag = true;
         this.mColumnVLAN.CanEdit = false;
         this.mColumnVLAN.CanEditMultiSelect = false;
         this.mColumnVLAN.CanResize = true;
         this.mColumnVLAN.CanShowHide = true;
         this.mColumnVLAN.CanSort = true;
         this.mColumnVLAN.CheckBoxImage = null;
         this.mColumnVLAN.CheckBoxImageCount = 5;
         this.mColumnVLAN.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnVLAN.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnVLAN.CollapseExpandImage = null;
         this.mColumnVLAN.CollapseExpandImageCount = 2;
         this.mColumnVLAN.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnVLAN.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnVLAN.ColumnImage = null;
         this.mColumnVLAN.ColumnImageCount = 1;
         this.mColumnVLAN.ColumnImageCountEx = 1;
         this.mColumnVLAN.ColumnImageEx = null;
         this.mColumnVLAN.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnVLAN.Custom = false;
         this.mColumnVLAN.Disabled = false;
         this.mColumnVLAN.HasCheckBox = false;
         this.mColumnVLAN.HasMultiLineText = false;
         this.mColumnVLAN.HasRadioButton = false;
         this.mColumnVLAN.HdrColumnImageCount = 1;
         this.mColumnVLAN.HdrImageIndex = 0;
         this.mColumnVLAN.HeaderImage = null;
         this.mColumnVLAN.Hidden = false;
         this.mColumnVLAN.ImageOffset = 4;
         this.mColumnVLAN.IntegralHeight = false;
         this.mColumnVLAN.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnVLAN.LinkColor = System.Drawing.Color.Blue;
         this.mColumnVLAN.LinkLabel = false;
         this.mColumnVLAN.RadioButtonImage = null;
         this.mColumnVLAN.RadioButtonImageCount = 6;
         this.mColumnVLAN.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnVLAN.Selected = false;
         this.mColumnVLAN.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnVLAN.TagEx = null;
         resources.ApplyResources(this.mColumnVLAN, "mColumnVLAN");
         this.mColumnVLAN.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnVLAN.TextEx = "";
         this.mColumnVLAN.TextWrap = false;
         this.mColumnVLAN.ToolTip = null;
         this.mColumnVLAN.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnVLAN.ValidateValue = false;
         this.mColumnVLAN.WidthEx = 100;
         // 
         // mColumnTFLoadBalancing
         // 
         this.mColumnTFLoadBalancing.AllowDuplicateText = true;
         this.mColumnTFLoadBalancing.AntiAliasedText = false;
         this.mColumnTFLoadBalancing.CanCollapseExpand = false;
         this.mColumnTFLoadBalancing.CanDisposeFont = true;
         this.mColumnTFLoadBalancing.CanDrag = true;
         this.mColumnTFLoadBalancing.CanEdit = false;
         this.mColumnTFLoadBalancing.CanEditMultiSelect = false;
         this.mColumnTFLoadBalancing.CanResize = true;
         this.mColumnTFLoadBalancing.CanShowHide = true;
         this.mColumnTFLoadBalancing.CanSort = true;
         this.mColumnTFLoadBalancing.CheckBoxImage = null;
         this.mColumnTFLoadBalancing.CheckBoxImageCount = 5;
         this.mColumnTFLoadBalancing.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnTFLoadBalancing.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFLoadBalancing.CollapseExpandImage = null;
         this.mColumnTFLoadBalancing.CollapseExpandImageCount = 2;
         this.mColumnTFLoadBalancing.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFLoadBalancing.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnTFLoadBalancing.ColumnImage = null;
         this.mColumnTFLoadBalancing.ColumnImageCount = 1;
         this.mColumnTFLoadBalancing.ColumnImageCountEx = 1;
         this.mColumnTFLoadBalancing.ColumnImageEx = null;
         this.mColumnTFLoadBalancing.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnTFLoadBalancing.Custom = false;
         this.mColumnTFLoadBalancing.Disabled = false;
         this.mColumnTFLoadBalancing.HasCheckBox = false;
         this.mColumnTFLoadBalancing.HasMultiLineText = false;
         this.mColumnTFLoadBalancing.HasRadioButton = false;
         this.mColumnTFLoadBalancing.HdrColumnImageCount = 1;
         this.mColumnTFLoadBalancing.HdrImageIndex = 0;
         this.mColumnTFLoadBalancing.HeaderImage = null;
         this.mColumnTFLoadBalancing.Hidden = false;
         this.mColumnTFLoadBalancing.ImageOffset = 4;
         this.mColumnTFLoadBalancing.IntegralHeight = false;
         this.mColumnTFLoadBalancing.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTFLoadBalancing.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTFLoadBalancing.LinkLabel = false;
         this.mColumnTFLoadBalancing.RadioButtonImage = null;
         this.mColumnTFLoadBalancing.RadioButtonImageCount = 6;
         this.mColumnTFLoadBalancing.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFLoadBalancing.Selected = false;
         this.mColumnTFLoadBalancing.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTFLoadBalancing.TagEx = null;
         resources.ApplyResources(this.mColumnTFLoadBalancing, "mColumnTFLoadBalancing");
         this.mColumnTFLoadBalancing.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnTFLoadBalancing.TextEx = "";
         this.mColumnTFLoadBalancing.TextWrap = false;
         this.mColumnTFLoadBalancing.ToolTip = null;
         this.mColumnTFLoadBalancing.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFLoadBalancing.ValidateValue = false;
         this.mColumnTFLoadBalancing.WidthEx = 120;
         // 
         // mColumnTFFailoverDetect
         // 
         this.mColumnTFFailoverDetect.AllowDuplicateText = true;
         this.mColumnTFFailoverDetect.AntiAliasedText = false;
         this.mColumnTFFailoverDetect.CanCollapseExpand = false;
         this.mColumnTFFailoverDetect.CanDisposeFont = true;
         this.mColumnTFFailoverDetect.CanDrag = true;
         this.mColumnTFFailoverDetect.CanEdit = false;
         this.mColumnTFFailoverDetect.CanEditMultiSelect = false;
         this.mColumnTFFailoverDetect.CanResize = true;
         this.mColumnTFFailoverDetect.CanShowHide = true;
         this.mColumnTFFailoverDetect.CanSort = true;
         this.mColumnTFFailoverDetect.CheckBoxImage = null;
         this.mColumnTFFailoverDetect.CheckBoxImageCount = 5;
         this.mColumnTFFailoverDetect.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnTFFailoverDetect.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFFailoverDetect.CollapseExpandImage = null;
         this.mColumnTFFailoverDetect.CollapseExpandImageCount = 2;
         this.mColumnTFFailoverDetect.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFFailoverDetect.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnTFFailoverDetect.ColumnImage = null;
         this.mColumnTFFailoverDetect.ColumnImageCount = 1;
         this.mColumnTFFailoverDetect.ColumnImageCountEx = 1;
         this.mColumnTFFailoverDetect.ColumnImageEx = null;
         this.mColumnTFFailoverDetect.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnTFFailoverDetect.Custom = false;
         this.mColumnTFFailoverDetect.Disabled = false;
         this.mColumnTFFailoverDetect.HasCheckBox = false;
         this.mColumnTFFailoverDetect.HasMultiLineText = false;
         this.mColumnTFFailoverDetect.HasRadioButton = false;
         this.mColumnTFFailoverDetect.HdrColumnImageCount = 1;
         this.mColumnTFFailoverDetect.HdrImageIndex = 0;
         this.mColumnTFFailoverDetect.HeaderImage = null;
         this.mColumnTFFailoverDetect.Hidden = false;
         this.mColumnTFFailoverDetect.ImageOffset = 4;
         this.mColumnTFFailoverDetect.IntegralHeight = false;
         this.mColumnTFFailoverDetect.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTFFailoverDetect.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTFFailoverDetect.LinkLabel = false;
         this.mColumnTFFailoverDetect.RadioButtonImage = null;
         this.mColumnTFFailoverDetect.RadioButtonImageCount = 6;
         this.mColumnTFFailoverDetect.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFFailoverDetect.Selected = false;
         this.mColumnTFFailoverDetect.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTFFailoverDetect.TagEx = null;
         resources.ApplyResources(this.mColumnTFFailoverDetect, "mColumnTFFailoverDetect");
         this.mColumnTFFailoverDetect.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnTFFailoverDetect.TextEx = "";
         this.mColumnTFFailoverDetect.TextWrap = false;
         this.mColumnTFFailoverDetect.ToolTip = null;
         this.mColumnTFFailoverDetect.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFFailoverDetect.ValidateValue = false;
         this.mColumnTFFailoverDetect.WidthEx = 100;
         // 
         // mColumnTFNotifySwitches
         // 
         this.mColumnTFNotifySwitches.AllowDuplicateText = true;
         this.mColumnTFNotifySwitches.AntiAliasedText = false;
         this.mColumnTFNotifySwitches.CanCollapseExpand = false;
         this.mColumnTFNotifySwitches.CanDisposeFont = true;
         this.mColumnTFNotifySwitches.CanDrag = true;
         this.mColumnTFNotifySwitches.CanEdit = false;
         this.mColumnTFNotifySwitches.CanEditMultiSelect = false;
         this.mColumnTFNotifySwitches.CanResize = true;
         this.mColumnTFNotifySwitches.CanShowHide = true;
         this.mColumnTFNotifySwitches.CanSort = true;
         this.mColumnTFNotifySwitches.CheckBoxImage = null;
         this.mColumnTFNotifySwitches.CheckBoxImageCount = 5;
         this.mColumnTFNotifySwitches.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnTFNotifySwitches.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFNotifySwitches.CollapseExpandImage = null;
         this.mColumnTFNotifySwitches.CollapseExpandImageCount = 2;
         this.mColumnTFNotifySwitches.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFNotifySwitches.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnTFNotifySwitches.ColumnImage = null;
         this.mColumnTFNotifySwitches.ColumnImageCount = 1;
         this.mColumnTFNotifySwitches.ColumnImageCountEx = 1;
         this.mColumnTFNotifySwitches.ColumnImageEx = null;
         this.mColumnTFNotifySwitches.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnTFNotifySwitches.Custom = false;
         this.mColumnTFNotifySwitches.Disabled = false;
         this.mColumnTFNotifySwitches.HasCheckBox = false;
         this.mColumnTFNotifySwitches.HasMultiLineText = false;
         this.mColumnTFNotifySwitches.HasRadioButton = false;
         this.mColumnTFNotifySwitches.HdrColumnImageCount = 1;
         this.mColumnTFNotifySwitches.HdrImageIndex = 0;
         this.mColumnTFNotifySwitches.HeaderImage = null;
         this.mColumnTFNotifySwitches.Hidden = false;
         this.mColumnTFNotifySwitches.ImageOffset = 4;
         this.mColumnTFNotifySwitches.IntegralHeight = false;
         this.mColumnTFNotifySwitches.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTFNotifySwitches.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTFNotifySwitches.LinkLabel = false;
         this.mColumnTFNotifySwitches.RadioButtonImage = null;
         this.mColumnTFNotifySwitches.RadioButtonImageCount = 6;
         this.mColumnTFNotifySwitches.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFNotifySwitches.Selected = false;
         this.mColumnTFNotifySwitches.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTFNotifySwitches.TagEx = null;
         resources.ApplyResources(this.mColumnTFNotifySwitches, "mColumnTFNotifySwitches");
         this.mColumnTFNotifySwitches.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnTFNotifySwitches.TextEx = "";
         this.mColumnTFNotifySwitches.TextWrap = false;
         this.mColumnTFNotifySwitches.ToolTip = null;
         this.mColumnTFNotifySwitches.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFNotifySwitches.ValidateValue = false;
         this.mColumnTFNotifySwitches.WidthEx = 100;
         // 
         // mColumnTFFallback
         // 
         this.mColumnTFFallback.AllowDuplicateText = true;
         this.mColumnTFFallback.AntiAliasedText = false;
         this.mColumnTFFallback.CanCollapseExpand = false;
         this.mColumnTFFallback.CanDisposeFont = true;
         this.mColumnTFFallback.CanDrag = true;
         this.mColumnTFFallback.CanEdit = false;
         this.mColumnTFFallback.CanEditMultiSelect = false;
         this.mColumnTFFallback.CanResize = true;
         this.mColumnTFFallback.CanShowHide = true;
         this.mColumnTFFallback.CanSort = true;
         this.mColumnTFFallback.CheckBoxImage = null;
         this.mColumnTFFallback.CheckBoxImageCount = 5;
         this.mColumnTFFallback.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnTFFallback.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFFallback.CollapseExpandImage = null;
         this.mColumnTFFallback.CollapseExpandImageCount = 2;
         this.mColumnTFFallback.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFFallback.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnTFFallback.ColumnImage = null;
         this.mColumnTFFallback.ColumnImageCount = 1;
         this.mColumnTFFallback.ColumnImageCountEx = 1;
         this.mColumnTFFallback.ColumnImageEx = null;
         this.mColumnTFFallback.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnTFFallback.Custom = false;
         this.mColumnTFFallback.Disabled = false;
         this.mColumnTFFallback.HasCheckBox = false;
         this.mColumnTFFallback.HasMultiLineText = false;
         this.mColumnTFFallback.HasRadioButton = false;
         this.mColumnTFFallback.HdrColumnImageCount = 1;
         this.mColumnTFFallback.HdrImageIndex = 0;
         this.mColumnTFFallback.HeaderImage = null;
         this.mColumnTFFallback.Hidden = false;
         this.mColumnTFFallback.ImageOffset = 4;
         this.mColumnTFFallback.IntegralHeight = false;
         this.mColumnTFFallback.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTFFallback.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTFFallback.LinkLabel = false;
         this.mColumnTFFallback.RadioButtonImage = null;
         this.mColumnTFFallback.RadioButtonImageCount = 6;
         this.mColumnTFFallback.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFFallback.Selected = false;
         this.mColumnTFFallback.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTFFallback.TagEx = null;
         resources.ApplyResources(this.mColumnTFFallback, "mColumnTFFallback");
         this.mColumnTFFallback.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnTFFallback.TextEx = "";
         this.mColumnTFFallback.TextWrap = false;
         this.mColumnTFFallback.ToolTip = null;
         this.mColumnTFFallback.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFFallback.ValidateValue = false;
         this.mColumnTFFallback.WidthEx = 100;
         // 
         // mColumnTFActiveUplinks
         // 
         this.mColumnTFActiveUplinks.AllowDuplicateText = true;
         this.mColumnTFActiveUplinks.AntiAliasedText = false;
         this.mColumnTFActiveUplinks.CanCollapseExpand = false;
         this.mColumnTFActiveUplinks.CanDisposeFont = true;
         this.mColumnTFActiveUplinks.CanDrag = true;
         this.mColumnTFActiveUplinks.CanEdit = false;
         this.mColumnTFActiveUplinks.CanEditMultiSelect = false;
         this.mColumnTFActiveUplinks.CanResize = true;
         this.mColumnTFActiveUplinks.CanShowHide = true;
         this.mColumnTFActiveUplinks.CanSort = true;
         this.mColumnTFActiveUplinks.CheckBoxImage = null;
         this.mColumnTFActiveUplinks.CheckBoxImageCount = 5;
         this.mColumnTFActiveUplinks.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnTFActiveUplinks.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFActiveUplinks.CollapseExpandImage = null;
         this.mColumnTFActiveUplinks.CollapseExpandImageCount = 2;
         this.mColumnTFActiveUplinks.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFActiveUplinks.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnTFActiveUplinks.ColumnImage = null;
         this.mColumnTFActiveUplinks.ColumnImageCount = 1;
         this.mColumnTFActiveUplinks.ColumnImageCountEx = 1;
         this.mColumnTFActiveUplinks.ColumnImageEx = null;
         this.mColumnTFActiveUplinks.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnTFActiveUplinks.Custom = false;
         this.mColumnTFActiveUplinks.Disabled = false;
         this.mColumnTFActiveUplinks.HasCheckBox = false;
         this.mColumnTFActiveUplinks.HasMultiLineText = false;
         this.mColumnTFActiveUplinks.HasRadioButton = false;
         this.mColumnTFActiveUplinks.HdrColumnImageCount = 1;
         this.mColumnTFActiveUplinks.HdrImageIndex = 0;
         this.mColumnTFActiveUplinks.HeaderImage = null;
         this.mColumnTFActiveUplinks.Hidden = false;
         this.mColumnTFActiveUplinks.ImageOffset = 4;
         this.mColumnTFActiveUplinks.IntegralHeight = false;
         this.mColumnTFActiveUplinks.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTFActiveUplinks.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTFActiveUplinks.LinkLabel = false;
         this.mColumnTFActiveUplinks.RadioButtonImage = null;
         this.mColumnTFActiveUplinks.RadioButtonImageCount = 6;
         this.mColumnTFActiveUplinks.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFActiveUplinks.Selected = false;
         this.mColumnTFActiveUplinks.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTFActiveUplinks.TagEx = null;
         resources.ApplyResources(this.mColumnTFActiveUplinks, "mColumnTFActiveUplinks");
         this.mColumnTFActiveUplinks.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnTFActiveUplinks.TextEx = "";
         this.mColumnTFActiveUplinks.TextWrap = false;
         this.mColumnTFActiveUplinks.ToolTip = null;
         this.mColumnTFActiveUplinks.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFActiveUplinks.ValidateValue = false;
         this.mColumnTFActiveUplinks.WidthEx = 150;
         // 
         // mColumnTFStandByUplinks
         // 
         this.mColumnTFStandByUplinks.AllowDuplicateText = true;
         this.mColumnTFStandByUplinks.AntiAliasedText = false;
         this.mColumnTFStandByUplinks.CanCollapseExpand = false;
         this.mColumnTFStandByUplinks.CanDisposeFont = true;
         this.mColumnTFStandByUplinks.CanDrag = true;
         this.mColumnTFStandByUplinks.CanEdit = false;
         this.mColumnTFStandByUplinks.CanEditMultiSelect = false;
         this.mColumnTFStandByUplinks.CanResize = true;
         this.mColumnTFStandByUplinks.CanShowHide = true;
         this.mColumnTFStandByUplinks.CanSort = true;
         this.mColumnTFStandByUplinks.CheckBoxImage = null;
         this.mColumnTFStandByUplinks.CheckBoxImageCount = 5;
         this.mColumnTFStandByUplinks.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnTFStandByUplinks.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFStandByUplinks.CollapseExpandImage = null;
         this.mColumnTFStandByUplinks.CollapseExpandImageCount = 2;
         this.mColumnTFStandByUplinks.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFStandByUplinks.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnTFStandByUplinks.ColumnImage = null;
         this.mColumnTFStandByUplinks.ColumnImageCount = 1;
         this.mColumnTFStandByUplinks.ColumnImageCountEx = 1;
         this.mColumnTFStandByUplinks.ColumnImageEx = null;
         this.mColumnTFStandByUplinks.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnTFStandByUplinks.Custom = false;
         this.mColumnTFStandByUplinks.Disabled = false;
         this.mColumnTFStandByUplinks.HasCheckBox = false;
         this.mColumnTFStandByUplinks.HasMultiLineText = false;
         this.mColumnTFStandByUplinks.HasRadioButton = false;
         this.mColumnTFStandByUplinks.HdrColumnImageCount = 1;
         this.mColumnTFStandByUplinks.HdrImageIndex = 0;
         this.mColumnTFStandByUplinks.HeaderImage = null;
         this.mColumnTFStandByUplinks.Hidden = false;
         this.mColumnTFStandByUplinks.ImageOffset = 4;
         this.mColumnTFStandByUplinks.IntegralHeight = false;
         this.mColumnTFStandByUplinks.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTFStandByUplinks.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTFStandByUplinks.LinkLabel = false;
         this.mColumnTFStandByUplinks.RadioButtonImage = null;
         this.mColumnTFStandByUplinks.RadioButtonImageCount = 6;
         this.mColumnTFStandByUplinks.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFStandByUplinks.Selected = false;
         this.mColumnTFStandByUplinks.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTFStandByUplinks.TagEx = null;
         resources.ApplyResources(this.mColumnTFStandByUplinks, "mColumnTFStandByUplinks");
         this.mColumnTFStandByUplinks.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnTFStandByUplinks.TextEx = "";
         this.mColumnTFStandByUplinks.TextWrap = false;
         this.mColumnTFStandByUplinks.ToolTip = null;
         this.mColumnTFStandByUplinks.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFStandByUplinks.ValidateValue = false;
         this.mColumnTFStandByUplinks.WidthEx = 150;
         // 
         // mColumnTFUnusedUplinks
         // 
         this.mColumnTFUnusedUplinks.AllowDuplicateText = true;
         this.mColumnTFUnusedUplinks.AntiAliasedText = false;
         this.mColumnTFUnusedUplinks.CanCollapseExpand = false;
         this.mColumnTFUnusedUplinks.CanDisposeFont = true;
         this.mColumnTFUnusedUplinks.CanDrag = true;
         this.mColumnTFUnusedUplinks.CanEdit = false;
         this.mColumnTFUnusedUplinks.CanEditMultiSelect = false;
         this.mColumnTFUnusedUplinks.CanResize = true;
         this.mColumnTFUnusedUplinks.CanShowHide = true;
         this.mColumnTFUnusedUplinks.CanSort = true;
         this.mColumnTFUnusedUplinks.CheckBoxImage = null;
         this.mColumnTFUnusedUplinks.CheckBoxImageCount = 5;
         this.mColumnTFUnusedUplinks.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnTFUnusedUplinks.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFUnusedUplinks.CollapseExpandImage = null;
         this.mColumnTFUnusedUplinks.CollapseExpandImageCount = 2;
         this.mColumnTFUnusedUplinks.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFUnusedUplinks.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnTFUnusedUplinks.ColumnImage = null;
         this.mColumnTFUnusedUplinks.ColumnImageCount = 1;
         this.mColumnTFUnusedUplinks.ColumnImageCountEx = 1;
         this.mColumnTFUnusedUplinks.ColumnImageEx = null;
         this.mColumnTFUnusedUplinks.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnTFUnusedUplinks.Custom = false;
         this.mColumnTFUnusedUplinks.Disabled = false;
         this.mColumnTFUnusedUplinks.HasCheckBox = false;
         this.mColumnTFUnusedUplinks.HasMultiLineText = false;
         this.mColumnTFUnusedUplinks.HasRadioButton = false;
         this.mColumnTFUnusedUplinks.HdrColumnImageCount = 1;
         this.mColumnTFUnusedUplinks.HdrImageIndex = 0;
         this.mColumnTFUnusedUplinks.HeaderImage = null;
         this.mColumnTFUnusedUplinks.Hidden = false;
         this.mColumnTFUnusedUplinks.ImageOffset = 4;
         this.mColumnTFUnusedUplinks.IntegralHeight = false;
         this.mColumnTFUnusedUplinks.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnTFUnusedUplinks.LinkColor = System.Drawing.Color.Blue;
         this.mColumnTFUnusedUplinks.LinkLabel = false;
         this.mColumnTFUnusedUplinks.RadioButtonImage = null;
         this.mColumnTFUnusedUplinks.RadioButtonImageCount = 6;
         this.mColumnTFUnusedUplinks.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFUnusedUplinks.Selected = false;
         this.mColumnTFUnusedUplinks.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnTFUnusedUplinks.TagEx = null;
         resources.ApplyResources(this.mColumnTFUnusedUplinks, "mColumnTFUnusedUplinks");
         this.mColumnTFUnusedUplinks.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnTFUnusedUplinks.TextEx = "";
         this.mColumnTFUnusedUplinks.TextWrap = false;
         this.mColumnTFUnusedUplinks.ToolTip = null;
         this.mColumnTFUnusedUplinks.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnTFUnusedUplinks.ValidateValue = false;
         this.mColumnTFUnusedUplinks.WidthEx = 150;
         // 
         // mColumnNIOCResourcePool
         // 
         this.mColumnNIOCResourcePool.AllowDuplicateText = true;
         this.mColumnNIOCResourcePool.AntiAliasedText = false;
         this.mColumnNIOCResourcePool.CanCollapseExpand = false;
         this.mColumnNIOCResourcePool.CanDisposeFont = true;
         this.mColumnNIOCResourcePool.CanDrag = true;
         this.mColumnNIOCResourcePool.CanEdit = false;
         this.mColumnNIOCResourcePool.CanEditMultiSelect = false;
         this.mColumnNIOCResourcePool.CanResize = true;
         this.mColumnNIOCResourcePool.CanShowHide = true;
         this.mColumnNIOCResourcePool.CanSort = true;
         this.mColumnNIOCResourcePool.CheckBoxImage = null;
         this.mColumnNIOCResourcePool.CheckBoxImageCount = 5;
         this.mColumnNIOCResourcePool.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnNIOCResourcePool.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnNIOCResourcePool.CollapseExpandImage = null;
         this.mColumnNIOCResourcePool.CollapseExpandImageCount = 2;
         this.mColumnNIOCResourcePool.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnNIOCResourcePool.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnNIOCResourcePool.ColumnImage = null;
         this.mColumnNIOCResourcePool.ColumnImageCount = 1;
         this.mColumnNIOCResourcePool.ColumnImageCountEx = 1;
         this.mColumnNIOCResourcePool.ColumnImageEx = null;
         this.mColumnNIOCResourcePool.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnNIOCResourcePool.Custom = false;
         this.mColumnNIOCResourcePool.Disabled = false;
         this.mColumnNIOCResourcePool.HasCheckBox = false;
         this.mColumnNIOCResourcePool.HasMultiLineText = false;
         this.mColumnNIOCResourcePool.HasRadioButton = false;
         this.mColumnNIOCResourcePool.HdrColumnImageCount = 1;
         this.mColumnNIOCResourcePool.HdrImageIndex = 0;
         this.mColumnNIOCResourcePool.HeaderImage = null;
         this.mColumnNIOCResourcePool.Hidden = false;
         this.mColumnNIOCResourcePool.ImageOffset = 4;
         this.mColumnNIOCResourcePool.IntegralHeight = false;
         this.mColumnNIOCResourcePool.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnNIOCResourcePool.LinkColor = System.Drawing.Color.Blue;
         this.mColumnNIOCResourcePool.LinkLabel = false;
         this.mColumnNIOCResourcePool.RadioButtonImage = null;
         this.mColumnNIOCResourcePool.RadioButtonImageCount = 6;
         this.mColumnNIOCResourcePool.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnNIOCResourcePool.Selected = false;
         this.mColumnNIOCResourcePool.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnNIOCResourcePool.TagEx = null;
         resources.ApplyResources(this.mColumnNIOCResourcePool, "mColumnNIOCResourcePool");
         this.mColumnNIOCResourcePool.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnNIOCResourcePool.TextEx = "";
         this.mColumnNIOCResourcePool.TextWrap = false;
         this.mColumnNIOCResourcePool.ToolTip = null;
         this.mColumnNIOCResourcePool.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnNIOCResourcePool.ValidateValue = false;
         this.mColumnNIOCResourcePool.WidthEx = 180;
         // 
         // mColumnMonitoringNetflow
         // 
         this.mColumnMonitoringNetflow.AllowDuplicateText = true;
         this.mColumnMonitoringNetflow.AntiAliasedText = false;
         this.mColumnMonitoringNetflow.CanCollapseExpand = false;
         this.mColumnMonitoringNetflow.CanDisposeFont = true;
         this.mColumnMonitoringNetflow.CanDrag = true;
         this.mColumnMonitoringNetflow.CanEdit = false;
         this.mColumnMonitoringNetflow.CanEditMultiSelect = false;
         this.mColumnMonitoringNetflow.CanResize = true;
         this.mColumnMonitoringNetflow.CanShowHide = true;
         this.mColumnMonitoringNetflow.CanSort = true;
         this.mColumnMonitoringNetflow.CheckBoxImage = null;
         this.mColumnMonitoringNetflow.CheckBoxImageCount = 5;
         this.mColumnMonitoringNetflow.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnMonitoringNetflow.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnMonitoringNetflow.CollapseExpandImage = null;
         this.mColumnMonitoringNetflow.CollapseExpandImageCount = 2;
         this.mColumnMonitoringNetflow.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnMonitoringNetflow.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnMonitoringNetflow.ColumnImage = null;
         this.mColumnMonitoringNetflow.ColumnImageCount = 1;
         this.mColumnMonitoringNetflow.ColumnImageCountEx = 1;
         this.mColumnMonitoringNetflow.ColumnImageEx = null;
         this.mColumnMonitoringNetflow.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnMonitoringNetflow.Custom = false;
         this.mColumnMonitoringNetflow.Disabled = false;
         this.mColumnMonitoringNetflow.HasCheckBox = false;
         this.mColumnMonitoringNetflow.HasMultiLineText = false;
         this.mColumnMonitoringNetflow.HasRadioButton = false;
         this.mColumnMonitoringNetflow.HdrColumnImageCount = 1;
         this.mColumnMonitoringNetflow.HdrImageIndex = 0;
         this.mColumnMonitoringNetflow.HeaderImage = null;
         this.mColumnMonitoringNetflow.Hidden = false;
         this.mColumnMonitoringNetflow.ImageOffset = 4;
         this.mColumnMonitoringNetflow.IntegralHeight = false;
         this.mColumnMonitoringNetflow.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnMonitoringNetflow.LinkColor = System.Drawing.Color.Blue;
         this.mColumnMonitoringNetflow.LinkLabel = false;
         this.mColumnMonitoringNetflow.RadioButtonImage = null;
         this.mColumnMonitoringNetflow.RadioButtonImageCount = 6;
         this.mColumnMonitoringNetflow.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnMonitoringNetflow.Selected = false;
         this.mColumnMonitoringNetflow.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnMonitoringNetflow.TagEx = null;
         resources.ApplyResources(this.mColumnMonitoringNetflow, "mColumnMonitoringNetflow");
         this.mColumnMonitoringNetflow.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnMonitoringNetflow.TextEx = "";
         this.mColumnMonitoringNetflow.TextWrap = false;
         this.mColumnMonitoringNetflow.ToolTip = null;
         this.mColumnMonitoringNetflow.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnMonitoringNetflow.ValidateValue = false;
         this.mColumnMonitoringNetflow.WidthEx = 100;
         // 
         // mColumnMiscPortBlock
         // 
         this.mColumnMiscPortBlock.AllowDuplicateText = true;
         this.mColumnMiscPortBlock.AntiAliasedText = false;
         this.mColumnMiscPortBlock.CanCollapseExpand = false;
         this.mColumnMiscPortBlock.CanDisposeFont = true;
         this.mColumnMiscPortBlock.CanDrag = true;
         this.mColumnMiscPortBlock.CanEdit = false;
         this.mColumnMiscPortBlock.CanEditMultiSelect = false;
         this.mColumnMiscPortBlock.CanResize = true;
         this.mColumnMiscPortBlock.CanShowHide = true;
         this.mColumnMiscPortBlock.CanSort = true;
         this.mColumnMiscPortBlock.CheckBoxImage = null;
         this.mColumnMiscPortBlock.CheckBoxImageCount = 5;
         this.mColumnMiscPortBlock.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mColumnMiscPortBlock.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnMiscPortBlock.CollapseExpandImage = null;
         this.mColumnMiscPortBlock.CollapseExpandImageCount = 2;
         this.mColumnMiscPortBlock.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnMiscPortBlock.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mColumnMiscPortBlock.ColumnImage = null;
         this.mColumnMiscPortBlock.ColumnImageCount = 1;
         this.mColumnMiscPortBlock.ColumnImageCountEx = 1;
         this.mColumnMiscPortBlock.ColumnImageEx = null;
         this.mColumnMiscPortBlock.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.mColumnMiscPortBlock.Custom = false;
         this.mColumnMiscPortBlock.Disabled = false;
         this.mColumnMiscPortBlock.HasCheckBox = false;
         this.mColumnMiscPortBlock.HasMultiLineText = false;
         this.mColumnMiscPortBlock.HasRadioButton = false;
         this.mColumnMiscPortBlock.HdrColumnImageCount = 1;
         this.mColumnMiscPortBlock.HdrImageIndex = 0;
         this.mColumnMiscPortBlock.HeaderImage = null;
         this.mColumnMiscPortBlock.Hidden = false;
         this.mColumnMiscPortBlock.ImageOffset = 4;
         this.mColumnMiscPortBlock.IntegralHeight = false;
         this.mColumnMiscPortBlock.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.mColumnMiscPortBlock.LinkColor = System.Drawing.Color.Blue;
         this.mColumnMiscPortBlock.LinkLabel = false;
         this.mColumnMiscPortBlock.RadioButtonImage = null;
         this.mColumnMiscPortBlock.RadioButtonImageCount = 6;
         this.mColumnMiscPortBlock.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnMiscPortBlock.Selected = false;
         this.mColumnMiscPortBlock.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnMiscPortBlock.TagEx = null;
         resources.ApplyResources(this.mColumnMiscPortBlock, "mColumnMiscPortBlock");
         this.mColumnMiscPortBlock.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.mColumnMiscPortBlock.TextEx = "";
         this.mColumnMiscPortBlock.TextWrap = false;
         this.mColumnMiscPortBlock.ToolTip = null;
         this.mColumnMiscPortBlock.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnMiscPortBlock.ValidateValue = false;
         this.mColumnMiscPortBlock.WidthEx = 100;
         // 
         // SelectPortGroupPage
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.BackColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.mPortGroupsList);
         this.Name = "SelectPortGroupPage";
         this.ResumeLayout(false);

      }

      #endregion
   }
}
