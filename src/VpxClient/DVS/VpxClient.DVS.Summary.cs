/*
 * Shows a distributed virtual switch's summary: vendor, version, counts of hosts, VMs, port
 * groups, total and free ports, notes, config issues, an optional NPT status row and an upgrade
 * link, next to a command list that launches switch operations. When the selected object changes,
 * RefreshManagedObjectRelatedData registers a permissions handler, starts an asynchronous query
 * for supported product specs, creates a property-collector filter and subscribes to port connect
 * and disconnect events. OnUpdates routes each property change to the matching label or view, and
 * Summary changes go through RefreshSummary. RefreshSummary starts an asynchronous fetch of
 * unconnected, non-uplink port keys when the port count changes or the refresh period has passed;
 * the port events keep that key set current between fetches. The upgrade link shows only after
 * both the supported specs and the summary have arrived.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.HostConfig;
using VpxClient.NetworkPassthrough;
using VpxClientCommon.Util;
using VpxClientGraphics.DVS.Diagram.Data;
using VPX = VpxClient.Common;
using QuabeVia;
using VmomiSupport;

namespace VpxClient.DVS
{
   #region

   /// <summary>
   /// Summary view of DVS
   /// </summary>
   public partial class Summary : VpxClientCommon.ViewData
   {
      #region Constants
      /// <summary>
      /// Built in the constructor and placed in column 1 of mNPTTableLayoutPanel. Its Tag carries
      /// the switch capability that UpdateNPTState stored, for the click handler to read.
      /// </summary>
      private InfoButton mNPTInfoButton;

      /// <summary>
      /// Right margin between notes title, when edit button is enabled.
      /// </summary>
      private const int NOTES_EDIT_BUTTON_RIGHT_MARGIN = 2;

      /// <summary>
      /// Command ids stored as each CommandListItem's Tag; mCommandList_ItemClicked compares the
      /// clicked item's Tag against them to pick the action.
      /// </summary>
      private const string ID_NEWPORTGROUP = "NewPortGroup";
      private const string ID_MANAGEPORTGROUP = "ManagePortGroup";
      private const string ID_ADDHOST = "AddHost";
      private const string ID_MANAGEHOST = "ManageHost";
      private const string ID_PROPERTIES = "Properties";
      private const string ID_MIGRATE = "Migrate";

      #endregion Constants

      #region Members for Updating Data

      /// <summary>
      /// Created lazily by UpdateConfigIssues on the first ConfigIssue update and reused
      /// afterwards.
      /// </summary>
      private ConfigIssueView mConfigIssueList = null;
      /// <summary>
      /// Set from OnFirstVimContext and again from RefreshManagedObjectRelatedData; the command
      /// handlers do nothing while it is null.
      /// </summary>
      private Vmomi.DistributedVirtualSwitch mDVS = null;
      /// <summary>
      /// Latest Summary value from the property collector; null until the first update arrives,
      /// which keeps the upgrade link hidden.
      /// </summary>
      private Vmomi.DistributedVirtualSwitch.Summary mSummary = null;

      /// <summary>
      /// Created in InitCommandList; OnDisabledMethodChange changes their Visible flags, so those
      /// items must exist before a permissions update arrives.
      /// </summary>
      private CommandListItem mCommandAddHost = null;
      private CommandListItem mCommandManageHosts = null;
      private CommandListItem mCommandNewPG = null;
      private CommandListItem mCommandManagePG = null;
      private CommandListItem mCommandProperties = null;
      private CommandListItem mCommandBulkMigrateVMs = null;

      /// <summary>
      /// The most recent FetchPortKeys call. DisconnectedPortKeysFetched ignores any completion
      /// that is not this one, so an older, slower fetch cannot overwrite newer results.
      /// </summary>
      private QuabeVia.MethodInvocation mPendingFetchPortKeys = null;
      /// <summary>
      /// Port count seen in the previous summary. It is reset to -1 on an object change so that the
      /// next summary always differs from it and starts a fresh fetch.
      /// </summary>
      private int mTotalPorts = 0;
      /// <summary>
      /// Environment.TickCount recorded when the last fetch completed; null means no fetch has
      /// completed yet, which forces a refresh.
      /// </summary>
      private int? mLastFreePortsRefresh = null;
      /// <summary>
      /// Used as a set of free port keys; only the keys matter, and its Count is the number shown
      /// as available ports.
      /// </summary>
      private Dictionary<string, bool> mFreePortKeysMap = new Dictionary<string, bool>();
      private Vmomi.Dvs.ProductSpecArray mSupportedDvsSpecs = null;
      /// <summary>
      /// Kept so OnRetrieveSupportedProductSpecs can ignore callbacks from queries started for an
      /// earlier switch.
      /// </summary>
      private MethodInvocation mRetrieveSupportedProductSpecsMethodInvocation = null;
      #endregion Members for Updating Data

      /// <summary>
      /// Constructor, takes in a pointer to the immediate parent container.
      /// </summary>
      public Summary()
      {
         // The designer layout must exist first, because the steps below size, add to and hide
         // controls it creates.
         InitializeComponent();
         mPictureBoxEdit.Image = VpxClient.Common.Localization.Resource.GetImage("icons/edit");
         mUpgradePictureBox.Image = Resource.GetImage("icons/warning");

         // mDVS is still null here, so ShowHideNPTStatus below hides the NPT row until a switch is
         // selected.
         mNPTInfoButton = new InfoButton();
         mNPTInfoButton.Dock = System.Windows.Forms.DockStyle.Left;
         mNPTTableLayoutPanel.Controls.Add(mNPTInfoButton, 1, 0);
         mNPTInfoButton.Click += new EventHandler(mNPTInfoButton_Click);
         mNPTInfoButton.Enabled = true;
         mNPTInfoButton.Visible = false;
         ShowHideNPTStatus();
         // Keeps the upgrade icon and link hidden until the supported specs and the summary can be
         // compared.
         ShowHideUpgradeCommand(false);

         // tweak for localization
         TweakUiLayout();
         // Header texts are replaced with localized strings after TweakUiLayout has adjusted
         // positions.
         mGeneralPanel.HeaderText = VpxClient.Common.Localization.Resource.GetString("DVS.Summary.General");
         mCommandsPanel.HeaderText = VpxClient.Common.Localization.Resource.GetString("DVS.Summary.Commands");
         mNotesPanel.HeaderText = VpxClient.Common.Localization.Resource.GetString("DVS.Summary.Notes");
      }

      /// <summary>
      /// Property spec to be used for context information such as selected entity, current perspective etc.
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Requests only the DistributedVirtualSwitch type, so OnFirstVimContext can expect the
            // switch as the first value of VimContext.Data.
            EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl imp = new EvteTo.Vim.Ui.Framework.DynamicPropertySpecImpl();
            imp.AddPropertyId(typeof(Vmomi.DistributedVirtualSwitch));
            return imp;
         }
      }

      #region "Overrides"

      /// <summary>
      /// Called by dynamics when initial VimContext updates are done.
      /// </summary>
      public override void OnFirstVimContext()
      {
         // Takes the switch from the first context value only when that value is a switch;
         // otherwise mDVS keeps its earlier value.
         DynamicPropertySet conData = VimContext.Data;
         if (conData != null && conData.Values.Length > 0)
         {
            if (conData.Values[0] is Vmomi.DistributedVirtualSwitch)
            {
               mDVS = conData.Values[0] as Vmomi.DistributedVirtualSwitch;
            }
         }
         // The command items are built before base.OnFirstVimContext runs.
         InitCommandList();
         base.OnFirstVimContext();

      }

      /// <summary>
      /// Called when selected DVS managed object has changed.
      /// </summary>
      protected override void RefreshManagedObjectRelatedData()
      {
         // Any other type of managed object skips all switch-specific setup but still reaches the
         // base call.
         if (mManagedObject != null && mManagedObject is Vmomi.DistributedVirtualSwitch)
         {
            mDVS = mManagedObject as Vmomi.DistributedVirtualSwitch;
            // Every permission change for this switch goes to OnDisabledMethodChange, which shows
            // or hides the commands and enables the edit and upgrade links.
            mDVS.Service.PermissionsManager.AddHandler(mDVS,
               new NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>(OnDisabledMethodChange));

            Vmomi.Dvs.DistributedVirtualSwitchManager dvsMgr = mDVS.Service.ServiceInstanceContent.DvSwitchManager;
            // The supported specs arrive later in OnRetrieveSupportedProductSpecs; the invocation
            // is saved so callbacks from earlier calls can be told apart.
            mRetrieveSupportedProductSpecsMethodInvocation =
               dvsMgr.QuerySupportedSwitchSpec(null, OnRetrieveSupportedProductSpecs);

            CreateSummaryFilter();

            // Port connect and disconnect events adjust the free-port set without a full fetch;
            // the filter is initialized asynchronously with a 30,000 ms (30 s) argument.
            EventDispatcher dataCollector = EventDispatcher.GetInstance(VimContext);
            if (dataCollector != null)
            {
               dataCollector.RegisterEventCallback(typeof(Vmomi.Event.DvsPortConnectedEvent), DvsPortConnected);
               dataCollector.RegisterEventCallback(typeof(Vmomi.Event.DvsPortDisconnectedEvent), DvsPortDisconnected);
               dataCollector.InitializeFilterAsync(mDVS, 30 * 1000, null); //30 sec
            }

            // Resets free-port state for the new switch: with no refresh time and a total of -1,
            // the next RefreshSummary fetches port keys whatever NumPorts is.
            mLastFreePortsRefresh = null;
            mTotalPorts = -1;
            mFreePortKeysMap.Clear();

            ShowHideNPTStatus();
            // The capability comes from the switch's inventory node; when no node is found, a null
            // capability makes UpdateNPTState show the no-data text.
            if (IsNPTStatusVisible())
            {
               Vmomi.DistributedVirtualSwitch.Capability dvsCapability = null;
               var dvsNode = (VmomiSupport.DVSNode)base.VIService.Inventory.GetNode(mDVS);
               if (dvsNode != null)
                  dvsCapability = dvsNode.Capability;
               UpdateNPTState(dvsCapability);
            }
         }
         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Called when selected DVS managed object is going to change.
      /// </summary>
      protected override void CleanupManagedObjectRelatedData()
      {
         // Nothing was registered for a null switch, so there is nothing to undo.
         if (mDVS == null)
            return;
         // Uses the same switch and handler method as the AddHandler call in
         // RefreshManagedObjectRelatedData.
         mDVS.Service.PermissionsManager.RemoveHandler(mDVS, new NotifyHandler<VmomiSupport.EntityDisabilityUpdateArgs>(OnDisabledMethodChange));
         RemoveConfigIssuesIfAny();
         // Clearing the specs stops the previous switch's spec list from driving the upgrade link
         // for the next switch.
         mSupportedDvsSpecs = null;
         base.CleanupManagedObjectRelatedData();
      }

      #endregion "Overrides"

      /// <summary>
      /// Does nothing when the NPT feature is hidden. Otherwise it shows the display status and the
      /// info button when the capability carries NPT info, and the no-data text without the button
      /// when it does not.
      /// </summary>
      private void UpdateNPTState(Vmomi.DistributedVirtualSwitch.Capability dvsCapability)
      {
         if (VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible())
         {
            if (dvsCapability != null
               && VpxClient.NetworkPassthrough.Util.IsNPTInfoAvailable(dvsCapability))
            {
               // The click handler reads the capability back from this Tag to fill the popup.
               mNPTInfoButton.Tag = dvsCapability;
               mNPTLabel.Text = VpxClient.NetworkPassthrough.Util.GetNPTDisplayStatus(dvsCapability);
               mNPTInfoButton.Visible = true;
            }
            else
            {
               mNPTLabel.Text = Resource.GetString("vpxClient.NoData");
               mNPTInfoButton.Visible = false;
            }
         }
      }

      #region Callback Handlers

      /// <summary>
      /// Each command is visible only when its switch method is not in DisabledMethods and the
      /// matching Helper check passes. Reconfigure governs the host, port-group management,
      /// properties and notes controls, AddPortgroups governs new port group, and
      /// PerformProductSpecOperation governs the upgrade link.
      /// </summary>
      private void OnDisabledMethodChange(EntityDisabilityUpdateArgs e)
      {
         mCommandAddHost.Visible = !(e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure)) &&
               VPX.Util.Helper.ShowAddHostCommandInDVS(mDVS);

         mCommandManageHosts.Visible = !(e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure)) &&
               VPX.Util.Helper.ShowManageHostCommandInDVS(mDVS);

         mCommandNewPG.Visible = !e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.AddPortgroups) &&
               VPX.Util.Helper.ShowCreateDVPortGroupCommandInDVS(mDVS);

         mCommandManagePG.Visible = !e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure) &&
               VPX.Util.Helper.ShowManageDVPortGroupCommandInDvs(mDVS);

         mCommandProperties.Visible = !e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure) &&
               VPX.Util.Helper.ShowEditCommandInDVS(mDVS);

         // This only enables or disables the link; whether it is visible is decided by
         // ShowHideUpgradeCommand.
         EnableDisableUpgradeCommand(
               !e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PerformProductSpecOperation) &&
               VPX.Util.Helper.ShowEditCommandInDVS(mDVS));

         mButtonEdit.Enabled = !e.DisabledMethods.Contains(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.Reconfigure) &&
               VPX.Util.Helper.ShowEditNotesCommandInDVS(mDVS);

         // Visibility changes alter the list's height, so items are laid out again and the panel
         // is shrunk to fit before the list is repainted.
         mCommandList.LayoutItems();
         mCommandsPanel.ShrinkWrap();
         Helper.SetRedraw(mCommandList.Handle, 1);
         mCommandList.Invalidate(true);
      }

      /// <summary>
      /// Only the callback for the current query is used. On error the specs stay null and the
      /// upgrade link stays hidden.
      /// </summary>
      private void OnRetrieveSupportedProductSpecs(QuabeVia.MethodInvocation mi)
      {
         if (mi != null && this.mRetrieveSupportedProductSpecsMethodInvocation == mi)
         {
            if (mi.Error != null)
            {
               Log.Trace(mi.Error);
               return;
            }
            this.mSupportedDvsSpecs = mi.ReturnValue as Vmomi.Dvs.ProductSpecArray;
            ShowHideUpgradeCommand();
         }
      }

      /// <summary>
      /// Needs both the supported specs and the summary; both OnRetrieveSupportedProductSpecs and
      /// OnUpdates call it, so whichever arrives second decides. For example, with the summary at
      /// version V1 and a supported spec of the same vendor at a version that compares greater than
      /// V1, show becomes true.
      /// </summary>
      private void ShowHideUpgradeCommand()
      {
         bool show = false;
         if (mSupportedDvsSpecs != null && mSummary != null && mSummary.ProductInfo != null)
         {
            Vmomi.Dvs.ProductSpec summarySpec = mSummary.ProductInfo;
            foreach (Vmomi.Dvs.ProductSpec spec in mSupportedDvsSpecs)
            {
               // If a higher version of the same vendor is supported, show the upgrade command.
               if (spec.Vendor == summarySpec.Vendor && spec.Version.CompareTo(summarySpec.Version) > 0)
               {
                  show = true;
                  break;
               }
            }
         }
         ShowHideUpgradeCommand(show);
      }

      /// <summary>
      /// Toggles the warning icon and the link together; the version label in the same flow panel
      /// stays visible.
      /// </summary>
      private void ShowHideUpgradeCommand(bool show)
      {
         mUpgradePictureBox.Visible = show;
         mUpradeLinkLbl.Visible = show;
      }

      #endregion Callback Handlers

      #region Layout maintenance

      /// <summary>
      /// True only when the feature is visible and the switch is a
      /// Vmomi.Dvs.EvtetoDistributedVirtualSwitch; a null switch gives false.
      /// </summary>
      private bool IsNPTStatusVisible()
      {
         return VpxClient.NetworkPassthrough.Util.IsNPTFeatureVisible() &&
               mDVS is Vmomi.Dvs.EvtetoDistributedVirtualSwitch;
      }

      private void ShowHideNPTStatus()
      {
         if (!IsNPTStatusVisible())
         {
            staticNPT.Visible = false;
            mNPTTableLayoutPanel.Visible = false;
         }
         else
         {
            staticNPT.Visible = true;
            mNPTTableLayoutPanel.Visible = true;
         }
         // Showing or hiding the row changes the content height, so the General panel is shrunk to
         // fit again.
         mGeneralPanel.ShrinkWrap();
      }

      /// <summary>
      /// Enables or disables the upgrade link.
      /// </summary>
      private void EnableDisableUpgradeCommand(bool isEnabled)
      {
         // The link's Visible flag is untouched; ShowHideUpgradeCommand handles it.
         mUpradeLinkLbl.Enabled = isEnabled;
      }
      #endregion

      #region Command List

      /// <summary>
      /// Images are added in this order, so their indices are 0 add host, 1 manage hosts, 2 new
      /// port group, 3 switch edit, 4 VM migrate and 5 port group edit; each item below refers to
      /// its icon by that index.
      /// </summary>
      private void InitCommandList()
      {
         ImageList imageList = new ImageList();
         imageList.ImageSize = new Size(16, 16);
         imageList.ColorDepth = ColorDepth.Depth16Bit;

         imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/dvs-addhost"));
         imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/dvs-managehosts"));
         imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/dvportgroup-new"));
         imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/dvs-edit"));
         imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/vm-migrate"));
         imageList.Images.Add(VpxClient.Common.Localization.Resource.GetImage("icons/dvportgroup-edit"));

         mCommandList.ImageList = imageList;

         mCommandAddHost = new CommandListItem(VpxClient.Common.Localization.Resource.GetString("DVS.Summary.AddHost"), 0, ID_ADDHOST);
         mCommandList.Items.Add(mCommandAddHost);

         mCommandManageHosts = new CommandListItem(VpxClient.Common.Localization.Resource.GetString("DVS.Summary.ManageHosts"), 1, ID_MANAGEHOST);
         mCommandList.Items.Add(mCommandManageHosts);

         mCommandNewPG = new CommandListItem(VpxClient.Common.Localization.Resource.GetString("DVS.Summary.NewPortGroup"), 2, ID_NEWPORTGROUP);
         mCommandList.Items.Add(mCommandNewPG);

         // Manage port groups uses index 5 and is added before Properties, which uses index 3, so
         // list order and image order differ.
         mCommandManagePG = new CommandListItem(VpxClient.Common.Localization.Resource.GetString("DVS.Summary.ManagePortGroups"), 5, ID_MANAGEPORTGROUP);
         mCommandList.Items.Add(mCommandManagePG);

         mCommandProperties = new CommandListItem(VpxClient.Common.Localization.Resource.GetString("DVS.Summary.Properties"), 3, ID_PROPERTIES);
         mCommandList.Items.Add(mCommandProperties);

         mCommandBulkMigrateVMs = new CommandListItem(VpxClient.Common.Localization.Resource.GetString("Migrate.VMNetworking"), 4, ID_MIGRATE);
         mCommandList.Items.Add(mCommandBulkMigrateVMs);

         mCommandList.ItemClicked += new CommandList.CommandListItemClickedEventHandler(mCommandList_ItemClicked);
      }

      /// <summary>
      /// Updates the list of Configuration Issues.
      /// </summary>
      private void UpdateConfigIssues(Vmomi.Event.EventArray issues)
      {
         // Created once and kept; later updates reuse the same view.
         if (mConfigIssueList == null)
         {
            // create the config issue list.
            mConfigIssueList = new ConfigIssueView();
         }
         // The VimContext is reassigned on every update, so the view always sees the current
         // context.
         mConfigIssueList.VimContext = VimContext;

         // The view places its content in mPnlConfigIssue; the padding step below then depends on
         // whether it ended up parented and with a height.
         mConfigIssueList.UpdateConfigIssues(mPnlConfigIssue,
            712,
            issues);

         ArrangeConfigIssueList();
      }

      /// <summary>
      /// Removes config issue is any
      /// </summary>
      private void RemoveConfigIssuesIfAny()
      {
         // The view is asked to clear its issues, and the padding is then recalculated.
         if (mConfigIssueList != null)
            mConfigIssueList.RemoveConfigIssuesIfAny();

         ArrangeConfigIssueList();
      }

      /// <summary>
      /// Adds 5 px of bottom padding under the issue panel only while the view is parented and has
      /// a positive height; with no view the padding is left unchanged.
      /// </summary>
      private void ArrangeConfigIssueList()
      {
         if (mConfigIssueList != null)
         {
            if (mConfigIssueList.Parent != null && mConfigIssueList.Height > 0)
               mPnlConfigIssue.Padding = new System.Windows.Forms.Padding(0, 0, 0, 5);
            else
               mPnlConfigIssue.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
         }
      }

      #endregion Config Issue List

      #region Diagram event handlers

      /// <summary>
      /// Ports whose connectee type is pnic are skipped. For other ports the key leaves the free
      /// set, and the label changes only when the key was present in it.
      /// </summary>
      private void DvsPortConnected(Vmomi.Event.Event dvsEvent)
      {
         if (dvsEvent is Vmomi.Event.DvsPortConnectedEvent)
         {
            Vmomi.Event.DvsPortConnectedEvent portEvent = dvsEvent as Vmomi.Event.DvsPortConnectedEvent;
            if (portEvent.Connectee == null || portEvent.Connectee.Type != TypeOps.ServerGivenEnumName(Vmomi.Dvs.PortConnectee.ConnecteeType.pnic))
            {
               if (this.mFreePortKeysMap.Remove(portEvent.PortKey))
               {
                  this.mAvailablePortsLbl.Text = this.mFreePortKeysMap.Count.ToString();
               }
            }
         }
      }

      /// <summary>
      /// Re-adds the key to the free set (a key already present is just overwritten, so nothing is
      /// counted twice), again skipping pnic connectees, and refreshes the count.
      /// </summary>
      private void DvsPortDisconnected(Vmomi.Event.Event dvsEvent)
      {
         if (dvsEvent is Vmomi.Event.DvsPortDisconnectedEvent)
         {
            Vmomi.Event.DvsPortDisconnectedEvent portEvent = dvsEvent as Vmomi.Event.DvsPortDisconnectedEvent;
            if (portEvent.Connectee == null || portEvent.Connectee.Type != TypeOps.ServerGivenEnumName(Vmomi.Dvs.PortConnectee.ConnecteeType.pnic))
            {
               this.mFreePortKeysMap[portEvent.PortKey] = true;
               this.mAvailablePortsLbl.Text = this.mFreePortKeysMap.Count.ToString();
            }
         }
      }

      #endregion

      #region User Event Handlers

      /// <summary>
      /// A click on an item whose Tag is not a string, or while no switch is set, does nothing. An
      /// exception from a command is shown in a dialog instead of propagating.
      /// </summary>
      private void mCommandList_ItemClicked(object sender, CommandListItem item)
      {
         try
         {
            string cmd = item.Tag as string;
            if (cmd == null || mDVS == null)
               return;
            if (cmd == ID_ADDHOST)
            {
               VpxClient.Common.UiCommands.DistributedVirtualSwitch.AddHost(mDVS);
            }
            else if (cmd == ID_MANAGEHOST)
            {
               VpxClient.Common.UiCommands.DistributedVirtualSwitch.ManageHosts(mDVS);
            }
            else if (cmd == ID_NEWPORTGROUP)
            {
               VpxClient.Common.UiCommands.DistributedVirtualSwitch.CreateDVPortGroup(mDVS);
            }
            else if (cmd == ID_MANAGEPORTGROUP)
            {
               VpxClient.Common.UiCommands.DistributedVirtualSwitch.ManagePortGroups(mDVS);
            }
            else if (cmd == ID_PROPERTIES)
            {
               VpxClient.Common.UiCommands.DistributedVirtualSwitch.EditDVS(mDVS);
            }
            else if (cmd == ID_MIGRATE)
            {
               VpxClient.Common.UiCommands.DistributedVirtualSwitch.MigrateVMs(mDVS);
            }
         }
         catch (Exception ex)
         {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
         }
      }

      #endregion

      #region PropertyCollector

      /// <summary>
      /// Watches the switch's Summary, Portgroup, Config.ConfigVersion and ConfigIssue properties;
      /// OnUpdates receives the changes.
      /// </summary>
      private void CreateSummaryFilter()
      {
         Vmomi.Core.PropertyCollector.FilterSpec filterSpec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec objSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         objSpec.Obj = mDVS;
         filterSpec.ObjectSet.Append(objSpec);
         Vmomi.Core.PropertyCollector.PropertySpec propSpec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
         propSpec.Type = typeof(Vmomi.DistributedVirtualSwitch);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Portgroup);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Config.ConfigVersion);
         propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.ConfigIssue);

         // AlarmActionsEnabled is requested only when the inventory is not single-host, so the
         // alarm-actions labels are driven only in that case.
         if (!mVimContext.Service.Inventory.IsSingleHost)
            propSpec.PathSet.Append(VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.AlarmActionsEnabled);

         filterSpec.PropSet.Append(propSpec);
         base.CreateFilter(filterSpec);
      }

      /// <summary>
      /// Walks every filter update, object update and change in turn, dispatching on the property
      /// path; ConfigVersion changes match no branch and are ignored.
      /// </summary>
      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray oUpdates = fUpdate.ObjectSet;
            foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in oUpdates)
            {
               foreach (Vmomi.Core.PropertyCollector.Change change in oUpdate.ChangeSet)
               {
                  // A Summary change is not null-checked: a non-Summary or null value makes
                  // mSummary null, and RefreshSummary then returns early while the upgrade link is
                  // hidden.
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Summary_)
                  {
                     mSummary = change.Val as Vmomi.DistributedVirtualSwitch.Summary;
                     RefreshSummary();
                     ShowHideUpgradeCommand();
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.AlarmActionsEnabled &&
                        change.Val != null)
                  {
                     // The alarm-actions label and its disabled text appear only when the value is
                     // false, that is when alarm actions are turned off.
                     staticAlarmActions.Visible = !(bool)change.Val;
                     staticDisabled.Visible = !(bool)change.Val;
                     mGeneralPanel.ShrinkWrap();
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.Portgroup &&
                        change.Val != null)
                  {
                     Vmomi.Dvs.DistributedVirtualPortgroupArray pgs = change.Val as Vmomi.Dvs.DistributedVirtualPortgroupArray;
                     if (pgs != null)
                     {
                        mNumNetworksLbl.Text = pgs.Count.ToString();
                     }
                  }
                  else if (change.Name == VmomiSupport.MetaTypes.Vmomi.DistributedVirtualSwitch.PropertyPath.ConfigIssue &&
                        change.Val != null)
                  {
                     // The value is cast directly to an EventArray; an empty array still goes to
                     // the config-issue view.
                     UpdateConfigIssues((Vmomi.Event.EventArray)change.Val);
                  }
               }
            }
         }
      }

      /// <summary>
      /// Fills the labels from mSummary, with empty strings for a missing ProductInfo and "0" for
      /// missing host or VM lists.
      /// </summary>
      private void RefreshSummary()
      {
         if (mSummary == null)
            return;

         if (mSummary.ProductInfo != null)
         {
            mManufacturerLbl.Text = mSummary.ProductInfo.Vendor;
            mVersionLbl.Text = Util.GetDVSVersionDisplayString(mSummary.ProductInfo);
         }
         else
         {
            mManufacturerLbl.Text = String.Empty;
            mVersionLbl.Text = String.Empty;
         }

         // True when NumPorts differs from the previous value, which includes the first summary
         // after an object change, since mTotalPorts was reset to -1.
         bool firstTimeTotalPortRefresh = mSummary.NumPorts != mTotalPorts;
         mTotalPorts = mSummary.NumPorts;
         mNumTotalPortsLbl.Text = mSummary.NumPorts.ToString();

         if (mSummary.HostMember != null)
            mNumHostsLbl.Text = mSummary.HostMember.Count.ToString();
         else
            mNumHostsLbl.Text = "0";
         if (mSummary.Vm != null)
            mNumVMLbl.Text = mSummary.Vm.Count.ToString();
         else
            mNumVMLbl.Text = "0";

         // Fetches the keys of ports that are neither connected nor uplinks. The label is blanked
         // until DisconnectedPortKeysFetched fills it in, and a newer fetch replaces
         // mPendingFetchPortKeys so that older results are dropped.
         if (firstTimeTotalPortRefresh || AvailablePortsUpdatePeriodElapsed())
         {
            //now also refresh the available ports
            Vmomi.Dvs.PortCriteria filterCriteria = Vmomi.Dvs.PortCriteria.NewInstance();
            filterCriteria.Connected = false;
            filterCriteria.UplinkPort = false;
            mPendingFetchPortKeys = mDVS.FetchPortKeys(filterCriteria, DisconnectedPortKeysFetched);
            mAvailablePortsLbl.Text = String.Empty;
         }

         // Descriptions are converted to CR LF line breaks; a null or empty description clears the
         // notes box.
         if (!String.IsNullOrEmpty(mSummary.Description))
            //for windows platform, the line-breaker should be "\r\n"
            mTextNotes.Text = StringOps.ToCrLf(mSummary.Description);
         else
            mTextNotes.Text = string.Empty;
      }

      /// <summary>
      /// Returns true when no fetch has completed yet, or when more than 5 minutes have passed.
      /// Environment.TickCount wraps from int.MaxValue to int.MinValue, which the else branch
      /// handles. For example, with last = 2,147,000,000 and now = -2,147,000,000: 483,648 +
      /// 2,147,483,647 - 2,147,000,000 = 967,295 ms, about 16.1 minutes, so the result is true.
      /// </summary>
      private bool AvailablePortsUpdatePeriodElapsed()
      {
         if (!mLastFreePortsRefresh.HasValue)
            return true;
         int lastFreePortsRefresh = mLastFreePortsRefresh.Value;
         int now = Environment.TickCount;

         // The fetch should happen at most once every 5 minutes.
         double minutes = 0;
         if (now >= lastFreePortsRefresh)
         {
            minutes = (now - lastFreePortsRefresh) / (1000.0 * 60);
         }
         else
         {
            // Rolled over int.MaxValue
            long timeInMilliSeconds = (long)now - (long)(int.MinValue) + (long)(int.MaxValue) - lastFreePortsRefresh;
            minutes = timeInMilliSeconds / (1000.0 * 60);
         }
         return (minutes > 5);
      }

      /// <summary>
      /// Stale completions return before the timestamp is set. The time is recorded before the
      /// error checks, so even a failed fetch starts a new 5-minute period.
      /// </summary>
      private void DisconnectedPortKeysFetched(QuabeVia.MethodInvocation mi)
      {
         if (mPendingFetchPortKeys != mi)
            return;
         mLastFreePortsRefresh = Environment.TickCount;
         if (mi == null)
            return;
         if (mi.Error != null)
         {
            // A ManagedObjectNotFound fault is only logged and processing continues: the set is
            // rebuilt from whatever ReturnValue holds, and a value that is not a StringArray
            // leaves it empty. Any other error shows a dialog and returns, leaving the label
            // blank.
            if (mi.Error is Vmomi.Fault.ManagedObjectNotFound)
               Log.Trace(mi.Error);
            else
            {
               Dialogs.ShowException(mi.Error);
               return;
            }
         }
         QuabeVia.StringArray portKeys = mi.ReturnValue as QuabeVia.StringArray;
         // Replaces the whole set, so keys added by connect or disconnect events before this fetch
         // completed are discarded.
         mFreePortKeysMap.Clear();
         if (portKeys != null)
         {
            foreach (string portKey in portKeys)
            {
               mFreePortKeysMap[portKey] = true;
            }
         }
         mAvailablePortsLbl.Text = mFreePortKeysMap.Count.ToString();
      }

      #endregion PropertyCollector

      #region Notes

      /// <summary>
      /// Passes an empty string when no summary or description is available yet.
      /// </summary>
      private void mButtonEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         string desc = "";

         if (mSummary != null && mSummary.Description != null)
         {
            desc = mSummary.Description;
         }
         VpxClient.Common.UiCommands.DistributedVirtualSwitch.EditDescription(mDVS, desc);
      }
      #endregion Notes

      #region npt
      /// <summary>
      /// Handler for Click events for mNPTInfoButton.
      /// </summary>
      private void mNPTInfoButton_Click(object sender, EventArgs e)
      {
         // The Tag is null if UpdateNPTState never found NPT info; the button is visible only when
         // it did.
         var dvsCapability = mNPTInfoButton.Tag as Vmomi.DistributedVirtualSwitch.Capability;

         // Open up the bubble.
         FormPopupNPTDVS formPopup = new FormPopupNPTDVS(mNPTInfoButton, dvsCapability);
         formPopup.Show((InfoButton)sender);
      }
      #endregion npt

      #region localization
      /// <summary>
      /// Usually you do not NEED to tweak the layout for localizations but in cases where you have bigger text after localization. This
      /// method addresses the tweaks required for all of the panels in general perspective screen
      /// </summary>
      private void TweakUiLayout()
      {
         // for edit button
         // localization related layout change
         if ((mButtonEdit.Right) > (mNotesPanel.Width - NOTES_EDIT_BUTTON_RIGHT_MARGIN))
         {
            // For example, with a notes panel 352 px wide and a margin of 2, the limit is 350; a
            // button whose right edge is 360 gives move = 10, and the button and its icon both
            // shift 10 px left so they stay aligned.
            int move = (mButtonEdit.Right) - (mNotesPanel.Width - NOTES_EDIT_BUTTON_RIGHT_MARGIN);
            mButtonEdit.Left -= move;
            mPictureBoxEdit.Left -= move;
         }
      }
      #endregion localization

      private void mUpradeLinkLbl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The link is visible only after ShowHideUpgradeCommand has seen a non-null mSummary, so
         // the current summary goes to the upgrade command.
         VpxClient.Common.UiCommands.DistributedVirtualSwitch.UpgradeDVS(mDVS, mSummary);
      }

   }
   #endregion
}
