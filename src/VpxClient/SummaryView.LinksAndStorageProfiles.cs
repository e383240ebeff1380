/*
 * Backs the VM summary view: it launches URLs from link labels, shows the storage totals and
 * storage policy compliance, and turns shortcut clicks into VM commands. It also keeps the
 * datastore and network views stacked in their slide panel, fetches console screenshots and
 * unhooks external listeners on dispose. Storage policy data loads in an asynchronous chain
 * guarded by mStoragePbmLoading: get a compliance manager, query the rollup compliance for this
 * VM, query each profile's name, then write the labels. CommandListItemInfo travels as a command
 * item's Tag and carries the method name that mCommandList_ItemClicked dispatches on.
 * ScheduleTaskItemInfo wraps one scheduled task's info.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using QuabeVia;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using EvteTo.Vim.Ui.Framework;
using Vmomi.Scheduler;
using EvteTo.Vim.Ui;
using VpxClient.Common.Controls;
using VpxClient.VM;
using VpxClientGraphics;

namespace VpxClient
{
   /// <summary>
   /// Summary view for a VM.
   /// </summary>
   public partial class SummaryView : VpxClientCommon.ViewData
   {
      /// <summary>
      /// Localized fault tolerance state and status texts, looked up once from the resources when
      /// the type is initialized and shared by every SummaryView instance.
      /// </summary>
      private static readonly string FAULT_TOLERANCE_STATE_ENABLED = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTStateEnabled");
      private static readonly string FAULT_TOLERANCE_STATE_DISABLED = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTStateDisabled");
      private static readonly string FAULT_TOLERANCE_STATE_RUNNING = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTStateRunning");
      private static readonly string FAULT_TOLERANCE_STATE_NEED_SECONDARY = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTStateNeedSecondary");
      private static readonly string FAULT_TOLERANCE_STATE_STARTING = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTStateStarting");
      private static readonly string FAULT_TOLERANCE_STATUS_PROTECTED = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTStatusProtected");
      private static readonly string FAULT_TOLERANCE_STATUS_NOT_PROTECTED = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTStatusNotProtected");
      private static readonly string FAULT_TOLERANCE_STATE_VMNOTRUNNING = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.FTVmNotRunning");
      /// <summary>
      /// Shows or hides the produt and vendor widget.
      /// </summary>
      /// <param name="bShow"></param>
      private void ShowVAppWidgets(bool bShow)
      {
         // Suspending the table layout around the eleven visibility changes below makes it
         // recalculate once, at ResumeLayout, rather than after each control is shown or hidden.
         mTblLayoutGeneral.SuspendLayout();
         mPanelProduct.Visible = bShow;
         mPanelVendor.Visible = bShow;
         mProductStaticLabel.Visible = bShow;
         mProductNameLabel.Visible = bShow;
         mProductUrlLinkLabel.Visible = bShow;
         mVersionLabel.Visible = bShow;
         mVersionStaticLabel.Visible = bShow;
         mVendorLabel.Visible = bShow;
         mVendorStaticLabel.Visible = bShow;
         mVendorUrlLinkLabel.Visible = bShow;
         mLabelDummy.Visible = bShow;
         mTblLayoutGeneral.ResumeLayout();
      }
      /// <summary>
      /// Handler to launch url either in the internal or external browser.
      /// </summary>
      private void url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Launch url.
         try
         {
            // The URL comes from the link's LinkData, which DisplayLinkOrLabel sets to the url it
            // was given. Any exception from launching is turned into an error dialog.
            VpxClient.Ovf.OvfUtils.LaunchUrl(e.Link.LinkData.ToString());
         }
         catch (Exception)
         {
            string msg = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.UnableToOpenUrl");
            // The localized template takes the URL wrapped in double quotes as its {0} argument,
            // so the user sees exactly which address could not be opened.
            msg = string.Format(msg, "\"" + e.Link.LinkData.ToString() + "\"");
            VpxClientCommon.Util.Dialogs.ShowError(msg);
         }
      }
      /// <summary>
      /// Displays a LinkLabel or Label depending on if the url is well formed.  If
      /// a valid url is passed, the LinkLabel will be updated/shown and the label
      /// will be hidden.  If a valid url is not passed, the Label is updated/shown
      /// and the LinkLabel is hidden.
      /// </summary>
      private void DisplayLinkOrLabel(string url, string text, LinkLabel linkLabel, LabelEx label)
      {
         // url must not be null because Trim is called on it. The trimmed value is used only for
         // the check; the untrimmed url becomes the link data and tooltip. The check requires an
         // absolute URI, so a bare host name with no scheme fails and falls through to the plain
         // label.
         if (Uri.IsWellFormedUriString(url.Trim(), UriKind.Absolute) == true)
         {
            // valid url, display link and hide text
            linkLabel.Text = text;
            // Clearing first keeps repeated calls from stacking links. The single new link spans
            // the whole text, from index 0 for its full length, and carries url as LinkData for
            // the click handler.
            linkLabel.Links.Clear();
            LinkLabel.Link link = new LinkLabel.Link(0, linkLabel.Text.Length, url);
            linkLabel.Links.Add(link);
            // A new ToolTip is created on every call with a valid url, and it shows the full url
            // when the pointer hovers over the link text.
            ToolTip tooltip = new ToolTip();
            tooltip.SetToolTip(linkLabel, url);
            linkLabel.Visible = true;
            label.Visible = false;
         }
         else
         {
            // not a valid url, display text and hide link
            label.Text = text;
            // Exactly one of the two controls is left visible, so the same screen slot shows
            // either plain text or a link.
            label.Visible = true;
            linkLabel.Visible = false;
         }
      }
      /// <summary>
      /// SetVMSummaryQuickStatsKeyValuesAsync is called many times as the property collector for the VM tells us the new values.
      /// This code updates the storage labels if we have a valid new Committed/Unshared/Consumed storage values.
      /// </summary>
      protected void RefreshStorageWidgets(Vmomi.Vm.Summary summary)
      {
         // With storage data, all three labels show formatted sizes. Without it (Storage null),
         // all three show the N/A text. In both cases each tooltip gets the same "last updated"
         // line.
         if( summary.Storage != null )
         {
            string storageUpdateTime = string.Format(Resource.GetString("vpxClient.SummaryView.LastUpdated"), summary.Storage.Timestamp);
            // Provisioned storage is derived as uncommitted plus committed. For example, committed
            // 10 and uncommitted 30 show as 40 provisioned, while the committed label shows 10.
            float uncommittedPlusCommitted = summary.Storage.Uncommitted + summary.Storage.Committed;
            mLabelProvisionedStorage.Text = EvteTo.CustomControls.Format.Storage(uncommittedPlusCommitted, 2);
            mLabelUnsharedStorage.Text = EvteTo.CustomControls.Format.Storage((float)summary.Storage.Unshared, 2);
            mLabelCommittedStorage.Text = EvteTo.CustomControls.Format.Storage((float)summary.Storage.Committed, 2);
            mLabelProvisionedStorage.TooltipText = storageUpdateTime;
            mLabelUnsharedStorage.TooltipText = storageUpdateTime;
            mLabelCommittedStorage.TooltipText = storageUpdateTime;
         }
         else
         {
            // The N/A text serves both as each label's text and as the timestamp argument of the
            // "last updated" tooltip template.
            string notAvail = Resource.GetString("vpxClient.NA");
            string storageUpdateTime = string.Format(Resource.GetString("vpxClient.SummaryView.LastUpdated"), notAvail);
            mLabelProvisionedStorage.Text = notAvail;
            mLabelUnsharedStorage.Text = notAvail;
            mLabelCommittedStorage.Text = notAvail;
            mLabelProvisionedStorage.TooltipText = storageUpdateTime;
            mLabelUnsharedStorage.TooltipText = storageUpdateTime;
            mLabelCommittedStorage.TooltipText = storageUpdateTime;
         }
      }
      /// <summary>
      /// This method is called when the user clicks on one of the shortcuts below the virtual machine image.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="item"></param>
      private void mCommandList_ItemClicked(object sender, EvteTo.CustomControls.CommandListItem item)
      {
         try
         {
            // Only items whose Tag is a CommandListItemInfo are dispatched. The Method name is
            // compared against each VM metatype in turn, the first match runs, and an unmatched
            // method does nothing.
            if (item.Tag is CommandListItemInfo)
            {
               CommandListItemInfo commandItemInfo = (CommandListItemInfo)item.Tag;
               MethodName method = commandItemInfo.Method;
               if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOn)
               {
                  UiCommands.VirtualMachine.PowerOn(mVirtualMachine);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.PowerOff)
               {
                  // Power off and shut down guest both go through PowerOff and differ only in the
                  // confirm flag: true here, false for ShutdownGuest.
                  UiCommands.VirtualMachine.PowerOff(mVirtualMachine, true /*confirm*/, true /*immediate*/);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.ShutdownGuest)
               {
                  UiCommands.VirtualMachine.PowerOff(mVirtualMachine, false /*confirm*/, true /*immediate*/);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Suspend)
               {
                  UiCommands.VirtualMachine.Suspend(mVirtualMachine, true /*confirm*/);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reset)
               {
                  // Reset and reboot guest share the Reset command in the same way: this call
                  // confirms, while RebootGuest passes false for confirm.
                  UiCommands.VirtualMachine.Reset(mVirtualMachine, true /*confirm*/, true /*immediate*/);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.RebootGuest)
               {
                  UiCommands.VirtualMachine.Reset(mVirtualMachine, false /*confirm*/, true /*immediate*/);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Reconfigure)
               {
                  // The Reconfigure method maps to the Edit command, and AcquireMksTicket below
                  // maps to opening the console dialog.
                  UiCommands.VirtualMachine.Edit(mVirtualMachine);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.AcquireMksTicket)
               {
                  UiCommands.VirtualMachine.ShowConsoleDialog(mVirtualMachine);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Migrate)
               {
                  // mCompleteVMotionNeeded selects the complete-vMotion path. Otherwise the VM is
                  // wrapped in a one-element array for the general Migrate command, with both
                  // other arguments null.
                  if (mCompleteVMotionNeeded)
                     VpxClient.VMMigration.MigrationFacade.DoCompleteVmotion(mVirtualMachine);
                  else
                  {
                     Vmomi.VirtualMachineArray vmArray = new Vmomi.VirtualMachineArray();
                     vmArray.Append(mVirtualMachine);
                     UiCommands.VirtualMachine.Migrate(vmArray, null, null);
                  }
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.Clone)
               {
                  VmomiSupport.InventoryData inventory = mVimContext.Service.Inventory;
                  // The template check returns a nullable bool: true deploys from the template,
                  // false clones the VM, and null (state unknown) runs neither command.
                  bool? isTemplate = inventory.IsVirtualMachineTemplate(mVirtualMachine);
                  if (isTemplate == true)
                  {
                     // Deploy
                     UiCommands.VirtualMachine.Deploy(mVirtualMachine);
                  }
                  else if (isTemplate == false)
                  {
                        // Clone
                        UiCommands.VirtualMachine.Clone(mVirtualMachine);
                  }
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MarkAsTemplate)
               {
                  // The MarkAsTemplate method runs Templatize, and MarkAsVirtualMachine below runs
                  // ConvertToVirtualMachine.
                  UiCommands.VirtualMachine.Templatize(mVirtualMachine);
               }
               else if (method == VmomiSupport.MetaTypes.Vmomi.VirtualMachine.MarkAsVirtualMachine)
               {
                  UiCommands.VirtualMachine.ConvertToVirtualMachine(mVirtualMachine);
               }
            }
         }
         catch (Exception ex)
         {
            ex.ToString();
         }
      }
      void mDatastoreView_Resize(object sender, EventArgs e)
      {
         // The slide panel is resized so its bottom matches the datastore view's bottom. For
         // example, panel height 400 and view bottom 350 give moveup 50 and a new height of 350. A
         // negative moveup grows the panel instead.
         int moveup = slidePanelResources.Height - mDatastoreView.Bottom;
         slidePanelResources.Height -= moveup;
         // The network view is placed directly under the datastore view, separated by
         // SLIDE_PANELS_TOP_PADDING, and keeps the datastore view's left edge.
         mNetworkView.Location = new Point(mDatastoreView.Left, mDatastoreView.Bottom + SLIDE_PANELS_TOP_PADDING);
      }
      void DatastoreList_DoubleClick(object sender, EventArgs e)
      {
         // sender is expected to be a DatastoreList. Navigation happens only for exactly one
         // selected item, whose Tag is an ItemInfo whose own Tag holds the datastore managed
         // object.
         DatastoreList datastoreList = sender as DatastoreList;
         VpxDebug.Assert(datastoreList != null);
         if (datastoreList.SelectedItems.Count == 1)
         {
            QuabeVia.ManagedObject mo = (QuabeVia.ManagedObject)((EvteTo.CustomControls.ItemInfo)datastoreList.SelectedItems[0].Tag).Tag;
            Globals.TheApp.NavigateTo(mo);
         }
      }
      void mNetworkView_Resize(object sender, EventArgs e)
      {
         // Same height adjustment as mDatastoreView_Resize, but measured against the network
         // view's bottom, so the panel ends where this view ends.
         int moveup = slidePanelResources.Height - mNetworkView.Bottom;
         slidePanelResources.Height -= moveup;
      }
      protected override void Dispose(bool disposing)
      {
         // The VM-specific handlers are removed only on an explicit dispose (disposing true). The
         // base class is disposed in either case.
         if (disposing)
            UndoVmSpecificExternallyRegisteredHandlers();
         base.Dispose(disposing);
      }
      private void UndoVmSpecificExternallyRegisteredHandlers()
      {
         // Removes the disabled-method permission handler and destroys both quick stat polls when
         // they exist. The VM node's extra-config listener is then detached, and the custom-value
         // listener only when the inventory is not single-host.
         mVimContext.Service.PermissionsManager.RemoveHandler(mManagedObject as Vmomi.ManagedEntity, mDisabledMethodHandler);
         if (mQuickstatPoll != null)
            mQuickstatPoll.Destroy();
         if (mFTQuickstatPoll != null)
            mFTQuickstatPoll.Destroy();
         // The node is cast directly, so a node of another type throws here, while a null node
         // skips the listener removal.
         VmomiSupport.VirtualMachineNode vmNode = (VmomiSupport.VirtualMachineNode)mVimContext.Service.Inventory.GetNode(mVirtualMachine);
         if (vmNode != null)
         {
            vmNode.ExtraConfigChangeListeners -= OnExtraConfigChange;
            if (!mVimContext.Service.Inventory.IsSingleHost)
            {
               ((VmomiSupport.InventoryTreeNode)vmNode).CustomValueChangeListeners -= OnCustomValueChange;
            }
         }
      }
      /// <summary>
      /// Opens the WebUi management view for the selected solution.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnSolutionLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Each guard returns silently. Navigation needs a LinkLabel sender, a VirtualMachineNode3
         // node with a non-null ManagedBy, and a VcService. The link's Tag string is passed on to
         // the service manager navigation.
         LinkLabel linkLabel = sender as LinkLabel;
         if (linkLabel == null)
            return;
         VmomiSupport.VirtualMachineNode3 virtualMachineNode = mVirtualMachine.Service.Inventory.GetNode(mVirtualMachine) as VmomiSupport.VirtualMachineNode3;
         if (virtualMachineNode == null)
            return;
         if (virtualMachineNode.ManagedBy == null)
            return;
         VmomiSupport.VcService vcService = mVirtualMachine.Service as VmomiSupport.VcService;
         if (vcService != null)
         {
            ((Form1)Globals.TheApp).NavigateToServiceManager(
               vcService, linkLabel.Tag as string, 
               EvteTo.CustomControls.ViewID.VMPropertiesId, mVirtualMachine);
         }
      }
      /// <summary>
      /// Handles Cluster, Host, and Pool link labels clicks events.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnManagedObjectLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         LinkLabel linkLabel = sender as LinkLabel;
         if (linkLabel != null)
         {
            // The link's Tag holds the cluster, host or pool managed object to navigate to. A Tag
            // that is not a ManagedObject is ignored.
            QuabeVia.ManagedObject mo = linkLabel.Tag as QuabeVia.ManagedObject;
            if (mo != null)
               Globals.TheApp.NavigateTo(mo);
         }
      }
      /// <summary>
      /// Opens the FormCustomAttributes dialog (allow editing custom attributes).
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mButtonEdit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The using block disposes the dialog once its modal ShowDialog returns. The form
         // receives the current context and notes text before it is shown.
         using (FormCustomAttributes form = new FormCustomAttributes(true))
         {
            form.VimContext = mVimContext;
            form.Notes = mNotesText;
            form.ShowDialog();
         }
      }
      /// <summary>
      /// Retrieve screenshot.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnRefreshClick(object sender, EventArgs e)
      {
         // A screenshot is requested only when the VM's node exists and is not powered off. It is
         // sized to the console picture box so it fills that box.
         VmomiSupport.VirtualMachineNode vmNode = (VmomiSupport.VirtualMachineNode)base.VIService.Inventory.GetNode(this.mVirtualMachine);
         if ( vmNode != null && vmNode.PowerState != Vmomi.VirtualMachine.PowerState.poweredOff )
         {
            mScreenshotGrabber.GetScreenshot(this.mVirtualMachine, mConsolePicture.Width, mConsolePicture.Height);
         }
      }
      /// <summary>
      /// Screenshot retrieved.
      /// </summary>
      /// <param name="bm"></param>
      /// <param name="mo"></param>
      private void OnScreenshotReturn(Bitmap bm, QuabeVia.ManagedObject mo)
      {
         // Screenshots for any managed object other than the one currently shown are discarded, so
         // a late reply for another VM never replaces the picture.
         if (this.mVirtualMachine == mo)
            mConsolePicture.Image = bm;
      }
      private void OnGoToConsole(object sender, EventArgs e)
      {
         // Navigation to the console view is skipped when no application instance is set.
         if (VpxClient.Common.Globals.TheApp != null)
            VpxClient.Common.Globals.TheApp.NavigateTo(this.mVirtualMachine, ViewID.VMConsoleId);
      }
      private void Url_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Launch url.
         if (e.Link.LinkData == null)
            return;
         try
         {
            VpxClient.Ovf.OvfUtils.LaunchUrl(e.Link.LinkData.ToString());
         }
         catch (Exception)
         {
            string msg = VpxClient.Common.Localization.Resource.GetString("vpxClient.SummaryView.UnableToOpenUrl");
            msg = string.Format(msg, "\"" + e.Link.LinkData.ToString() + "\"");
            VpxClientCommon.Util.Dialogs.ShowError(msg);
         }
      }
      /// <summary>
      /// Show popup containing all the ip addresses the VM has.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void mShowAllIPAdressesButton_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The IP list is read from mLabelIP.Tag; when the Tag is not a List<string>, the popup
         // receives null. The popup is anchored to the button and shown modeless, owned by this
         // view.
         FormPopupVmIPAddresses form = new FormPopupVmIPAddresses(mShowAllIPAdressesButton, mLabelIP.Tag as List<string>, null);
         form.Show(this);
      }
      private void mRefreshLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // Storage info is refreshed only when the managed object is a VirtualMachine, and the
         // server's reply is routed to OnRefreshStorageInfo.
         if (this.mManagedObject != null)
         {
            Vmomi.VirtualMachine vm = this.mManagedObject as Vmomi.VirtualMachine;
            if (vm != null)
            {
               QuabeVia.MethodInvocationReturnHandler handler = new QuabeVia.MethodInvocationReturnHandler(OnRefreshStorageInfo);
               vm.RefreshStorageInfo(handler);
            }
         }
      }
      private void OnInfoDasProtectionClick(object sender, EventArgs e)
      {
         // The popup shows the HA protection state held in mIsVmDasProtected, and sender must be
         // an InfoButton because it is cast directly to anchor the popup.
         VpxClient.Cluster.ClusterProperties.DAS.FormPopupDasProtection form = new VpxClient.Cluster.ClusterProperties.DAS.FormPopupDasProtection(mInfoDasProtection, mIsVmDasProtected);
         form.Show((InfoButton)sender);
      }
      private void OnRefreshStorageInfo(QuabeVia.MethodInvocation method)
      {
      }
      /// <summary>
      /// Because the web ui notes widget wants to be less than 300 pixels from the left instead of 
      /// the parent panel, we need to match its width.  Its width will vary depending on the width
      /// of the localized reconfigure link.
      /// </summary>
      private void TweakUiLayout()
      {
         // Keeps a 2-pixel margin from the notes panel's right edge. For example, panel width 300
         // and edit link right at 310 give movebackBy 310 - 298 = 12, so the link and its icon
         // both shift left by 12.
         if (mButtonEdit.Right > this.slidePanelNotes.Width - 2)
         {
            int movebackBy = this.mButtonEdit.Right - (this.slidePanelNotes.Width - 2);
            this.mButtonEdit.Left -= movebackBy;
            this.mPictureBoxEdit.Left -= movebackBy;
         }
      }
      private void ShowStorageProfileLabels(bool show)
      {
         // The whole storage policy slide panel is hidden or shown, including its labels.
         slidePanelStoragePolicy.Visible = show;
      }
      private void ResetStorageProfileData()
      {
         // Clearing the text, the clickable area and the icon keeps values from a previous load
         // from showing while the new one is pending. LinkArea(0, 0) leaves nothing clickable.
         mStorageProfileLabel.Text = string.Empty;
         mStorageProfileComplianceLabel.Text = string.Empty;
         mStorageProfileComplianceLabel.LinkArea = new LinkArea(0, 0);
         mStorageProfileCompliancePictureBox.Image = null;
      }
      private void RefreshStorageProfileData()
      {
         // mStoragePbmLoading blocks overlapping loads. It is set here and cleared by the
         // completion branches of the callback chain below.
         if (mStoragePbmLoading)
         {
            //already loading
            return;
         }
         mStoragePbmLoading = true;
         ResetStorageProfileData();

         // The query takes an array, so this VM is placed in a one-element array (capacity 1).
         Vmomi.VirtualMachineArray virtualMachineArray = new Vmomi.VirtualMachineArray(1);
         virtualMachineArray.Append(mVirtualMachine);

         // The compliance manager is obtained asynchronously through a callback. A null manager
         // ends the load at once, leaving the reset, empty labels.
         VpxClient.StoragePBM.StoragePbmServicesFactory.GetComplianceManagerInstance(VIService,
            new VpxClient.StoragePBM.OnStoragePbmServiceCreated<Sps.Profile.ComplianceManager>(delegate(Sps.Profile.ComplianceManager complianceManager)
            {
               if (complianceManager == null)
               {
                  mStoragePbmLoading = false;
                  return;
               }

               // The rollup compliance result for the one-VM array is delivered to
               // OnQueryRollupComplianceStatus.
               complianceManager.QueryRollupComplianceStatus(virtualMachineArray,
                   new QuabeVia.MethodInvocationReturnHandler(OnQueryRollupComplianceStatus));
            }));
      }
      private void OnQueryRollupComplianceStatus(QuabeVia.MethodInvocation method)
      {
         // On error the StoragePbm handler reports it and the loading flag is cleared. The refresh
         // link is re-enabled only if the user has the storage policy view privilege.
         if (method.Error != null)
         {
            // handle Error here
            VpxClient.StoragePBM.StoragePbmError.Handler(this, method);
            mStoragePbmLoading = false;
            mRefreshStorageProfilesLinkLabel.Enabled =  VpxClient.StoragePBM.StoragePbmUtil.HasViewPrivilege(VIService);
            return;
         }

         // Only the first rollup entry is used, since exactly one VM was queried. An empty array,
         // or an entry with no results, ends the load with the labels left empty.
         Sps.Profile.RollupComplianceResultArray rollupComplianceResultArray = (Sps.Profile.RollupComplianceResultArray)method.ReturnValue;
         if (rollupComplianceResultArray.Count == 0 || rollupComplianceResultArray[0].Result.Count == 0)
         {
            mStoragePbmLoading = false;
            mRefreshStorageProfilesLinkLabel.Enabled =  VpxClient.StoragePBM.StoragePbmUtil.HasViewPrivilege(VIService);
            return;
         }

         Sps.Profile.RollupComplianceResult rollupComplianceResult = rollupComplianceResultArray[0];

         //Check whether the retrieved compliance result is still applicable to this vm selected
         if (VIService.ManagedObjects.GetObject<Vmomi.VirtualMachine>(rollupComplianceResult.Entity.Id) != this.mVirtualMachine)
         {
            mStoragePbmLoading = false;
            mRefreshStorageProfilesLinkLabel.Enabled =  VpxClient.StoragePBM.StoragePbmUtil.HasViewPrivilege(VIService);
            return;
         }

         RetrieveAssociatedStorageProfiles(rollupComplianceResult);
      }

      private void RetrieveAssociatedStorageProfiles(Sps.Profile.RollupComplianceResult rollupComplianceResult)
      {
         //Extract associated profiles for the vm
         QuabeVia.Utils.Set<Sps.Profile.StorageProfile> profiles = new QuabeVia.Utils.Set<Sps.Profile.StorageProfile>();
         foreach (Vmomi.Profile.ComplianceResult result in rollupComplianceResult.Result)
         {
            profiles.Add((Sps.Profile.StorageProfile)result.Profile);
         }

         // profilesCount counts outstanding name queries. Each successful reply decrements it, and
         // the reply that brings it to zero finishes the load.
         int profilesCount = profiles.Count;

         System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
         foreach (Sps.Profile.StorageProfile profile in profiles)
         {
            // Each QueryName call completes asynchronously, so names are appended in reply order,
            // not set order. Separators go after every name except the last, giving "A, B" for two
            // profiles.
            profile.QueryName(delegate(QuabeVia.MethodInvocation method)
            {
               if (method.Error != null)
               {
                  // handle Error here
                  VpxClient.StoragePBM.StoragePbmError.Handler(this, method);
                  mStoragePbmLoading = false;
                  mRefreshStorageProfilesLinkLabel.Enabled =  VpxClient.StoragePBM.StoragePbmUtil.HasViewPrivilege(VIService);
                  return;
               }

               profilesCount--;
               stringBuilder.Append((string)method.ReturnValue);
               if (profilesCount == 0)
               {
                  // Only the final reply writes the joined names and the compliance status, clears
                  // the loading flag and re-enables the refresh link according to the view
                  // privilege.
                  mStorageProfileLabel.Text = stringBuilder.ToString();
                  PopulateStorageProfileCompliance(rollupComplianceResult);
                  mStoragePbmLoading = false;
                  mRefreshStorageProfilesLinkLabel.Enabled =  VpxClient.StoragePBM.StoragePbmUtil.HasViewPrivilege(VIService);
               }
               else
               {
                  stringBuilder.Append(", ");
               }
            });
         }
      }
      private void PopulateStorageProfileCompliance(Sps.Profile.RollupComplianceResult rollupComplianceResult)
      {
         string complianceText;
         bool? compliant;
         string lastCheckedTime;
         // StoragePbmUtil derives the display text, a nullable compliant flag and the last-checked
         // time from the rollup result. The result is stored in the label's Tag before the update,
         // because UpdateRollupStorageProfileCompliance reads that Tag.
         VpxClient.StoragePBM.StoragePbmUtil.GetRollupComplianceStatus(rollupComplianceResult, out complianceText, out compliant, out lastCheckedTime);
         mStorageProfileComplianceLabel.Tag = rollupComplianceResult;
         UpdateRollupStorageProfileCompliance(compliant, complianceText, lastCheckedTime);
      }
      private void UpdateRollupStorageProfileCompliance(bool? compliant, string complianceText, string lastCheckedTime)
      {
         // The clickable area is reset first. The time is appended in parentheses only when
         // present, so text T and time S show "T (S)", and T alone when S is null or empty.
         mStorageProfileComplianceLabel.LinkArea = new LinkArea(0, 0);
         mStorageProfileComplianceLabel.Text =
             string.IsNullOrEmpty(lastCheckedTime) ? complianceText :
             string.Format("{0} ({1})", complianceText, lastCheckedTime);

         // A null compliant flag shows the unknown icon and true shows green. False shows red and
         // makes the label clickable only if some result has at least one failure.
         if (compliant == null)
         {
            mStorageProfileCompliancePictureBox.Image =
               VpxClient.Common.Localization.Resource.GetImage("icons/status-unknown");
         }
         else if (compliant.Value == true)
         {
            mStorageProfileCompliancePictureBox.Image =
               VpxClient.Common.Localization.Resource.GetImage("icons/status-green");
         }
         else
         {
            mStorageProfileCompliancePictureBox.Image =
               VpxClient.Common.Localization.Resource.GetImage("icons/status-red");
            if (((LinkLabel)this.mStorageProfileComplianceLabel).Tag is Sps.Profile.RollupComplianceResult)
            {
               Sps.Profile.RollupComplianceResult rollupComplianceResult = (Sps.Profile.RollupComplianceResult)mStorageProfileComplianceLabel.Tag;
               foreach (Vmomi.Profile.ComplianceResult complianceResult in rollupComplianceResult.Result)
               {
                  if (complianceResult.Failure != null && complianceResult.Failure.Count > 0)
                  {
                     // The clickable area covers only the compliance text, not the appended time
                     // in parentheses, and one failing result is enough to enable it.
                     mStorageProfileComplianceLabel.LinkArea = new LinkArea(0, complianceText.Length);
                     break;
                  }
               }
            }
         }
         // The icon is pinned to 14 by 13 pixels whatever image was loaded, then redrawn along
         // with its children.
         mStorageProfileCompliancePictureBox.MaximumSize = new Size(14, 13);
         mStorageProfileCompliancePictureBox.Size = new Size(14, 13);
         mStorageProfileCompliancePictureBox.Invalidate(true);
      }
      // open the compliance failures popup window on linklabel click
      private void mStorageProfileComplianceLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The popup opens only when the label's Tag holds a rollup result. Each failure message
         // of each result is localized through the catalog manager and added as one line, and the
         // popup is anchored to the clicked link.
         LinkLabel linkLabel = (LinkLabel)sender;
         if (((LinkLabel)this.mStorageProfileComplianceLabel).Tag is Sps.Profile.RollupComplianceResult)
         {
            VpxClient.HostProfile.FormPopupComplianceFailures form =
               new VpxClient.HostProfile.FormPopupComplianceFailures(linkLabel);
            Sps.Profile.RollupComplianceResult rollupComplianceResult = (Sps.Profile.RollupComplianceResult)this.mStorageProfileComplianceLabel.Tag;
            foreach (Vmomi.Profile.ComplianceResult complianceResult in rollupComplianceResult.Result)
            {
               if (complianceResult.Failure != null && complianceResult.Failure.Count > 0)
               {
                  foreach (Vmomi.Profile.ComplianceResult.ComplianceFailure failure in complianceResult.Failure)
                  {
                     string formattedText = VpxClient.HostProfile.Util.GetLocalizedStringsForProfiles(base.VIService.CatalogManager,
                         failure.Message.Message, failure.Message.Key, string.Empty, failure.Message.Arg);
                     form.AddLabel(formattedText);
                  }
               }
            }
            form.Show(linkLabel);
         }
      }

      // Action event handler for VM Storage Profile Compliance Refresh LinkLabel
      private void mRefreshStorageProfilesLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
      {
         // The link stays disabled until a completion path of the load re-enables it according to
         // the view privilege. If a load is already running, that earlier load's completion
         // re-enables it.
         mRefreshStorageProfilesLinkLabel.Enabled = false;
         RefreshStorageProfileData();
      }
   }

   /// <summary>
   /// Define Privilege Id(s) and other information for IClickHandler entries defined in VM.ctx
   /// </summary>
   public class CommandListItemInfo
   {
      /// <summary>
      /// Entity is a public field that neither constructor sets; callers assign it directly.
      /// </summary>
      public QuabeVia.ManagedObject Entity;

      private MethodName mMethod;

      private System.Collections.ArrayList mPrivIds;

      /// <summary>
      /// A single privilege is wrapped in a new one-element list, so Privilege always exposes an
      /// ArrayList.
      /// </summary>
      public CommandListItemInfo(MethodName m, VmomiSupport.PrivilegeId p)
      {
         mMethod = m;
         mPrivIds = new System.Collections.ArrayList();
         mPrivIds.Add(p);
      }

      /// <summary>
      /// The caller's list is stored by reference, not copied, so later changes to that list show
      /// through Privilege.
      /// </summary>
      public CommandListItemInfo(MethodName m, System.Collections.ArrayList privs)
      {
         mMethod = m;
         mPrivIds = privs;
      }

      public MethodName Method
      {
         get { return mMethod; }
      }

      public System.Collections.ArrayList Privilege
      {
         get { return mPrivIds; }
      }
   }
   /// <summary>
   /// Adds no members of its own; it differs from CommandListItemInfo only by type, which code can
   /// check with an is test.
   /// </summary>
   class TemplateItemInfo : CommandListItemInfo
   {
      public TemplateItemInfo(MethodName m, VmomiSupport.PrivilegeId p)
         : base(m, p)
      {
      }

      public TemplateItemInfo(MethodName m, System.Collections.ArrayList privs)
         : base(m, privs)
      {
      }
   }
   /// <summary>
   /// An ItemInfo container class storing a ScheduledTask info.
   /// </summary>
   public class ScheduleTaskItemInfo : EvteTo.CustomControls.ItemInfo
   {
      /// <summary> Scheduled task info </summary>
      private Vmomi.Scheduler.ScheduledTaskInfo mTaskInfo;
      /// <summary>
      /// Return new ScheduleTask item info.
      /// </summary>
      public ScheduleTaskItemInfo()
      {
      }

      /// <summary>
      /// Return scheduled task info.
      /// </summary>
      public Vmomi.Scheduler.ScheduledTaskInfo TaskInfo
      {
         // Plain get and set over mTaskInfo, which stays null until a value is assigned.
         get { return mTaskInfo; }
         set { mTaskInfo = value; }
      }
   }

}
