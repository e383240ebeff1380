/*
 * Wizard page that lists hosts and their PNics so the user can choose which hosts join a
 * distributed switch and which PNics to assign, with an optional uplink port group for each. Each
 * activation asks the mediator for hosts asynchronously and shows a loading state until
 * HostsRetrieved supplies them. In ManageHosts mode, toggling a marked PNic checkbox starts an
 * asynchronous iSCSI status query. BeginValidateData holds back validation until
 * QueryPnicIscsiStatusComplete sees the last of those queries finish. ValidateData then walks the
 * tree, records hosts and PNics in the shared wizard configuration, checks the assignment and
 * resets the page configuration on any failure.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Collections.Specialized;


using VpxClient.DVS.DVSWizard.Engine;
using VpxClient.DVS.DVSWizard.Data;
using DvsLocalization = VpxClient.DVS.Localization;
using VWFP = EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.HostConfig.iSCSIInitiators;
using VpxClient.HostConfig.iSCSIInitiators.IscsiMigration;
using Message = VpxClient.HostConfig.iSCSIInitiators.IscsiMigration.Message;

namespace VpxClient.DVS.DVSWizard
{
   // MC_SelectHostsProxySwitches
   public class SelectHostsPage : TocWzPage, IDvsWizardColleague
   {
      /// <summary>
      /// Owning wizard. Its OpType chooses the texts, visible controls and validation path
      /// throughout the page.
      /// </summary>
      private DVSWizard mParent;
      /// <summary>
      /// Maps each unescaped uplink port group name to its key. Only real port groups are added,
      /// never the placeholder entry, so Count is the number of distinct named port groups.
      /// ValidateData uses it to turn the combo text back into a key.
      /// </summary>
      private Dictionary<String, String> mUplinkPGMap;
      /// <summary>
      /// Pending host fetch. HostsRetrieved drops callbacks carrying any other invocation, so only
      /// the latest fetch can fill the list.
      /// </summary>
      private QuabeVia.MethodInvocation mGetHostsMI;
      /// <summary>
      /// Guards the one-time column and panel setup in OnActivate.
      /// </summary>
      private bool mFirstActive = true;
      /// <summary>
      /// Port count last applied to all hosts through the settings link; null until set. It is
      /// cleared whenever a new host list replaces the old one.
      /// </summary>
      private int? mMaxProxySwitchPorts = null;
      /// <summary>
      /// Non-null while a Next press waits for iSCSI queries to finish; holds the args to complete
      /// once they do.
      /// </summary>
      private ValidatePageDataArgs mValidateDataArgs;
      private IDvsWizardMediator mDvsWizardMediator;
      /// <summary>
      /// Outstanding iSCSI status queries started from checkbox changes. Emptied on every
      /// activation, and validation is deferred while it has entries.
      /// </summary>
      readonly QuabeVia.Utils.Set<QuabeVia.MethodInvocation> mAsyncMISet = new QuabeVia.Utils.Set<QuabeVia.MethodInvocation>();

      public IDvsWizardMediator DvsWizardMediator
      {
         get { return mDvsWizardMediator; }
         set { mDvsWizardMediator = value; }
      }
      [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
      public HostTreeList HostTreeList
      {
         get { return this.mHostTreeList; }
      }

      public SelectHostsPage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Sets the TOC entry, title and subtitle for the wizard's OpType, then wires the tree list
      /// events. ManageHosts also hides both links and renames column 2, the PNic details column in
      /// the order the columns are added.
      /// </summary>
      public SelectHostsPage(TocWizard myBoss)
         : base(myBoss)
      {
         InitializeComponent();
         mParent = (DVSWizard)myBoss;
         // Lets the page defer validation while iSCSI queries are pending (see
         // SelectHostsPage_BeginValidateData).
         this.BeginValidateData += new ValidatePageDataEventHandler(SelectHostsPage_BeginValidateData);
         mUplinkPGMap = new Dictionary<String, String>();
         if (mParent.OpType == OperationType.AddHostToDVS)
         {
            mTocEntry = Localization.Resource.GetString("DVSWizard.AddHostToDVS.SelectHostsPage.TOCEntry");
            mTitle = Localization.Resource.GetString("DVSWizard.AddHostToDVS.SelectHostsPage.Title");
            mSubtitle = Localization.Resource.GetString("DVSWizard.AddHostToDVS.SelectHostsPage.Subtitle");
         }
         else if (mParent.OpType == OperationType.ManageHosts)
         {
            mTocEntry = Localization.Resource.GetString("DVSWizard.ManageHosts.SelectHostsPage.TOCEntry");
            mTitle = Localization.Resource.GetString("DVSWizard.ManageHosts.SelectHostsPage.Title");
            mSubtitle = Localization.Resource.GetString("DVSWizard.ManageHosts.SelectHostsPage.Subtitle");
            mIncompatibleHostsLink.Visible = false;
            mSettingsLink.Visible = false;
            mHostTreeList.ColumnsEx[2].Text = Localization.Resource.GetString("DVSWizard.ManageHosts.SelectHostsPage.PnicDetails");
         }
         else
         {
            mTocEntry = Localization.Resource.GetString("DVSWizard.CreateDVS.SelectHostsPage.TOCEntry");
            mTitle = Localization.Resource.GetString("DVSWizard.CreateDVS.SelectHostsPage.Title");
            mSubtitle = Localization.Resource.GetString("DVSWizard.CreateDVS.SelectHostsPage.Subtitle");

         }
         // Images are added in the order host, switch, NIC.
         mColumnHostOrPnic.AddColumnImage(DvsLocalization.Resource.GetImage("icons/host"));
         mColumnHostOrPnic.AddColumnImage(DvsLocalization.Resource.GetImage("icons/vswitch"));
         mColumnHostOrPnic.AddColumnImage(DvsLocalization.Resource.GetImage("hostConfig/nic"));
         // Both host-list events go to one handler that only refreshes the Next and settings-link
         // state.
         mHostTreeList.HostAddDone += new EventHandler(mHostTreeList_HostsUpdated);
         mHostTreeList.SelectedHostsChanged += new EventHandler(mHostTreeList_HostsUpdated);
         mHostTreeList.ViewHostSettingsClicked += new EventHandler<SelectedHostEventArgs>(mHostTreeList_ViewHostSettingsClicked);
      }

      /// <summary>
      /// Overridden to show/hide add later control and to get hosts
      /// </summary>
      public override void OnActivate()
      {
         // Each visit starts from a reset page configuration, with no deferred validation and no
         // tracked queries left from an earlier visit.
         DvsWizardMediator.ResetPageConfiguration(this);
         mValidateDataArgs = null;
         mAsyncMISet.Clear();
         if (mFirstActive)
         {
            Vmomi.ManagedEntity entity = mParent.ManagedEntity;
            if (mParent.OpType != OperationType.CreateDVS)
            {
               // The add-hosts-later radio panel only makes sense when creating a switch, so other
               // operations drop it the first time.
               Controls.Remove(mTopPanel);
            }
            bool uplinkEnabled = false;
            if (entity is Vmomi.DistributedVirtualSwitch)
            {
               DvsInfo dvsInfo = DvsWizardMediator.GetDvsInfo();
               if (dvsInfo != null)
               {
                  mUplinkPGMap.Clear();
                  if (dvsInfo.UplinkPortgroup != null)
                  {
                     uplinkEnabled = true;
                     StringCollection uplinkPGNames = new StringCollection();
                     // The first combo entry is the localized placeholder; ValidateData rejects a
                     // checked PNic whose uplink cell still shows this exact text.
                     uplinkPGNames.Add(DvsLocalization.Resource.GetString("DVSWizard.SelectHostsPage.SelectUplinkPG"));
                     // Loads all uplink port group nodes in one call so each GetNode below can
                     // read Name and Key.
                     Service.Inventory.GetNodes((QuabeVia.ManagedObject[])dvsInfo.UplinkPortgroup.ToArray());
                     foreach (Vmomi.Dvs.DistributedVirtualPortgroup uplink in dvsInfo.UplinkPortgroup)
                     {
                        VmomiSupport.DVPortgroupNode2 node = uplink.Service.Inventory.GetNode(uplink) as VmomiSupport.DVPortgroupNode2;
                        if (node != null && !String.IsNullOrEmpty(node.Name) && !String.IsNullOrEmpty(node.Key))
                        {
                           string name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(node.Name);
                           // A later port group with the same unescaped name is skipped, so the
                           // first key wins and Dictionary.Add cannot throw on a duplicate.
                           if (!uplinkPGNames.Contains(name))
                           {
                              uplinkPGNames.Add(name);
                              mUplinkPGMap.Add(name, node.Key);
                           }
                        }
                     }
                     mHostTreeList.UplinkPGNames = uplinkPGNames;
                  }
               }
            }
            // Column 3 is the uplink port group column. It is shown at its WidthEx of 140 only
            // when the switch has uplink port groups, otherwise hidden with zero width.
            if (uplinkEnabled)
            {
               this.mHostTreeList.ColumnsEx[3].Hidden = false;
               mHostTreeList.ColumnsEx[3].Width = mHostTreeList.ColumnsEx[3].WidthEx;
               // Editing is allowed only when there is a real choice. For example, one uplink port
               // group gives Count 1 and a fixed cell, while two give Count 2 and an editable
               // combo.
               mColumnUplinkPG.CanEdit = mUplinkPGMap.Count > 1;
            }
            else
            {
               this.mHostTreeList.ColumnsEx[3].Hidden = true;
               mHostTreeList.ColumnsEx[3].Width = 0;
            }
            mHostTreeList.OpType = mParent.OpType;
            mFirstActive = false;
         }
         // Hosts are fetched again on every activation. When an invocation comes back, the list is
         // emptied and marked loading until HostsRetrieved runs; a null invocation leaves the list
         // as it is.
         this.mGetHostsMI = DvsWizardMediator.GetHosts(mParent.ManagedEntity);
         if (this.mGetHostsMI != null)
         {
            mHostTreeList.Hosts = null;
            mHostTreeList.Loading = true;
         }
         SetButtonsEnabledState();
         base.OnActivate();
      }

      /// <summary>
      /// Called by the factory to indicate that the hosts have been retrieved
      /// </summary>
      /// <param name="mi"></param>
      /// <param name="hosts"></param>
      public void HostsRetrieved(QuabeVia.MethodInvocation mi, Vmomi.HostSystemArray hosts)
      {
         // A null invocation is accepted as a direct call; a non-null one that is not the current
         // fetch is stale and ignored.
         if (mi != null && mi != this.mGetHostsMI)
            return; //don't expect this call
         this.mGetHostsMI = null;
         // If the user has already left the page, the result is dropped, though mGetHostsMI is
         // still cleared.
         if (DvsWizardMediator.IsActivePage(this))
         {
            // Rebuilding only on a null or different host set keeps the existing checks when the
            // same hosts return. A changed set also discards the shared port count.
            if (hosts == null || !hosts.IsEquivalent(mHostTreeList.Hosts))
            {
               mHostTreeList.Hosts = hosts;
               mHostTreeList.AddItems();
               mMaxProxySwitchPorts = null;
            }
            SetButtonsEnabledState();
         }
      }

      /// <summary>
      /// Runs when an iSCSI query finishes. Unknown invocations are ignored. When the last tracked
      /// query completes and a validation is waiting, it stops the throbber, validates, re-enables
      /// the controls and completes the deferred args.
      /// </summary>
      public void QueryPnicIscsiStatusComplete(QuabeVia.MethodInvocation mi)
      {
         if (!mAsyncMISet.Contains(mi))
         {
            return;
         }
         // On an inactive page the invocation stays in the set; the next OnActivate clears it.
         if (DvsWizardMediator.IsActivePage(this))
         {
            mAsyncMISet.Remove(mi);
            if (mAsyncMISet.Count == 0 && mValidateDataArgs != null)
            {
               // The field is cleared before ValidateData runs, so nothing during validation sees
               // a still-pending request.
               ValidatePageDataArgs validateDataArgs = mValidateDataArgs;
               mValidateDataArgs = null;
               mWizard.StopThrobber();
               PageValidationResult result = ValidateData();
               SetPageControlsEnabledState(true);
               validateDataArgs.EndValidateData(result);
            }
         }
      }

      /// <summary>
      /// The tree list gets the first chance at dialog keys, such as for inline editing; unhandled
      /// keys fall through to the base class.
      /// </summary>
      protected override bool ProcessDialogKey(Keys keyData)
      {
         if (this.mHostTreeList.DoProcessKey(keyData))
         {
            return true;
         }
         return base.ProcessDialogKey(keyData);
      }

      private void mHostTreeList_HostsUpdated(object sender, EventArgs e)
      {
         if (!this.IsDisposed && DvsWizardMediator.IsActivePage(this))
         {
            SetButtonsEnabledState();
         }
      }

      /// <summary>
      /// Finds the host row whose host equals e.Host (the last match wins) and opens the
      /// single-host properties dialog seeded with that row's port count. OK stores the new
      /// NumPorts on that row only.
      /// </summary>
      private void mHostTreeList_ViewHostSettingsClicked(object sender, SelectedHostEventArgs e)
      {
         ListItemInfo selectedInfo = null;
         foreach (ListViewItem item in Util.EnumerateListViewItems(mHostTreeList.RootItemInfo))
         {
            ListItemInfo info = mHostTreeList.GetItemTag(item) as ListItemInfo;
            HostTreeList.ItemType type = mHostTreeList.GetItemType(info);
            if (type == HostTreeList.ItemType.Host && null != info && null != info.HostInfo && info.HostInfo.Host == e.Host)
            {
               selectedInfo = info;
            }
         }
         using (FormDvsHostProperties f = new FormDvsHostProperties(selectedInfo.MaxProxySwitchPorts))
         {
            f.CanShowRestartWarning = false;
            f.ConfigureMultipleHosts = false;
            if (f.ShowDialog() == DialogResult.OK)
            {
               selectedInfo.MaxProxySwitchPorts = f.NumPorts;
            }
         }
      }

      /// <summary>
      /// Next needs at least one selected host when hosts are mandatory: CreateDVS with "select
      /// hosts" chosen, or AddHostToDVS. Otherwise it only waits for loading to end. For example,
      /// CreateDVS with "add later" and a loaded list enables Next with zero hosts.
      /// </summary>
      private void SetButtonsEnabledState()
      {
         if ((mParent.OpType == OperationType.CreateDVS && mRadioSelectHost.Checked)
              || mParent.OpType == OperationType.AddHostToDVS)
         {
            mWizard.NextEnabled = mHostTreeList.SelectedHostsCount > 0 && !mHostTreeList.Loading;
         }
         else
         {
            mWizard.NextEnabled = !mHostTreeList.Loading;
         }
         mSettingsLink.Enabled = !mHostTreeList.Loading && mHostTreeList.Items.Count > 0;
         // When adding hosts, focus moves to Next as soon as it becomes usable.
         if (mParent.OpType == OperationType.AddHostToDVS && mWizard.NextEnabled)
         {
            mWizard.FocusNext();            
         }
      }

      /// <summary>
      /// Locks the page while a deferred validation waits, and unlocks it afterwards. The settings
      /// link still also needs a loaded, non-empty list.
      /// </summary>
      private void SetPageControlsEnabledState(bool enabled)
      {
         mHostTreeList.Enabled = enabled;
         mSettingsLink.Enabled = enabled && !mHostTreeList.Loading && mHostTreeList.Items.Count > 0;
         mIncompatibleHostsLink.Enabled = enabled;
         mTopPanel.Enabled = enabled;
      }

      /// <summary>
      /// Validate nicmaps before we move to the next page
      /// </summary>
      /// <returns></returns>
      public override PageValidationResult ValidateData()
      {
         // Choosing to add hosts later skips every tree check and only flags the configuration to
         // skip adding hosts.
         if (mParent.OpType == OperationType.CreateDVS && mRadioAddHostsLater.Checked)
         {
            DvsWizardMediator.DvsWizardConfiguration.SkipAddingHosts = true;
            return PageValidationResult.Success;
         }
         PageValidationResult result = PageValidationResult.Success;
         // Collects warnings for iSCSI-bound PNics being removed; they are shown only if every
         // other check passes.
         List<Message> messages = new List<Message>();
         try
         {
            // Checked host rows are added to the configuration, except in ManageHosts. PNic rows
            // with a device name are added or updated when checked, and removed when unchecked but
            // marked. Rows without a ListItemInfo are skipped.
            foreach (ListViewItem item in Util.EnumerateListViewItems(mHostTreeList.RootItemInfo))
            {
               ListItemInfo info = mHostTreeList.GetItemTag(item) as ListItemInfo;
               HostTreeList.ItemType type = mHostTreeList.GetItemType(info);
               Boolean chkd = mHostTreeList.IsItemChecked(item);
               if (info == null)
               {
                  continue;
               }
               else if (type == HostTreeList.ItemType.Host && chkd)
               {
                  if (mParent.OpType != OperationType.ManageHosts)
                  {
                     DvsWizardMediator.DvsWizardConfiguration.AddHost(info.HostInfo.Host, info.MaxProxySwitchPorts);
                  }
               }
               else if (type == HostTreeList.ItemType.PNic && info.PNic != null && !String.IsNullOrEmpty(info.PNic.Device))
               {
                  if (chkd)
                  {
                     String portgroupKey = null;
                     // More than three subitems means the row has an uplink port group cell at
                     // index 3, so a port group key must be read from it.
                     bool storeIsScsiBound = item.SubItems.Count > 3;
                     if (storeIsScsiBound)
                     {
                        // The placeholder is still selected: show an error, reopen the cell
                        // editor, fail, and stop walking the rows.
                        if (item.SubItems[3].Text == Localization.Resource.GetString("DVSWizard.SelectHostsPage.SelectUplinkPG"))
                        {
                           VpxClientCommon.Util.Dialogs.ShowError(Localization.Resource.GetString("DVSWizard.SelectHostsPage.NoUplinkPGError"));
                           mHostTreeList.CreateTextBox(item, 3);
                           result = PageValidationResult.Failure;
                           break;
                        }
                        // Turns the displayed name back into the port group key; the cell text has
                        // to be one of the names added in OnActivate.
                        portgroupKey = mUplinkPGMap[item.SubItems[3].Text];
                     }
                     //We should not call UpdatePnic() if this is a manage case
                     if (mParent.OpType != OperationType.ManageHosts || !info.MarkForSelection)
                     {
                        // Adds the PNic in every non-ManageHosts case and for unmarked rows in
                        // ManageHosts. portgroupKey stays null when the row has no uplink cell.
                        DvsWizardMediator.DvsWizardConfiguration.AddPnic(info.PNic.Device, info.HostInfo.Host, portgroupKey);
                     }
                     else  // mParent.OpType == OperationType.ManageHosts && chkd == true 
                     {
                        // Update the uplink port group only if the add nics check box was chkd.
                        if (storeIsScsiBound)
                        {
                           // Passes the row's current uplink key together with the newly chosen
                           // one so the configuration can record the move.
                           string puid = mHostTreeList.GetUplinkPortgroupKey(info);
                           DvsWizardMediator.DvsWizardConfiguration.UpdatePnic(info.PNic.Device, info.HostInfo.Host, puid, portgroupKey);
                        }
                     }
                  }
                  else
                  {
                     if (info.MarkForSelection)
                     {
                        // An unchecked row that is marked is being taken off the switch, so it is
                        // removed from the configuration.
                        DvsWizardMediator.DvsWizardConfiguration.RemovePnic(info.PNic.Device, info.HostInfo.Host);
                        //we check marked items only because checked or not there will be an iSCSI status
                        object status;
                        if (info.HostInfo.PnicIscsiStatusMap.TryGetValue(info.PNic.Device, out status))
                        {
                           // By this point the map entry should hold a finished status; a pending
                           // invocation here means a query was not resolved.
                           VpxDebug.Assert(!(status is QuabeVia.MethodInvocation), "QueryPnicIscsiStatus method invocation was not cleared properly");
                           if (status is Vmomi.Host.IscsiManager.IscsiStatus)
                           {
                              // The status is adapted with the in-use PNic fault type; only a
                              // bound result produces a warning naming the host and device.
                              IscsiStatusAdapter adapter = IscsiStatusAdapter.Adapt((Vmomi.Host.IscsiManager.IscsiStatus)status, typeof(Vmomi.Fault.IscsiFaultPnicInUse));
                              if (adapter.IsBound)
                              {
                                 Message message = new Message(info.HostInfo.HostName, String.Format(Localization.Resource.GetString("DVSWizard.SelectHostsPage.iSCSIPortBoundPnicWarning"), info.PNic.Device), Message.eMessageType.Warning, 0);
                                 messages.Add(message);
                              }
                           }
                        }
                     }
                  }
               }
            }
            if (result == PageValidationResult.Success)
            {
               // The overall PNic assignment is checked only if every row passed.
               DvsWizardConfiguration.HostPnicValidationResult nicMapResult = DvsWizardMediator.DvsWizardConfiguration.ValidatePnicAssignment();
               if (nicMapResult == DvsWizardConfiguration.HostPnicValidationResult.NoPnicForHost)
               {
                  // Missing PNics is only a warning. The Yes/No prompt defaults to No, which fails
                  // the page, while Yes goes on.
                  String warningId = mParent.OpType == OperationType.ManageHosts ? "DVSWizard.SelectHostsPage.ManageHosts.NoPnicSelected" : "DVSWizard.SelectHostsPage.NoPnicSelected";                  
                  String warning = Localization.Resource.GetString(warningId);
                  if (System.Windows.Forms.DialogResult.No == VpxClientCommon.Util.Dialogs.ShowWarning(warning, Localization.Resource.GetString("Common.Util.Warning"), MessageBoxButtons.YesNo, MessageBoxDefaultButton.Button2))
                  {
                     result = PageValidationResult.Failure;
                  }
               }
               else if (nicMapResult == DvsWizardConfiguration.HostPnicValidationResult.PnicsExceedUplinks)
               {
                  // More PNics than uplinks is a hard error; the page fails.
                  result = PageValidationResult.Failure;
                  VpxClientCommon.Util.Dialogs.ShowError(Localization.Resource.GetString("DVSWizard.SelectHostPage.UplinkError"), Localization.Resource.GetString("Common.Util.Error"));
               }
            }
            if (result == PageValidationResult.Success && messages.Count > 0)
            {
               // Shows the gathered iSCSI warnings; Cancel fails the page, any other result
               // proceeds.
               using (FormDVSWizardWarnings f = new FormDVSWizardWarnings())
               {
                  f.AddMessages(messages);
                  if (f.ShowDialog() == DialogResult.Cancel)
                  {
                     result = PageValidationResult.Failure;
                  }
               }
            }
         }
         catch (Exception e)
         {
            // Any exception turns into a failure and is logged instead of escaping to the wizard.
            result = PageValidationResult.Failure;
            QuabeVia.Utils.Log.Trace(e);
         }
         finally
         {
            if (result != PageValidationResult.Success)
            {
               // On failure the page configuration is reset through the mediator, as on
               // activation, so entries added during this pass are not kept.
               DvsWizardMediator.ResetPageConfiguration(this);
            }
         }
         return result;
      }
      /// <summary>
      /// Returns true to defer validation when iSCSI queries are still outstanding. It keeps the
      /// args, locks the page and starts the throbber; QueryPnicIscsiStatusComplete completes it
      /// later. With nothing pending it returns false and changes nothing.
      /// </summary>
      bool SelectHostsPage_BeginValidateData(ValidatePageDataArgs e)
      {
         if (mAsyncMISet.Count > 0)
         {
            SetPageControlsEnabledState(false);
            mValidateDataArgs = e;
            mWizard.StartThrobber();
            return true;
         }
         return false;
      }

      private void RadioSelectHost_CheckedChanged(object sender, EventArgs e)
      {
         // The host list is usable only with "select hosts" chosen, and the Next rule depends on
         // the same radio.
         mBottomPanel.Enabled = mRadioSelectHost.Checked;
         SetButtonsEnabledState();
      }

      private void mIncompatibleHostsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         Vmomi.Dvs.ProductSpec productSpec;
         // When creating, the product spec comes from the configuration being built; otherwise it
         // comes from the existing switch.
         if (mParent.OpType == OperationType.CreateDVS)
         {
            productSpec = DvsWizardMediator.DvsWizardConfiguration.ProductSpec;
         }
         else
         {
            productSpec = DvsWizardMediator.GetDvsInfo().ProductInfo;
         }
         VpxDebug.Assert(productSpec != null, "DVS product specification not set");
         // The dialog needs a datacenter: the managed entity itself when it is one, otherwise the
         // datacenter the inventory records for it.
         using (FormDVSIncompatibleHosts f = new FormDVSIncompatibleHosts(productSpec, mParent.ManagedEntity is Vmomi.Datacenter ? mParent.ManagedEntity : mParent.VimContext.Service.Inventory.DatacenterFor[mParent.ManagedEntity]))
         {
            f.ShowDialog();
         }
      }
      private void mSettingsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Sets one port count for all hosts. The dialog is seeded with the last shared value, and
         // OK copies NumPorts to the field and to every host row, overwriting any per-host value.
         using (FormDvsHostProperties f = new FormDvsHostProperties(mMaxProxySwitchPorts))
         {
            f.CanShowRestartWarning = false;
            f.ConfigureMultipleHosts = true;
            if (f.ShowDialog() == DialogResult.OK)
            {
               mMaxProxySwitchPorts = f.NumPorts;
               foreach (ListViewItem item in Util.EnumerateListViewItems(mHostTreeList.RootItemInfo))
               {
                  ListItemInfo info = mHostTreeList.GetItemTag(item) as ListItemInfo;
                  HostTreeList.ItemType type = mHostTreeList.GetItemType(info);
                  if (null != info && type == HostTreeList.ItemType.Host)
                  {
                     info.MaxProxySwitchPorts = mMaxProxySwitchPorts;
                  }
               }
            }
         }
      }

      /// <summary>
      /// In ManageHosts, toggling a marked PNic starts an iSCSI status query and tracks it. The
      /// answer is then available to ValidateData's bound-port warning, and validation waits for
      /// it.
      /// </summary>
      private void mHostTreeList_BeforeCheckBoxStateChanged(object sender, EvteTo.CustomControls.CheckBoxStateChangedEventArgs e)
      {
         if (mParent.OpType == OperationType.ManageHosts)
         {
            ListItemInfo info = mHostTreeList.GetItemTag(e.Item) as ListItemInfo;
            HostTreeList.ItemType type = mHostTreeList.GetItemType(info);
            if (null != info && type == HostTreeList.ItemType.PNic && null != info.HostInfo && null != info.PNic)
            {
               if (info.MarkForSelection)
               {
                  QuabeVia.MethodInvocation mi = DvsWizardMediator.QueryPnicIscsiStatus(info.HostInfo, info.PNic);
                  if (null != mi)
                  {
                     mAsyncMISet.Add(mi);
                  }
               }
            }
         }
      }

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel mTopPanel;
      private System.Windows.Forms.RadioButton mRadioAddHostsLater;
      private System.Windows.Forms.RadioButton mRadioSelectHost;
      private System.Windows.Forms.Label staticAddHost;
      private System.Windows.Forms.Panel mBottomPanel;
      private HostTreeList mHostTreeList;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnHostOrPnic;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnSwitch;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnUplinkPG;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnPnicDetails;
      private EvteTo.CustomControls.LinkLabelEx mIncompatibleHostsLink;
      private System.Windows.Forms.TableLayoutPanel mHostListTableLayout;
      private System.Windows.Forms.FlowLayoutPanel mButtonsLayoutPanel;
      private EvteTo.CustomControls.LinkLabelEx mSettingsLink;

      /// <summary>
      /// Disposes the component container only on explicit disposal, then lets the base class
      /// dispose the controls.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Builds the top panel with the two radio buttons, and the bottom panel whose table layout
      /// holds the link row above the tree list. The four columns are added in the order host/PNic,
      /// switch, PNic details, uplink port group, which fixes the indexes 2 and 3 used elsewhere.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectHostsPage));
         this.mTopPanel = new System.Windows.Forms.Panel();
         this.mRadioAddHostsLater = new System.Windows.Forms.RadioButton();
         this.mRadioSelectHost = new System.Windows.Forms.RadioButton();
         this.staticAddHost = new System.Windows.Forms.Label();
         this.mIncompatibleHostsLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mBottomPanel = new System.Windows.Forms.Panel();
         this.mHostListTableLayout = new System.Windows.Forms.TableLayoutPanel();
         this.mHostTreeList = new HostTreeList();
         this.mColumnHostOrPnic = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnSwitch = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnPnicDetails = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mColumnUplinkPG = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mButtonsLayoutPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mSettingsLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mTopPanel.SuspendLayout();
         this.mBottomPanel.SuspendLayout();
         this.mHostListTableLayout.SuspendLayout();
         this.mButtonsLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mTopPanel
         // 
         this.mTopPanel.BackColor = System.Drawing.SystemColors.Control;
         this.mTopPanel.Controls.Add(this.mRadioAddHostsLater);
         this.mTopPanel.Controls.Add(this.mRadioSelectHost);
         this.mTopPanel.Controls.Add(this.staticAddHost);
         resources.ApplyResources(this.mTopPanel, "mTopPanel");
         this.mTopPanel.Name = "mTopPanel";
         // 
         // mRadioAddHostsLater
         // 
         resources.ApplyResources(this.mRadioAddHostsLater, "mRadioAddHostsLater");
         this.mRadioAddHostsLater.Name = "mRadioAddHostsLater";
         this.mRadioAddHostsLater.UseVisualStyleBackColor = true;
         // 
         // mRadioSelectHost
         // 
         resources.ApplyResources(this.mRadioSelectHost, "mRadioSelectHost");
         this.mRadioSelectHost.Checked = true;
         this.mRadioSelectHost.Name = "mRadioSelectHost";
         this.mRadioSelectHost.TabStop = true;
         this.mRadioSelectHost.UseVisualStyleBackColor = true;
         this.mRadioSelectHost.CheckedChanged += new System.EventHandler(this.RadioSelectHost_CheckedChanged);
         // 
         // staticAddHost
         // 
         resources.ApplyResources(this.staticAddHost, "staticAddHost");
         this.staticAddHost.Name = "staticAddHost";
         // 
         // mIncompatibleHostsLink
         // 
         resources.ApplyResources(this.mIncompatibleHostsLink, "mIncompatibleHostsLink");
         this.mIncompatibleHostsLink.Name = "mIncompatibleHostsLink";
         this.mIncompatibleHostsLink.TabStop = true;
         this.mIncompatibleHostsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mIncompatibleHostsLink_LinkClicked);
         // 
         // mBottomPanel
         // 
         this.mBottomPanel.Controls.Add(this.mHostListTableLayout);
         resources.ApplyResources(this.mBottomPanel, "mBottomPanel");
         this.mBottomPanel.Name = "mBottomPanel";
         // 
         // mHostListTableLayout
         // 
         resources.ApplyResources(this.mHostListTableLayout, "mHostListTableLayout");
         this.mHostListTableLayout.Controls.Add(this.mHostTreeList, 0, 1);
         this.mHostListTableLayout.Controls.Add(this.mButtonsLayoutPanel, 0, 0);
         this.mHostListTableLayout.Name = "mHostListTableLayout";
         // 
         // mHostTreeList
         // 
         this.mHostTreeList.AllowColumnReorder = true;
         this.mHostTreeList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mHostTreeList.AntiAliasedText = false;
         this.mHostTreeList.ApplyMultiSelectionChanges = false;
         this.mHostTreeList.AutoResizeVertical = false;
         this.mHostTreeList.AutoSizeColumn = false;
         this.mHostTreeList.AutoSizeLastCol = false;
         this.mHostTreeList.CacheFilteredItems = false;
         this.mHostTreeList.CanSelectColumn = true;
         this.mHostTreeList.CanSelectSubItem = true;
         this.mHostTreeList.CanShowHeaderContextMenu = true;
         this.mHostTreeList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mHostTreeList.CenterDraw = true;
         this.mHostTreeList.ChangeSelectionOnRightClick = true;
         this.mHostTreeList.CollapseExpandColumn = this.mColumnHostOrPnic;
         this.mHostTreeList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnHostOrPnic,
            this.mColumnSwitch,
            this.mColumnPnicDetails,
            this.mColumnUplinkPG});
         this.mHostTreeList.ColumnsEx.Add(this.mColumnHostOrPnic);
         this.mHostTreeList.ColumnsEx.Add(this.mColumnSwitch);
         this.mHostTreeList.ColumnsEx.Add(this.mColumnPnicDetails);
         this.mHostTreeList.ColumnsEx.Add(this.mColumnUplinkPG);
         this.mHostTreeList.ComboBoxAutoSuggest = false;
         this.mHostTreeList.DefaultFilterColumns = null;
         this.mHostTreeList.DefaultImageColumn = 0;
         this.mHostTreeList.DefaultImageColumnIndex = 0;
         this.mHostTreeList.DefaultInlineEditColumnIndex = -1;
         this.mHostTreeList.DefaultShowFiltering = false;
         this.mHostTreeList.DesignProp = true;
         this.mHostTreeList.DisplayMessage = "";
         resources.ApplyResources(this.mHostTreeList, "mHostTreeList");
         this.mHostTreeList.DoubleBuffer = true;
         this.mHostTreeList.DrawGrid = false;
         this.mHostTreeList.EnableClipboardCopying = true;
         this.mHostTreeList.EnableContextMenu = true;
         this.mHostTreeList.EnableDelete = false;
         this.mHostTreeList.EnableDrag = true;
         this.mHostTreeList.EnableRename = true;
         this.mHostTreeList.EnableSetRedraw = true;
         this.mHostTreeList.EnableShowInView = false;
         this.mHostTreeList.EnableShowInViewColor = false;
         this.mHostTreeList.EnableSubitemSelection = true;
         this.mHostTreeList.EndDrag = false;
         this.mHostTreeList.EndTrack = true;
         this.mHostTreeList.EscapeEdit = false;
         this.mHostTreeList.FullRowSelect = true;
         this.mHostTreeList.HasEmbeddedControls = false;
         this.mHostTreeList.HasFilterControl = false;
         this.mHostTreeList.HeaderColumnsWidthProp = "";
         this.mHostTreeList.HeaderControlHeight = 17;
         this.mHostTreeList.HeaderControlIntegral = 1;
         this.mHostTreeList.HeaderDrawStyle = default(EvteTo.CustomControls.HeaderDrawStyle);
         this.mHostTreeList.Hosts = null;
         this.mHostTreeList.InitialExpandState = false;
         this.mHostTreeList.InsertItems = false;
         this.mHostTreeList.IntegralHeight = false;
         this.mHostTreeList.ItemHeight = 17;
         this.mHostTreeList.Loading = false;
         this.mHostTreeList.MatrixView = false;
         this.mHostTreeList.MaxLengthInlineEditing = 80;
         this.mHostTreeList.Name = "mHostTreeList";
         this.mHostTreeList.PropagateCheckboxStates = true;
         this.mHostTreeList.RemoveSelectionOnClick = true;
         this.mHostTreeList.RemovingItems = false;
         this.mHostTreeList.SavePropWhenDestroyed = false;
         this.mHostTreeList.SavePropWhenModified = true;
         this.mHostTreeList.ShowLines = false;
         this.mHostTreeList.SortedColumnProp = "";
         this.mHostTreeList.SubitemSelectionIndex = -1;
         this.mHostTreeList.TopLevelContextMenu = true;
         this.mHostTreeList.UseCompatibleStateImageBehavior = false;
         this.mHostTreeList.UseDefaultLinkColor = true;
         this.mHostTreeList.UseHeaderFont = true;
         this.mHostTreeList.UseInitialExpandState = true;
         this.mHostTreeList.View = System.Windows.Forms.View.Details;
         this.mHostTreeList.BeforeCheckBoxStateChanged += new EvteTo.CustomControls.CheckBoxStateChangedEventHandler(this.mHostTreeList_BeforeCheckBoxStateChanged);
         // 
         // mColumnHostOrPnic
         // 
         this.mColumnHostOrPnic.AllowDuplicateText = true;
         this.mColumnHostOrPnic.AntiAliasedText = false;
         this.mColumnHostOrPnic.CanCollapseExpand = true;
         this.mColumnHostOrPnic.CanDisposeFont = true;
         this.mColumnHostOrPnic.CanDrag = false;
         this.mColumnHostOrPnic.CanEdit = false;
         this.mColumnHostOrPnic.CanEditMultiSelect = false;
         this.mColumnHostOrPnic.CanResize = true;
         this.mColumnHostOrPnic.CanShowHide = true;
         this.mColumnHostOrPnic.CanSort = false;
         this.mColumnHostOrPnic.CheckBoxImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnHostOrPnic.CheckBoxImage")));
         this.mColumnHostOrPnic.CheckBoxImageCount = 5;
         this.mColumnHostOrPnic.CheckBoxState = default(EvteTo.CustomControls.CheckBoxState);
         this.mColumnHostOrPnic.CheckBoxTransparentColor = System.Drawing.Color.White;
         this.mColumnHostOrPnic.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnHostOrPnic.CollapseExpandImage")));
         this.mColumnHostOrPnic.CollapseExpandImageCount = 2;
         this.mColumnHostOrPnic.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.mColumnHostOrPnic.ColumnDrawStyle = default(EvteTo.CustomControls.HeaderDrawStyle);
         this.mColumnHostOrPnic.ColumnImage = null;
         this.mColumnHostOrPnic.ColumnImageCount = 1;
         this.mColumnHostOrPnic.ColumnImageCountEx = 1;
         this.mColumnHostOrPnic.ColumnImageEx = null;
         this.mColumnHostOrPnic.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mColumnHostOrPnic.Custom = false;
         this.mColumnHostOrPnic.Disabled = false;
         this.mColumnHostOrPnic.HasCheckBox = true;
         this.mColumnHostOrPnic.HasMultiLineText = false;
         this.mColumnHostOrPnic.HasRadioButton = true;
         this.mColumnHostOrPnic.HdrColumnImageCount = 1;
         this.mColumnHostOrPnic.HdrImageIndex = 0;
         this.mColumnHostOrPnic.HeaderImage = null;
         this.mColumnHostOrPnic.Hidden = false;
         this.mColumnHostOrPnic.ImageOffset = 4;
         this.mColumnHostOrPnic.IntegralHeight = false;
         this.mColumnHostOrPnic.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnHostOrPnic.LinkColor = System.Drawing.Color.Blue;
         this.mColumnHostOrPnic.LinkLabel = false;
         this.mColumnHostOrPnic.RadioButtonImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnHostOrPnic.RadioButtonImage")));
         this.mColumnHostOrPnic.RadioButtonImageCount = 6;
         this.mColumnHostOrPnic.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnHostOrPnic.Selected = false;
         this.mColumnHostOrPnic.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnHostOrPnic.TagEx = null;
         resources.ApplyResources(this.mColumnHostOrPnic, "mColumnHostOrPnic");
         this.mColumnHostOrPnic.TextBoxType = default(EvteTo.CustomControls.TextBoxType);
         this.mColumnHostOrPnic.TextEx = "";
         this.mColumnHostOrPnic.TextWrap = false;
         this.mColumnHostOrPnic.ToolTip = null;
         this.mColumnHostOrPnic.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnHostOrPnic.ValidateValue = false;
         this.mColumnHostOrPnic.WidthEx = 200;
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
         this.mColumnSwitch.CanSort = false;
         this.mColumnSwitch.CheckBoxImage = null;
         this.mColumnSwitch.CheckBoxImageCount = 5;
         this.mColumnSwitch.CheckBoxState = default(EvteTo.CustomControls.CheckBoxState);
         this.mColumnSwitch.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.CollapseExpandImage = null;
         this.mColumnSwitch.CollapseExpandImageCount = 2;
         this.mColumnSwitch.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.ColumnDrawStyle = default(EvteTo.CustomControls.HeaderDrawStyle);
         this.mColumnSwitch.ColumnImage = null;
         this.mColumnSwitch.ColumnImageCount = 1;
         this.mColumnSwitch.ColumnImageCountEx = 1;
         this.mColumnSwitch.ColumnImageEx = null;
         this.mColumnSwitch.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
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
         this.mColumnSwitch.RadioButtonImageCount = 6;
         this.mColumnSwitch.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.Selected = false;
         this.mColumnSwitch.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnSwitch.TagEx = null;
         resources.ApplyResources(this.mColumnSwitch, "mColumnSwitch");
         this.mColumnSwitch.TextBoxType = default(EvteTo.CustomControls.TextBoxType);
         this.mColumnSwitch.TextEx = "";
         this.mColumnSwitch.TextWrap = false;
         this.mColumnSwitch.ToolTip = null;
         this.mColumnSwitch.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnSwitch.ValidateValue = false;
         this.mColumnSwitch.WidthEx = 120;
         // 
         // mColumnPnicDetails
         // 
         this.mColumnPnicDetails.AllowDuplicateText = true;
         this.mColumnPnicDetails.AntiAliasedText = false;
         this.mColumnPnicDetails.CanCollapseExpand = false;
         this.mColumnPnicDetails.CanDisposeFont = true;
         this.mColumnPnicDetails.CanDrag = true;
         this.mColumnPnicDetails.CanEdit = false;
         this.mColumnPnicDetails.CanEditMultiSelect = false;
         this.mColumnPnicDetails.CanResize = true;
         this.mColumnPnicDetails.CanShowHide = true;
         this.mColumnPnicDetails.CanSort = false;
         this.mColumnPnicDetails.CheckBoxImage = null;
         this.mColumnPnicDetails.CheckBoxImageCount = 5;
         this.mColumnPnicDetails.CheckBoxState = default(EvteTo.CustomControls.CheckBoxState);
         this.mColumnPnicDetails.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnicDetails.CollapseExpandImage = null;
         this.mColumnPnicDetails.CollapseExpandImageCount = 2;
         this.mColumnPnicDetails.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnicDetails.ColumnDrawStyle = default(EvteTo.CustomControls.HeaderDrawStyle);
         this.mColumnPnicDetails.ColumnImage = null;
         this.mColumnPnicDetails.ColumnImageCount = 1;
         this.mColumnPnicDetails.ColumnImageCountEx = 1;
         this.mColumnPnicDetails.ColumnImageEx = null;
         this.mColumnPnicDetails.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mColumnPnicDetails.Custom = false;
         this.mColumnPnicDetails.Disabled = false;
         this.mColumnPnicDetails.HasCheckBox = false;
         this.mColumnPnicDetails.HasMultiLineText = false;
         this.mColumnPnicDetails.HasRadioButton = false;
         this.mColumnPnicDetails.HdrColumnImageCount = 1;
         this.mColumnPnicDetails.HdrImageIndex = 0;
         this.mColumnPnicDetails.HeaderImage = null;
         this.mColumnPnicDetails.Hidden = false;
         this.mColumnPnicDetails.ImageOffset = 4;
         this.mColumnPnicDetails.IntegralHeight = false;
         this.mColumnPnicDetails.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnPnicDetails.LinkColor = System.Drawing.Color.Blue;
         this.mColumnPnicDetails.LinkLabel = false;
         this.mColumnPnicDetails.RadioButtonImage = null;
         this.mColumnPnicDetails.RadioButtonImageCount = 6;
         this.mColumnPnicDetails.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnicDetails.Selected = false;
         this.mColumnPnicDetails.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnPnicDetails.TagEx = null;
         resources.ApplyResources(this.mColumnPnicDetails, "mColumnPnicDetails");
         this.mColumnPnicDetails.TextBoxType = default(EvteTo.CustomControls.TextBoxType);
         this.mColumnPnicDetails.TextEx = "";
         this.mColumnPnicDetails.TextWrap = false;
         this.mColumnPnicDetails.ToolTip = null;
         this.mColumnPnicDetails.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnPnicDetails.ValidateValue = false;
         this.mColumnPnicDetails.WidthEx = 130;
         // 
         // mColumnUplinkPG
         // 
         this.mColumnUplinkPG.AllowDuplicateText = true;
         this.mColumnUplinkPG.AntiAliasedText = false;
         this.mColumnUplinkPG.CanCollapseExpand = false;
         this.mColumnUplinkPG.CanDisposeFont = true;
         this.mColumnUplinkPG.CanDrag = true;
         this.mColumnUplinkPG.CanEdit = true;
         this.mColumnUplinkPG.CanEditMultiSelect = false;
         this.mColumnUplinkPG.CanResize = true;
         this.mColumnUplinkPG.CanShowHide = true;
         this.mColumnUplinkPG.CanSort = false;
         this.mColumnUplinkPG.CheckBoxImage = null;
         this.mColumnUplinkPG.CheckBoxImageCount = 5;
         this.mColumnUplinkPG.CheckBoxState = default(EvteTo.CustomControls.CheckBoxState);
         this.mColumnUplinkPG.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinkPG.CollapseExpandImage = null;
         this.mColumnUplinkPG.CollapseExpandImageCount = 2;
         this.mColumnUplinkPG.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinkPG.ColumnDrawStyle = default(EvteTo.CustomControls.HeaderDrawStyle);
         this.mColumnUplinkPG.ColumnImage = null;
         this.mColumnUplinkPG.ColumnImageCount = 1;
         this.mColumnUplinkPG.ColumnImageCountEx = 1;
         this.mColumnUplinkPG.ColumnImageEx = null;
         this.mColumnUplinkPG.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Normal;
         this.mColumnUplinkPG.Custom = false;
         this.mColumnUplinkPG.Disabled = false;
         this.mColumnUplinkPG.HasCheckBox = false;
         this.mColumnUplinkPG.HasMultiLineText = false;
         this.mColumnUplinkPG.HasRadioButton = false;
         this.mColumnUplinkPG.HdrColumnImageCount = 1;
         this.mColumnUplinkPG.HdrImageIndex = 0;
         this.mColumnUplinkPG.HeaderImage = null;
         this.mColumnUplinkPG.Hidden = false;
         this.mColumnUplinkPG.ImageOffset = 4;
         this.mColumnUplinkPG.IntegralHeight = false;
         this.mColumnUplinkPG.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mColumnUplinkPG.LinkColor = System.Drawing.Color.Blue;
         this.mColumnUplinkPG.LinkLabel = false;
         this.mColumnUplinkPG.RadioButtonImage = null;
         this.mColumnUplinkPG.RadioButtonImageCount = 6;
         this.mColumnUplinkPG.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinkPG.Selected = false;
         this.mColumnUplinkPG.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mColumnUplinkPG.TagEx = null;
         resources.ApplyResources(this.mColumnUplinkPG, "mColumnUplinkPG");
         this.mColumnUplinkPG.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         this.mColumnUplinkPG.TextEx = "";
         this.mColumnUplinkPG.TextWrap = false;
         this.mColumnUplinkPG.ToolTip = null;
         this.mColumnUplinkPG.TransparentColor = System.Drawing.Color.Empty;
         this.mColumnUplinkPG.ValidateValue = false;
         this.mColumnUplinkPG.WidthEx = 140;
         // 
         // mButtonsLayoutPanel
         // 
         resources.ApplyResources(this.mButtonsLayoutPanel, "mButtonsLayoutPanel");
         this.mButtonsLayoutPanel.Controls.Add(this.mSettingsLink);
         this.mButtonsLayoutPanel.Controls.Add(this.mIncompatibleHostsLink);
         this.mButtonsLayoutPanel.Name = "mButtonsLayoutPanel";
         // 
         // mSettingsLink
         // 
         resources.ApplyResources(this.mSettingsLink, "mSettingsLink");
         this.mSettingsLink.Name = "mSettingsLink";
         this.mSettingsLink.TabStop = true;
         this.mSettingsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mSettingsLink_LinkClicked);
         // 
         // SelectHostsPage
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mBottomPanel);
         this.Controls.Add(this.mTopPanel);
         this.Name = "SelectHostsPage";
         this.mTopPanel.ResumeLayout(false);
         this.mTopPanel.PerformLayout();
         this.mBottomPanel.ResumeLayout(false);
         this.mHostListTableLayout.ResumeLayout(false);
         this.mHostListTableLayout.PerformLayout();
         this.mButtonsLayoutPanel.ResumeLayout(false);
         this.mButtonsLayoutPanel.PerformLayout();
         this.ResumeLayout(false);
      }
   }
}
