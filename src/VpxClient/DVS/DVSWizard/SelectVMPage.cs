/*
 * Builds a wizard page where the user maps each network adapter of VMs on the previously chosen
 * hosts to a destination port group, and records those mappings as migrations in the wizard
 * configuration. On activation the page compares the mediator's selected hosts with the last set
 * it saw. When migration is checked and the hosts differ, LoadVmListItems fetches the destination
 * port group names into mPGKeys, creates VM filters and empties the list. The mediator later calls
 * VMsRetrieved, which builds a host → VM → adapter tree whose destination cells are combos over
 * mPGKeys. Selecting a row asks the mediator for details, and DetailsLoaded shows only the newest
 * request's result. ValidateData turns the adapter rows into recorded migrations, and on any
 * failure it resets the page configuration.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;
using EvteTo.CustomControls;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.DVS.DVSWizard.Data;
using VpxClient.DVS.DVSWizard.Engine;
using VpxClient.DVS.Localization;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using Vmomi.Vm;
using Vmomi.Vm.Device;

namespace VpxClient.DVS.DVSWizard
{
   using HostItemInfo = VpxClient.DVS.DVSWizard.Data.HostItemInfo;
   using VMItemInfo = VpxClient.DVS.DVSWizard.Data.VMItemInfo;
   /// <summary>
   /// Every path except the parameterless constructor reads DvsWizardMediator without a null check,
   /// so the wizard must assign the mediator before the page is activated or fed results.
   /// </summary>
   public class SelectVMPage : TocWzPage, IDvsWizardColleague
   {
      #region Constructor
      /// <summary>
      /// Builds only the designer controls. Titles and the column images that the row builders
      /// index into are set only by the constructor that takes the wizard.
      /// </summary>
      public SelectVMPage()
      {
         InitializeComponent();
      }

      /// <summary>
      /// InitializeComponent runs first, so the settings below replace the designer's values on the
      /// same controls.
      /// </summary>
      public SelectVMPage(TocWizard myBoss) : base(myBoss)
      {
         InitializeComponent();

         mTocEntry = Resource.GetString("DVSWizard.SelectVMPage.TOCEntry");
         mTitle = Resource.GetString("DVSWizard.SelectVMPage.Title");
         mSubtitle = Resource.GetString("DVSWizard.SelectVMPage.Subtitle");

         //ININTIALIZE IMAGES
         mPictureBoxInfo.Image = Resource.GetImage("icons/info");
         mPictureBoxError.Image = Resource.GetImage("icons/warning");
         // These eight calls fix the image indexes that AddHostItem, AddVMItem, AddAdapterItem and
         // SetWarningOnParents assign. Inserting or reordering one shifts every later index.
         mColumnNetworkAdapter.AddColumnImage(Resource.GetImage("inventory/Host"));
         mColumnNetworkAdapter.AddColumnImage(Resource.GetImage("inventory/HostYellow"));
         mColumnNetworkAdapter.AddColumnImage(Resource.GetImage("inventory/VirtualMachine"));
         mColumnNetworkAdapter.AddColumnImage(Resource.GetImage("inventory/VirtualMachineYellow"));
         mColumnNetworkAdapter.AddColumnImage(Resource.GetImage("hostConfig/nic"));
         mColumnNetworkAdapter.AddColumnImage(Resource.GetImage("hostConfig/nicYellow"));
         mColumnNetworkAdapter.AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         mColumnNetworkAdapter.AddColumnImage(Resource.GetImage("inventory/VirtualMachineYellowPrimaryFT"));

         // Overrides the designer's AutoSizeLastCol = false, because this line runs after
         // InitializeComponent.
         mListVMs.AutoSizeLastCol = true;

      }
      #endregion

      #region IDvsWizardColleague
      /// <summary>
      /// Plain storage for the mediator. Nothing here validates the value, and the page never
      /// clears it.
      /// </summary>
      public VpxClient.DVS.DVSWizard.Engine.IDvsWizardMediator DvsWizardMediator
      {
         get
         {
            return mDvsWizardMediator;
         }

         set
         {
            mDvsWizardMediator = value;
         }
      }
      #endregion

      #region Overrides
      /// <summary>
      /// Called by the mediator with the hosts whose VMs are ready. It asks the mediator for each
      /// host's VMs and appends host, VM and adapter rows. It never clears the list, so it relies
      /// on LoadVmListItems having emptied it first.
      /// </summary>
      public void VMsRetrieved(List<HostItemInfo> parentHosts)
      {
         try
         {
            // Results that arrive after the migrate box is unchecked are ignored. Reloading
            // happens only through LoadVmListItems while the box is checked.
            if (!mCBMigrateVMs.Checked)
            {
               return;
            }
            // Every VM and adapter combo built below starts at index 0 of mPGKeys, so
            // LoadVmListItems must already have filled it with at least one name.
            VpxDebug.Assert(mPGKeys != null);
            VpxDebug.Assert(mPGKeys.Count > 0);
            // Redraw is suspended while rows are added in bulk. The finally block always turns
            // redraw back on and clears Loading, even if adding rows throws.
            mListVMs.SetRedraw(0);
            foreach (HostItemInfo hostInfo in parentHosts)
            {
               // The returned list's Count is read directly, so the mediator is expected to return
               // an empty list rather than null for a host without VMs.
               List<VMItemInfo> vms = DvsWizardMediator.GetVMsForHost(hostInfo.Host);
               // Hosts with no VMs get no row at all. A host row can still end up empty when every
               // VM is skipped by the rule below.
               if (vms.Count > 0)
               {
                  ListViewItem hostItem = AddHostItem(hostInfo);
                  foreach (VMItemInfo vmInfo in vms)
                  {
                     // Fault-tolerance secondaries and VMs without network adapters are left out,
                     // so only primary or normal VMs with adapters can be assigned a destination.
                     if (vmInfo.EthernetAdapters.Count > 0 && !VmHelper.IsSecondaryVm(vmInfo.FtRole))
                     {
                        ListViewItem vmItem = AddVMItem(vmInfo, hostItem);
                        foreach (VirtualEthernetCard adapter in vmInfo.EthernetAdapters)
                        {
                           AddAdapterItem(adapter, vmItem, vmInfo.HasEditDevicePrivilege);
                        }
                     }
                  }
                  // The host is expanded only after all of its VM and adapter rows have been
                  // added, so the whole subtree shows at once.
                  mListVMs.ExpandItem(hostItem);
               }
            }

         }
         finally
         {
            mListVMs.SetRedraw(1);
            mListVMs.Loading = false;
            // mShowWarning is set by AddAdapterItem when any adapter has no readable source port
            // group. The panel is shown only after the whole list is built.
            mWarningPanel.Visible = mShowWarning;
         }
      }

      /// <summary>
      /// ResetPageConfiguration discards migrations recorded by an earlier ValidateData. The rows
      /// and their combo picks stay, and the next ValidateData records them again from the list.
      /// </summary>
      public override void OnActivate()
      {
         //  canceling removing vm if page is reactivated 
         //update DvsConfiguration object with the corresponding configs
         DvsWizardMediator.ResetPageConfiguration(this);


         List<HostItemInfo> hostsList = DvsWizardMediator.GetSelectedHostsInfo();
         // if hosts selection is changed
         bool selectedHostsChanged = !(ArrayUtil.AreEqual<HostItemInfo>(mSelectedHosts, hostsList));
         mSelectedHosts = hostsList;
         //  if migrate vms check box is enabled, loadVMsTree

         if (mCBMigrateVMs.Checked)
         {
            if (selectedHostsChanged)
            {
               LoadVmListItems();
            }
         }
         // The base activation runs before FocusNext, so the page is fully activated even when it
         // is skipped at once.
         base.OnActivate();
         //  this page not needed since this is a standard DVS 
         if (!mCBMigrateVMs.Checked)
         {
            // With migration off, this page has nothing to ask, so the wizard moves straight on
            // after activation.
            mWizard.FocusNext();
         }
      }

      /// <summary>
      /// With migration unchecked, all VM migration is cancelled and the page always succeeds.
      /// Otherwise each adapter row is recorded in list order. Example: adapters set to PG-A and
      /// PG-B, with Assign allowed on PG-A only. The PG-A adapter is recorded, the PG-B check fails
      /// and shows the error, and the finally block resets the configuration, so neither migration
      /// remains.
      /// </summary>
      public override PageValidationResult ValidateData()
      {
         PageValidationResult res = PageValidationResult.Success;
         if (!mCBMigrateVMs.Checked)
            DvsWizardMediator.DvsWizardConfiguration.CancelVMMigration();
         else
         {
            try
            {
               // The walk visits host and VM rows too, but only rows tagged with an adapter are
               // used. A VM row's destination reaches the plan only through the values it pushed
               // down to its adapter rows.
               IEnumerable<ListViewItem> allItems = Util.EnumerateListViewItems(mListVMs.RootItemInfo);
               foreach (ListViewItem item in allItems)
               {
                  object tag = mListVMs.GetItemTag(item);
                  if (tag is Vmomi.Vm.Device.VirtualEthernetCard)
                  {
                     Vmomi.Vm.Device.VirtualEthernetCard adapter = (Vmomi.Vm.Device.VirtualEthernetCard)tag;
                     // Column 3 is COL_DEST_PORTGROUP_NAME, so this reads the destination port
                     // group name the user picked. A blank or unknown name gets no key from the
                     // mediator, and the adapter is then skipped with no migration recorded.
                     string destinationPortgroup = item.SubItems[3].Text;
                     string destinatioPgKey = DvsWizardMediator.GetPortgroupKeyByName(destinationPortgroup);
                     if (!string.IsNullOrEmpty(destinatioPgKey))
                     {
                        // Assign permission is checked before anything is recorded for this
                        // adapter. The first port group that fails stops the loop, and the finally
                        // block rolls back adapters already recorded by resetting the page
                        // configuration.
                        bool hasPrivilege = Helper.CheckPrivilegeOnEntity(DvsWizardMediator.GetSwitchPortgroup(destinatioPgKey), VmomiSupport.PrivilegeIds.Network.Assign);
                        if (!hasPrivilege)
                        {
                           res = PageValidationResult.Failure;
                           Dialogs.ShowError(string.Format(VpxClient.DVS.Localization.Resource.GetString("DVSWizard.SelectVMPage.ErrorNoPermissionForNetwork"), destinationPortgroup));
                           break;
                        }
                        // Adapter rows are always added as children of a VM row, and the VM row's
                        // tag carries the VMItemInfo that the migration needs.
                        ListViewItem vmItem = mListVMs.GetParentItem(item);
                        object temp = mListVMs.GetItemTag(vmItem);
                        if (temp is VMItemInfo)
                        {
                           DvsWizardMediator.DvsWizardConfiguration.MigrateVMEthernetAdapter((VMItemInfo)temp, adapter, destinatioPgKey);
                        }
                     }
                  }
               }
            }
            finally
            {
               // Any result other than Success discards every migration recorded during this pass,
               // so a rejected page never leaves a partial plan in the wizard configuration.
               if (res != PageValidationResult.Success)
               {
                  DvsWizardMediator.ResetPageConfiguration(this);
               }
            }
         }
         return res;
      }
      #endregion

      #region Public methods
      /// <summary>
      /// Expands every row, parents and children alike, by walking the full item tree from the
      /// root.
      /// </summary>
      public void ExpandAllItems()
      {
         IEnumerable<ListViewItem> allItems = Util.EnumerateListViewItems(mListVMs.RootItemInfo);
         foreach (ListViewItem item in allItems)
         {
            mListVMs.ExpandItem(item);
         }
      }
      #endregion

      #region Events
      /// <summary>
      /// Enables or disables the list, the warning and info panels, the details control and the
      /// right-hand panel together, all from the box's current state.
      /// </summary>
      private void mCBMigrateVMs_CheckedChanged(object sender, EventArgs e)
      {
         mSplitContainer.Panel2.Enabled = mCBMigrateVMs.Checked;
         mListVMs.Enabled = mCBMigrateVMs.Checked;
         mWarningPanel.Enabled = mCBMigrateVMs.Checked;
         mPanelInfo.Enabled = mCBMigrateVMs.Checked;
         mNicDetailsControl.Enabled = mCBMigrateVMs.Checked;
         if (mCBMigrateVMs.Checked)
         {
            // The info panel is made visible only here. Unchecking disables it but leaves it
            // visible.
            mPanelInfo.Visible = true;
            // Checking the box always reloads the list and discards earlier picks. Unchecking
            // leaves the rows in place but disabled.
            LoadVmListItems();
         }

      }

      /// <summary>
      /// Example: mPGKeys holds A, B and C and the picked text is B, so the index is 1. Each
      /// enabled VM or adapter row gets combo index 1 and text B. For a VM row,
      /// ApplyPortgroupToVMItem then pushes B to its adapter children. Host rows match neither tag
      /// and are left untouched.
      /// </summary>
      private void SetItemsDestinationPortgroup(System.Collections.IEnumerable items, string selectedText)
      {
         VpxDebug.Assert(items != null);
         // The picked text must be one of mPGKeys, because its index becomes the combo's
         // MultiLineIndex. An unknown name changes nothing.
         int selectedIndex = mPGKeys.IndexOf(selectedText);
         if (selectedIndex > -1)
         {
            foreach (ListViewItem item in items)
            {
               object tag = mListVMs.GetItemTag(item);
               if (tag is VirtualEthernetCard || tag is VMItemInfo)
               {

                  ObjectEx objectEx = mListVMs.GetObject(item.SubItems[3]);
                  // don't set portgroup if item is not enabled
                  if (objectEx.Disabled)
                  {
                     // Skipping here also skips the child propagation below. A disabled VM row
                     // therefore does not pass the value to its adapters, although selected
                     // adapters are still set directly.
                     continue;
                  }
                  objectEx.MultiLineIndex = selectedIndex;
                  item.SubItems[3].Text = selectedText;
               }
               // set portgroup on child items
               if (tag is VMItemInfo)
               {
                  ApplyPortgroupToVMItem(item, item.SubItems[3]);
               }
            }
         }
      }

      /// <summary>
      /// Acts only on a VM row that has children, and only when the changed cell is the destination
      /// column. Adapter rows carry no VMItemInfo, so the recursion through
      /// SetItemsDestinationPortgroup stops one level down.
      /// </summary>
      void ApplyPortgroupToVMItem(ListViewItem item, ListViewItem.ListViewSubItem subItem)
      {
         if (item != null && subItem != null)
         {
            object tag = mListVMs.GetItemTag(item);
            ItemInfo info = item.Tag as ItemInfo;
            if (tag is VMItemInfo && info != null && info.ChildItemCount > 0)
            {
               //if target subitem is destination portgroup column
               if (item.SubItems[3] == subItem)
               {
                  // applly destination portgroup to child items
                  string destinationPortGroup = subItem.Text;
                  SetItemsDestinationPortgroup(info.ChildItems, destinationPortGroup);
               }
            }
         }
      }

      /// <summary>
      /// After an inline combo edit on a VM row, the chosen port group flows down to that VM's
      /// adapters. Edits on adapter rows change only that row.
      /// </summary>
      private void mListVMs_AfterEndEdit(object sender, LabelEditEventArgsEx e)
      {
         ApplyPortgroupToVMItem(e.Item, e.SubItem);
      }

      /// <summary>
      /// Keeps the details pane and the assign button in step with the list selection.
      /// </summary>
      private void mListVMs_AfterSelect(object sender, ListViewEventArgs e)
      {
         // AfterSelect also fires when the item is unchanged, because
         // AlwaysFireBeforeAfterSelectEvent is set. Details are rebuilt only when the item or its
         // selected state differs from the last call.
         if (e.Item != mSelectedItem || (e.Item != null && e.Item.Selected != mSelectedState))
         {
            mSelectedItem = e.Item;
            mSelectedState = mSelectedItem != null ? mSelectedItem.Selected : false;
            // Clearing the pending invocation here makes any in-flight DetailsLoaded for the
            // previous item be ignored.
            mDetailsAsyncInvocation = null;
            // Begin/EndUpdate wraps the clearing and the request so the details control is not
            // redrawn halfway. The finally block closes the update even if a lookup throws.
            try
            {
               mNicDetailsControl.BeginUpdate();
               mNicDetailsControl.ClearDetails();
               bool isEnabled = false;
               if (mSelectedItem != null && mSelectedState)
               {
                  SetItemDetails(mSelectedItem, ref isEnabled);
               }
               else if (mListVMs.SelectedItems.Count > 0)
               {
                  // When the event item was deselected but others remain selected, details follow
                  // the last selected item.
                  ListViewItem item = mListVMs.SelectedItems[mListVMs.SelectedItems.Count - 1];
                  SetItemDetails(item, ref isEnabled);
               }
               // The assign button works on multiple items, so it stays enabled for any
               // multi-selection, even when the focused item is disabled.
               mBtnPortgroups.Enabled = isEnabled || mListVMs.SelectedItems.Count > 1;
            }
            finally
            {
               mNicDetailsControl.EndUpdate();
            }

         }
      }

      /// <summary>
      /// Host rows carry neither tag, so the pane stays empty and isEnabledVmOrNicItem keeps the
      /// caller's false. For an adapter row the parent VM is looked up so the details can include
      /// the adapter type.
      /// </summary>
      private void SetItemDetails(ListViewItem selectedItem, ref bool isEnabledVmOrNicItem)
      {
         object tag = mListVMs.GetItemTag(selectedItem);
         VMItemInfo vmInfo = null;
         VirtualEthernetCard adapter = null;
         if (tag is VirtualEthernetCard)
         {
            adapter = (VirtualEthernetCard)tag;
            ListViewItem vmItem = mListVMs.GetParentItem(selectedItem);
            if (vmItem != null)
            {
               vmInfo = mListVMs.GetItemTag(vmItem) as VMItemInfo;
            }
         }
         else if (tag is VMItemInfo)
         {
            vmInfo = (VMItemInfo)tag;
         }
         if (vmInfo != null || adapter != null)
         {
            // The row is treated as editable only if its name cell's TextObject is not disabled.
            // This flag feeds the assign button's enabled state.
            isEnabledVmOrNicItem = (selectedItem.SubItems.Count > 0 && selectedItem.SubItems[0].Tag is TextObject && !((TextObject)selectedItem.SubItems[0].Tag).Disabled);
            // LoadDetails returns null when details come from cache. In that case DetailsLoaded is
            // expected to add them without the wait wheel, so the loading label is shown only for
            // a real asynchronous load.
            mDetailsAsyncInvocation = DvsWizardMediator.LoadDetails(vmInfo, adapter);
            // if load details fetched from cache remmove wait wheel
            if (mDetailsAsyncInvocation != null)
            {
               SetDetailsLoading(true);
            }
         }
      }

      /// <summary>
      /// Shows the spinning label above the details while a load is pending, and sends it behind
      /// them once data arrives.
      /// </summary>
      private void SetDetailsLoading(bool loading)
      {
         mLoadingLabel.Visible = loading;
         mLoadingLabel.Loading = loading;
         if (loading)
         {
            mLoadingLabel.BringToFront();
         }
         else
         {
            mLoadingLabel.SendToBack();
         }
      }

      /// <summary>
      /// Called by the mediator when details become available, either for the pending invocation or
      /// with a null one.
      /// </summary>
      public void DetailsLoaded(MethodInvocation mi, VMItemInfo vmInfo, VirtualEthernetCard adapter)
      {
         // A late result from an earlier selection is dropped. AfterSelect replaces
         // mDetailsAsyncInvocation on each change, so only the newest invocation passes this test.
         // A null invocation is still shown, but without Begin/EndUpdate.
         bool processDetails = (mi != null && mi == mDetailsAsyncInvocation);
         if (mi == null || processDetails)
         {
            try
            {
               if (processDetails)
               {
                  mNicDetailsControl.BeginUpdate();
               }
               AddDetails(vmInfo, adapter);
            }
            finally
            {
               if (processDetails)
               {
                  mNicDetailsControl.EndUpdate();
               }
               // The loading label is hidden in every processed case, including a null invocation,
               // so a cached result never leaves the wait wheel on.
               SetDetailsLoading(false);
            }
         }
      }

      /// <summary>
      /// Gives the list first claim on dialog keys before the page's default handling.
      /// </summary>
      protected override bool ProcessDialogKey(Keys keyData)
      {
         // When the list consumes the key, for example during an inline combo edit, true is
         // returned so the wizard does not act on it too, such as Enter or Escape.
         if (mListVMs.DoProcessKey(keyData))
         {
            return true;
         }
         return base.ProcessDialogKey(keyData);
      }
      #endregion

      #region Private methods
      /// <summary>
      /// A host row has text only in the name column. Its destination cell is plain text, not a
      /// combo, and BeginEdit and BeforeInlineEditHint keep it from being edited.
      /// </summary>
      private ListViewItem AddHostItem(HostItemInfo hostItem)
      {
         ListViewItem listItem = new ListViewItem();

         TextObject hostObj = mListVMs.AddTextSubItem(listItem, string.Empty, COL_NAME, hostItem.HostName);
         // Image indexes follow the order of the AddColumnImage calls in the constructor: 0 host,
         // 1 host warning, 2 VM, 3 VM warning, 4 NIC, 5 NIC warning, 6 FT primary, 7 FT primary
         // warning.
         hostObj.ImageIndex = 0;
         mListVMs.AddTextSubItem(listItem, string.Empty, COL_NIC_COUNT, string.Empty);
         mListVMs.AddTextSubItem(listItem, string.Empty, COL_SRC_PORTGROUP_NAME, string.Empty);
         mListVMs.AddTextSubItem(listItem, string.Empty, COL_DEST_PORTGROUP_NAME, string.Empty);
         mListVMs.SetItemTag(listItem, hostItem);
         // A null parent adds the host as a top-level row, and −1 appends it at the end.
         mListVMs.AddChildItem(listItem, null, -1);
         return listItem;
      }

      /// <summary>
      /// The NIC count column shows the VM's adapter count, for example "2". This can include no
      /// adapters that VMsRetrieved skipped, because VMs without adapters never reach this method.
      /// </summary>
      private ListViewItem AddVMItem(VMItemInfo vmInfo, ListViewItem parent)
      {
         ListViewItem listItem = new ListViewItem();
         TextObject vmObj = mListVMs.AddTextSubItem(listItem, string.Empty, COL_NAME, vmInfo.Name);

         if (VmHelper.IsPrimaryVm(vmInfo.FtRole))
         {
            vmObj.ImageIndex = 6;
         }
         else
         {
            vmObj.ImageIndex = 2;
         }
         mListVMs.AddTextSubItem(listItem, string.Empty, COL_NIC_COUNT, vmInfo.EthernetAdapters.Count.ToString());
         mListVMs.AddTextSubItem(listItem, string.Empty, COL_SRC_PORTGROUP_NAME, string.Empty);
         // The destination cell is a combo over mPGKeys with index 0 preselected, so each VM row
         // starts on the first destination port group.
         mListVMs.AddTextSubItem(listItem, mPGKeys, 0, string.Empty, COL_DEST_PORTGROUP_NAME);
         mListVMs.SetItemTag(listItem, vmInfo);
         mListVMs.AddChildItem(listItem, parent, -1);
         // The privilege status is applied after the row joins the tree, so the row's cells
         // already exist when they are marked.
         if (!vmInfo.HasEditDevicePrivilege)
         {
            Util.SetNoPrivilegeStatus(listItem);
         }
         return listItem;
      }

      /// <summary>
      /// hasPrivilege is the owning VM's HasEditDevicePrivilege, so an adapter row shares its VM's
      /// privilege status.
      /// </summary>
      private void AddAdapterItem(VirtualEthernetCard adapter, ListViewItem parent, bool hasPrivilege)
      {
         ListViewItem listItem = new ListViewItem();
         TextObject nicObj = mListVMs.AddTextSubItem(listItem, string.Empty, COL_NAME, adapter.DeviceInfo.Label);
         nicObj.ImageIndex = 4;
         mListVMs.AddTextSubItem(listItem, string.Empty, COL_NIC_COUNT, string.Empty);
         // if this is not supported deviceconnection set nic image to warning
         string sourcePortGroup = GetSourcePortgroup(adapter);
         // An adapter whose source port group cannot be resolved gets the warning NIC image. Its
         // VM and host are flagged as well, and the page warning is turned on.
         if (string.IsNullOrEmpty(sourcePortGroup) || sourcePortGroup == sNoData)
         {
            nicObj.ImageIndex = 5;
            SetWarningOnParents(parent);
            mShowWarning = true;
         }
         mListVMs.AddTextSubItem(listItem, string.Empty, COL_SRC_PORTGROUP_NAME, sourcePortGroup);
         mListVMs.AddTextSubItem(listItem, mPGKeys, 0, string.Empty, COL_DEST_PORTGROUP_NAME);

         mListVMs.SetItemTag(listItem, adapter);

         mListVMs.AddChildItem(listItem, parent, -1);
         if (!hasPrivilege)
         {
            Util.SetNoPrivilegeStatus(listItem);
         }
      }

      /// <summary>
      /// Example: a bad adapter under a fault-tolerance primary VM turns that VM's image from 6 to
      /// 7 and its host's from 0 to 1. A plain VM goes from 2 to 3. Repeated calls for more
      /// adapters set the same indexes again, so the result does not change.
      /// </summary>
      private void SetWarningOnParents(ListViewItem parentItem)
      {
         if (parentItem == null)
         {
            return;
         }
         object parentTag = mListVMs.GetItemTag(parentItem);
         bool isVm = parentTag is VMItemInfo;
         bool isHost = parentTag is HostItemInfo;
         if (parentItem.SubItems.Count > 0)
         {
            if (isVm || isHost)
            {
               TextObject parentObject = parentItem.SubItems[COL_NAME].Tag as TextObject;
               if (parentObject != null)
               {
                  if (isVm)
                  {
                     VMItemInfo parentVm = (VMItemInfo)parentTag;
                     if (VmHelper.IsPrimaryVm(parentVm.FtRole))
                     {
                        parentObject.ImageIndex = 7;
                     }
                     else
                     {
                        parentObject.ImageIndex = 3;
                     }
                     // The warning climbs from the VM to its host. A host is the top level, so the
                     // recursion stops there.
                     SetWarningOnParents(mListVMs.GetParentItem(parentItem));
                  }

                  // if this is a host
                  else
                  {
                     parentObject.ImageIndex = 1;
                  }
               }
            }
         }
      }
      /// <summary>
      /// Example: a distributed port backing with a port group key shows the mediator's port group
      /// name. With only a port key such as 12, it shows that key in the localized port ID format.
      /// A standard network backing shows its DeviceName. A null name from the mediator also falls
      /// back to sNoData below.
      /// </summary>
      private string GetSourcePortgroup(VirtualEthernetCard adapter)
      {

         string connection = null;
         if (adapter.Backing is VirtualEthernetCard.DistributedVirtualPortBackingInfo)
         {
            VirtualEthernetCard.DistributedVirtualPortBackingInfo backing = adapter.Backing as VirtualEthernetCard.DistributedVirtualPortBackingInfo;
            if (backing.Port != null)
            {
               if (!string.IsNullOrEmpty(backing.Port.PortgroupKey))
               {
                  
                  connection = DvsWizardMediator.GetDVPortgroupName(backing.Port.SwitchUuid, backing.Port.PortgroupKey);
               }
               // if the port is not found in pg, that means the vm is not powered on
               else if (!string.IsNullOrEmpty(backing.Port.PortKey))
               {
                  connection = string.Format(VpxClient.DVS.Localization.Resource.GetString("DVSWizard.PortIDFormat"), backing.Port.PortKey);
               }
            }
         }
         else if (adapter.Backing is VirtualEthernetCard.NetworkBackingInfo)
         {
            VirtualEthernetCard.NetworkBackingInfo backing = (VirtualEthernetCard.NetworkBackingInfo)adapter.Backing;
            connection = backing.DeviceName;
         }
         // Backings of other kinds, or ones lacking both keys, fall back to the "no data" text,
         // which AddAdapterItem treats as a warning.
         return connection ?? SelectVMPage.sNoData;
      }

      /// <summary>
      /// Leaves the list empty and marked as loading. Rows and the cleared loading flag come only
      /// when the mediator later calls VMsRetrieved.
      /// </summary>
      private void LoadVmListItems()
      {
         // Destination keys are fetched before the list is cleared, because every combo cell built
         // afterwards binds to this collection.
         mPGKeys = DvsWizardMediator.GetDestinationPortgroups();
         //  set filters for selected hosts
         DvsWizardMediator.CreateVMFilters(mSelectedHosts);
         // Resetting the flag lets the next VMsRetrieved decide the warning panel from the new
         // rows alone.
         mShowWarning = false;

         try
         {
            mNicDetailsControl.BeginUpdate();
            mListVMs.RemoveItems(true);
            mListVMs.Loading = true;
            mNicDetailsControl.ClearDetails();
            mBtnPortgroups.Enabled = false;
         }
         finally
         {
            mNicDetailsControl.EndUpdate();
         }
      }

      /// <summary>
      /// Fills the details pane for one selection. The caller handles Begin/EndUpdate and the
      /// loading label.
      /// </summary>
      private void AddDetails(VMItemInfo vmInfo, VirtualEthernetCard adapter)
      {
         // For an adapter row only that adapter is shown. A VM row shows the VM header followed by
         // every adapter it has.
         if (adapter != null)
         {
            AddNicDetails(vmInfo, adapter);
            return;
         }

         // add vm info
         if (vmInfo != null)
         {
            AddVmDetails(vmInfo);
            if (vmInfo.EthernetAdapters != null)
            {
               foreach (VirtualEthernetCard rAdapter in vmInfo.EthernetAdapters)
               {
                  AddNicDetails(vmInfo, rAdapter);
               }
            }
         }

      }

      /// <summary>
      /// The host line and its separator are added only when the mediator knows a non-empty host
      /// name for the VM's host.
      /// </summary>
      private void AddVmDetails(VMItemInfo vmInfo)
      {
         mNicDetailsControl.AddHeaderSection();
         mNicDetailsControl.AddHeading(vmInfo.Name);

         HostItemInfo hostInfo = DvsWizardMediator.GetHostItemInfo(vmInfo.Host);
         if (hostInfo != null && !string.IsNullOrEmpty(hostInfo.HostName))
         {
            mNicDetailsControl.AddNameValue(VpxClient.DVS.Localization.Resource.GetString("DVSWizard.Details.Host"), hostInfo.HostName);
            mNicDetailsControl.AddSeparator();
         }
      }

      /// <summary>
      /// The port group shown here comes from GetSourcePortgroup, the same method that fills the
      /// list's source column, so both always agree.
      /// </summary>
      private void AddNicDetails(VMItemInfo vmInfo, VirtualEthernetCard adapter)
      {
         // Adapters without a device label are left out of the details pane entirely.
         if (adapter != null && adapter.DeviceInfo != null && !string.IsNullOrEmpty(adapter.DeviceInfo.Label))
         {
            mNicDetailsControl.AddSection();
            mNicDetailsControl.AddHeading(adapter.DeviceInfo.Label);
            mNicDetailsControl.AddNameValue(Resource.GetString("DVSWizard.Details.MACAddress"), adapter.MacAddress);
            if (vmInfo != null)
            {
               // The adapter type needs the VM's config option, so the row is omitted when no VM
               // is known.
               mNicDetailsControl.AddNameValue(Resource.GetString("DVSWizard.Details.AdapterType"), Util.GetAdapterTypeString(vmInfo.ConfigOption, adapter));
            }
            mNicDetailsControl.AddNameValue(Resource.GetString("DVSWizard.Details.PortGroup"), GetSourcePortgroup(adapter));
         }
      }

      /// <summary>
      /// Host rows never take an inline edit. Only VM and adapter rows hold destination combos.
      /// </summary>
      private void mListVMs_BeginEdit(object sender, LabelEditEventArgsEx e)
      {
         object tag = mListVMs.GetItemTag(e.Item);
         if (tag is HostItemInfo)
         {
            e.CancelEdit = true;
         }
      }

      private void mListVMs_BeforeInlineEditHint(object sender, BeforeInlineEditHintEventArgs e)
      {
         object tag = mListVMs.GetItemTag(e.Item);
         if (tag is HostItemInfo)
         {
            // unfortunately the combo wont go away if we cancel the edit prior to OnBeforeInlineEditHint being called
            // this event will prevent that combo from showing
            e.Cancel = true;
         }
      }
      /// <summary>
      /// The label's width tracks the list panel on each resize. Height 0 leaves its height
      /// unbounded so the text can wrap.
      /// </summary>
      private void SelectVMPage_Resize(object sender, EventArgs e)
      {
         // Keeps the warning text wrapping within the list panel, leaving 30 pixels for the icon
         // and margin.
         mWarningLabel.MaximumSize = new Size(mVMListLayoutPanel.Width - 30, 0 ); 
      }

      /// <summary>
      /// The dialog is filled from the same mPGKeys as the combos, so its choice normally maps to a
      /// valid index in SetItemsDestinationPortgroup. Cancelling changes nothing, and the using
      /// block disposes the form either way.
      /// </summary>
      private void mBtnPortgroups_Click(object sender, EventArgs e)
      {
         using (FormAssignPortgroup frmAssignPortgroup = new FormAssignPortgroup())
         {
            frmAssignPortgroup.Init(mPGKeys);
            if (frmAssignPortgroup.ShowDialog() == DialogResult.OK)
            {
               SetItemsDestinationPortgroup(mListVMs.SelectedItems, frmAssignPortgroup.SelectedPortgroup);
            }
         }
      }
      #endregion

      #region Component Designer generated code
      /// <summary>
      /// Disposes the designer's component container before the base class releases the controls.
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
      /// Besides layout, this wires the list's select and edit events, the checkbox and button
      /// handlers and Resize. It also sets AlwaysFireBeforeAfterSelectEvent, which
      /// mListVMs_AfterSelect filters against.
      /// </summary>
      private void InitializeComponent()
      {
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectVMPage));
         mSplitContainer = new System.Windows.Forms.SplitContainer();
         mVMListLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         mPanelInfo = new System.Windows.Forms.Panel();
         mPictureBoxInfo = new System.Windows.Forms.PictureBox();
         mLabelInfo = new System.Windows.Forms.Label();
         mListVMs = new EvteTo.CustomControls.ListViewEx();
         mColumnNetworkAdapter = new EvteTo.CustomControls.ColumnHeaderEx();
         mColumnNICCount = new EvteTo.CustomControls.ColumnHeaderEx();
         mColumnPortgroup = new EvteTo.CustomControls.ColumnHeaderEx();
         mColumnDestinationPortgroup = new EvteTo.CustomControls.ColumnHeaderEx();
         mWarningPanel = new System.Windows.Forms.Panel();
         mPictureBoxError = new System.Windows.Forms.PictureBox();
         mWarningLabel = new System.Windows.Forms.Label();
         mCBMigrateVMs = new System.Windows.Forms.CheckBox();
         panel1 = new System.Windows.Forms.Panel();
         mLoadingLabel = new EvteTo.CustomControls.LoadingLabel();
         mNicDetailsControl = new DetailsControl();
         panel3 = new System.Windows.Forms.Panel();
         mBtnPortgroups = new System.Windows.Forms.Button();
         mNetworkAdapterLabel = new System.Windows.Forms.Label();
         flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
         mSplitContainer.Panel1.SuspendLayout();
         mSplitContainer.Panel2.SuspendLayout();
         mSplitContainer.SuspendLayout();
         mVMListLayoutPanel.SuspendLayout();
         mPanelInfo.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(mPictureBoxInfo)).BeginInit();
         mWarningPanel.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(mPictureBoxError)).BeginInit();
         panel1.SuspendLayout();
         panel3.SuspendLayout();
         SuspendLayout();
         // 
         // mSplitContainer
         // 
         resources.ApplyResources(mSplitContainer, "mSplitContainer");
         mSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
         mSplitContainer.Name = "mSplitContainer";
         mSplitContainer.Panel1.Controls.Add(mVMListLayoutPanel);
         mSplitContainer.Panel2.Controls.Add(panel1);
         mSplitContainer.Panel2.Controls.Add(panel3);
         resources.ApplyResources(mSplitContainer.Panel2, "mSplitContainer.Panel2");
         // 
         // mVMListLayoutPanel
         // 
         resources.ApplyResources(mVMListLayoutPanel, "mVMListLayoutPanel");
         mVMListLayoutPanel.Controls.Add(mPanelInfo, 0, 1);
         mVMListLayoutPanel.Controls.Add(mListVMs, 0, 3);
         mVMListLayoutPanel.Controls.Add(mWarningPanel, 0, 2);
         mVMListLayoutPanel.Controls.Add(mCBMigrateVMs, 0, 0);
         mVMListLayoutPanel.Name = "mVMListLayoutPanel";
         // 
         // mPanelInfo
         // 
         resources.ApplyResources(mPanelInfo, "mPanelInfo");
         mPanelInfo.Controls.Add(mPictureBoxInfo);
         mPanelInfo.Controls.Add(mLabelInfo);
         mPanelInfo.Name = "mPanelInfo";
         // 
         // mPictureBoxInfo
         // 
         resources.ApplyResources(mPictureBoxInfo, "mPictureBoxInfo");
         mPictureBoxInfo.Name = "mPictureBoxInfo";
         mPictureBoxInfo.TabStop = false;
         // 
         // mLabelInfo
         // 
         resources.ApplyResources(mLabelInfo, "mLabelInfo");
         mLabelInfo.MaximumSize = new System.Drawing.Size(560, 0);
         mLabelInfo.Name = "mLabelInfo";
         // 
         // mListVMs
         // 
         mListVMs.AllowColumnReorder = true;
         mListVMs.AlwaysFireBeforeAfterSelectEvent = true;
         mListVMs.AntiAliasedText = false;
         mListVMs.ApplyMultiSelectionChanges = false;
         mListVMs.AutoResizeVertical = false;
         mListVMs.AutoSizeColumn = false;
         mListVMs.AutoSizeLastCol = false;
         mListVMs.BackColor = System.Drawing.SystemColors.Window;
         mListVMs.CacheFilteredItems = false;
         mListVMs.CanSelectColumn = false;
         mListVMs.CanSelectSubItem = false;
         mListVMs.CanShowHeaderContextMenu = true;
         mListVMs.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         mListVMs.CenterDraw = true;
         mListVMs.ChangeSelectionOnRightClick = true;
         mListVMs.CollapseExpandColumn = mColumnNetworkAdapter;
         mListVMs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            mColumnNetworkAdapter,
            mColumnNICCount,
            mColumnPortgroup,
            mColumnDestinationPortgroup});
         mListVMs.ColumnsEx.Add(mColumnNetworkAdapter);
         mListVMs.ColumnsEx.Add(mColumnNICCount);
         mListVMs.ColumnsEx.Add(mColumnPortgroup);
         mListVMs.ColumnsEx.Add(mColumnDestinationPortgroup);
         mListVMs.ComboBoxAutoSuggest = false;
         mListVMs.DefaultFilterColumns = null;
         mListVMs.DefaultImageColumn = 0;
         mListVMs.DefaultImageColumnIndex = -1;
         mListVMs.DefaultInlineEditColumnIndex = -1;
         mListVMs.DefaultShowFiltering = false;
         mListVMs.DesignProp = true;
         mListVMs.DisplayMessage = "";
         resources.ApplyResources(mListVMs, "mListVMs");
         mListVMs.DoubleBuffer = true;
         mListVMs.DrawGrid = false;
         mListVMs.EnableClipboardCopying = true;
         mListVMs.EnableContextMenu = true;
         mListVMs.EnableDelete = false;
         mListVMs.EnableDrag = true;
         mListVMs.EnableRename = true;
         mListVMs.EnableSetRedraw = true;
         mListVMs.EnableShowInView = false;
         mListVMs.EnableShowInViewColor = false;
         mListVMs.EnableSubitemSelection = true;
         mListVMs.EndDrag = false;
         mListVMs.EndTrack = false;
         mListVMs.EscapeEdit = false;
         mListVMs.FullRowSelect = true;
         mListVMs.HasEmbeddedControls = false;
         mListVMs.HasFilterControl = false;
         mListVMs.HeaderColumnsWidthProp = "";
         mListVMs.HeaderControlHeight = 17;
         mListVMs.HeaderControlIntegral = 1;
         mListVMs.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mListVMs.InitialExpandState = true;
         mListVMs.InsertItems = false;
         mListVMs.IntegralHeight = false;
         mListVMs.ItemHeight = 17;
         mListVMs.Loading = false;
         mListVMs.MatrixView = false;
         mListVMs.MaxLengthInlineEditing = 80;
         mListVMs.Name = "mListVMs";
         mListVMs.PropagateCheckboxStates = true;
         mListVMs.RemoveSelectionOnClick = true;
         mListVMs.RemovingItems = false;
         mListVMs.SavePropWhenDestroyed = false;
         mListVMs.SavePropWhenModified = true;
         mListVMs.ShowLines = false;
         mListVMs.SortedColumnProp = "";
         mListVMs.SubitemSelectionIndex = -1;
         mListVMs.TopLevelContextMenu = true;
         mListVMs.UseCompatibleStateImageBehavior = false;
         mListVMs.UseDefaultLinkColor = true;
         mListVMs.UseHeaderFont = true;
         mListVMs.UseInitialExpandState = false;
         mListVMs.View = System.Windows.Forms.View.Details;
         mListVMs.BeforeInlineEditHint += new EvteTo.CustomControls.BeforeInlineEditHintEventHandler(mListVMs_BeforeInlineEditHint);
         mListVMs.AfterSelect += new EvteTo.CustomControls.ListViewEventHandler(mListVMs_AfterSelect);
         mListVMs.BeginEdit += new EvteTo.CustomControls.ListViewEditEventHandler(mListVMs_BeginEdit);
         mListVMs.AfterEndEdit += new EvteTo.CustomControls.ListViewEditEventHandler(mListVMs_AfterEndEdit);
         // 
         // mColumnNetworkAdapter
         // 
         mColumnNetworkAdapter.AllowDuplicateText = true;
         mColumnNetworkAdapter.AntiAliasedText = false;
         mColumnNetworkAdapter.CanCollapseExpand = true;
         mColumnNetworkAdapter.CanDisposeFont = true;
         mColumnNetworkAdapter.CanDrag = false;
         mColumnNetworkAdapter.CanEdit = false;
         mColumnNetworkAdapter.CanEditMultiSelect = false;
         mColumnNetworkAdapter.CanResize = true;
         mColumnNetworkAdapter.CanShowHide = true;
         mColumnNetworkAdapter.CanSort = true;
         mColumnNetworkAdapter.CheckBoxImage = null;
         mColumnNetworkAdapter.CheckBoxImageCount = 5;
         mColumnNetworkAdapter.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         mColumnNetworkAdapter.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         mColumnNetworkAdapter.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("mColumnNetworkAdapter.CollapseExpandImage")));
         mColumnNetworkAdapter.CollapseExpandImageCount = 2;
         mColumnNetworkAdapter.CollapseExpandTransparentColor = System.Drawing.Color.White;
         mColumnNetworkAdapter.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mColumnNetworkAdapter.ColumnImage = null;
         mColumnNetworkAdapter.ColumnImageCount = 1;
         mColumnNetworkAdapter.ColumnImageCountEx = 1;
         mColumnNetworkAdapter.ColumnImageEx = null;
         mColumnNetworkAdapter.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         mColumnNetworkAdapter.Custom = false;
         mColumnNetworkAdapter.Disabled = false;
         mColumnNetworkAdapter.HasCheckBox = false;
         mColumnNetworkAdapter.HasMultiLineText = false;
         mColumnNetworkAdapter.HasRadioButton = false;
         mColumnNetworkAdapter.HdrColumnImageCount = 1;
         mColumnNetworkAdapter.HdrImageIndex = 0;
         mColumnNetworkAdapter.HeaderImage = null;
         mColumnNetworkAdapter.Hidden = false;
         mColumnNetworkAdapter.ImageOffset = 4;
         mColumnNetworkAdapter.IntegralHeight = false;
         mColumnNetworkAdapter.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mColumnNetworkAdapter.LinkColor = System.Drawing.Color.Blue;
         mColumnNetworkAdapter.LinkLabel = false;
         mColumnNetworkAdapter.RadioButtonImage = null;
         mColumnNetworkAdapter.RadioButtonImageCount = 4;
         mColumnNetworkAdapter.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         mColumnNetworkAdapter.Selected = false;
         mColumnNetworkAdapter.SortOrder = System.Windows.Forms.SortOrder.None;
         mColumnNetworkAdapter.TagEx = null;
         resources.ApplyResources(mColumnNetworkAdapter, "mColumnNetworkAdapter");
         mColumnNetworkAdapter.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         mColumnNetworkAdapter.TextEx = "";
         mColumnNetworkAdapter.TextWrap = false;
         mColumnNetworkAdapter.ToolTip = null;
         mColumnNetworkAdapter.TransparentColor = System.Drawing.Color.White;
         mColumnNetworkAdapter.ValidateValue = false;
         mColumnNetworkAdapter.WidthEx = 200;
         // 
         // mColumnNICCount
         // 
         mColumnNICCount.AllowDuplicateText = true;
         mColumnNICCount.AntiAliasedText = false;
         mColumnNICCount.CanCollapseExpand = false;
         mColumnNICCount.CanDisposeFont = true;
         mColumnNICCount.CanDrag = true;
         mColumnNICCount.CanEdit = false;
         mColumnNICCount.CanEditMultiSelect = false;
         mColumnNICCount.CanResize = true;
         mColumnNICCount.CanShowHide = true;
         mColumnNICCount.CanSort = true;
         mColumnNICCount.CheckBoxImage = null;
         mColumnNICCount.CheckBoxImageCount = 5;
         mColumnNICCount.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         mColumnNICCount.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         mColumnNICCount.CollapseExpandImage = null;
         mColumnNICCount.CollapseExpandImageCount = 2;
         mColumnNICCount.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         mColumnNICCount.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mColumnNICCount.ColumnImage = null;
         mColumnNICCount.ColumnImageCount = 1;
         mColumnNICCount.ColumnImageCountEx = 1;
         mColumnNICCount.ColumnImageEx = null;
         mColumnNICCount.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         mColumnNICCount.Custom = false;
         mColumnNICCount.Disabled = false;
         mColumnNICCount.HasCheckBox = false;
         mColumnNICCount.HasMultiLineText = false;
         mColumnNICCount.HasRadioButton = false;
         mColumnNICCount.HdrColumnImageCount = 1;
         mColumnNICCount.HdrImageIndex = 0;
         mColumnNICCount.HeaderImage = null;
         mColumnNICCount.Hidden = false;
         mColumnNICCount.ImageOffset = 4;
         mColumnNICCount.IntegralHeight = false;
         mColumnNICCount.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mColumnNICCount.LinkColor = System.Drawing.Color.Blue;
         mColumnNICCount.LinkLabel = false;
         mColumnNICCount.RadioButtonImage = null;
         mColumnNICCount.RadioButtonImageCount = 4;
         mColumnNICCount.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         mColumnNICCount.Selected = false;
         mColumnNICCount.SortOrder = System.Windows.Forms.SortOrder.None;
         mColumnNICCount.TagEx = null;
         resources.ApplyResources(mColumnNICCount, "mColumnNICCount");
         mColumnNICCount.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         mColumnNICCount.TextEx = "";
         mColumnNICCount.TextWrap = false;
         mColumnNICCount.ToolTip = null;
         mColumnNICCount.TransparentColor = System.Drawing.Color.Empty;
         mColumnNICCount.ValidateValue = false;
         mColumnNICCount.WidthEx = 80;
         // 
         // mColumnPortgroup
         // 
         mColumnPortgroup.AllowDuplicateText = true;
         mColumnPortgroup.AntiAliasedText = false;
         mColumnPortgroup.CanCollapseExpand = false;
         mColumnPortgroup.CanDisposeFont = true;
         mColumnPortgroup.CanDrag = true;
         mColumnPortgroup.CanEdit = false;
         mColumnPortgroup.CanEditMultiSelect = false;
         mColumnPortgroup.CanResize = true;
         mColumnPortgroup.CanShowHide = true;
         mColumnPortgroup.CanSort = true;
         mColumnPortgroup.CheckBoxImage = null;
         mColumnPortgroup.CheckBoxImageCount = 5;
         mColumnPortgroup.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         mColumnPortgroup.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         mColumnPortgroup.CollapseExpandImage = null;
         mColumnPortgroup.CollapseExpandImageCount = 2;
         mColumnPortgroup.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         mColumnPortgroup.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mColumnPortgroup.ColumnImage = null;
         mColumnPortgroup.ColumnImageCount = 1;
         mColumnPortgroup.ColumnImageCountEx = 1;
         mColumnPortgroup.ColumnImageEx = null;
         mColumnPortgroup.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         mColumnPortgroup.Custom = false;
         mColumnPortgroup.Disabled = false;
         mColumnPortgroup.HasCheckBox = false;
         mColumnPortgroup.HasMultiLineText = false;
         mColumnPortgroup.HasRadioButton = false;
         mColumnPortgroup.HdrColumnImageCount = 1;
         mColumnPortgroup.HdrImageIndex = 0;
         mColumnPortgroup.HeaderImage = null;
         mColumnPortgroup.Hidden = false;
         mColumnPortgroup.ImageOffset = 4;
         mColumnPortgroup.IntegralHeight = false;
         mColumnPortgroup.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mColumnPortgroup.LinkColor = System.Drawing.Color.Blue;
         mColumnPortgroup.LinkLabel = false;
         mColumnPortgroup.RadioButtonImage = null;
         mColumnPortgroup.RadioButtonImageCount = 6;
         mColumnPortgroup.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         mColumnPortgroup.Selected = false;
         mColumnPortgroup.SortOrder = System.Windows.Forms.SortOrder.None;
         mColumnPortgroup.TagEx = null;
         resources.ApplyResources(mColumnPortgroup, "mColumnPortgroup");
         mColumnPortgroup.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         mColumnPortgroup.TextEx = "";
         mColumnPortgroup.TextWrap = false;
         mColumnPortgroup.ToolTip = null;
         mColumnPortgroup.TransparentColor = System.Drawing.Color.Empty;
         mColumnPortgroup.ValidateValue = false;
         mColumnPortgroup.WidthEx = 110;
         // 
         // mColumnDestinationPortgroup
         // 
         mColumnDestinationPortgroup.AllowDuplicateText = true;
         mColumnDestinationPortgroup.AntiAliasedText = false;
         mColumnDestinationPortgroup.CanCollapseExpand = false;
         mColumnDestinationPortgroup.CanDisposeFont = true;
         mColumnDestinationPortgroup.CanDrag = true;
         mColumnDestinationPortgroup.CanEdit = true;
         mColumnDestinationPortgroup.CanEditMultiSelect = false;
         mColumnDestinationPortgroup.CanResize = true;
         mColumnDestinationPortgroup.CanShowHide = true;
         mColumnDestinationPortgroup.CanSort = true;
         mColumnDestinationPortgroup.CheckBoxImage = null;
         mColumnDestinationPortgroup.CheckBoxImageCount = 5;
         mColumnDestinationPortgroup.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         mColumnDestinationPortgroup.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         mColumnDestinationPortgroup.CollapseExpandImage = null;
         mColumnDestinationPortgroup.CollapseExpandImageCount = 2;
         mColumnDestinationPortgroup.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         mColumnDestinationPortgroup.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         mColumnDestinationPortgroup.ColumnImage = null;
         mColumnDestinationPortgroup.ColumnImageCount = 1;
         mColumnDestinationPortgroup.ColumnImageCountEx = 1;
         mColumnDestinationPortgroup.ColumnImageEx = null;
         mColumnDestinationPortgroup.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         mColumnDestinationPortgroup.Custom = false;
         mColumnDestinationPortgroup.Disabled = false;
         mColumnDestinationPortgroup.HasCheckBox = false;
         mColumnDestinationPortgroup.HasMultiLineText = false;
         mColumnDestinationPortgroup.HasRadioButton = false;
         mColumnDestinationPortgroup.HdrColumnImageCount = 1;
         mColumnDestinationPortgroup.HdrImageIndex = 0;
         mColumnDestinationPortgroup.HeaderImage = null;
         mColumnDestinationPortgroup.Hidden = false;
         mColumnDestinationPortgroup.ImageOffset = 4;
         mColumnDestinationPortgroup.IntegralHeight = false;
         mColumnDestinationPortgroup.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         mColumnDestinationPortgroup.LinkColor = System.Drawing.Color.Blue;
         mColumnDestinationPortgroup.LinkLabel = false;
         mColumnDestinationPortgroup.RadioButtonImage = null;
         mColumnDestinationPortgroup.RadioButtonImageCount = 4;
         mColumnDestinationPortgroup.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         mColumnDestinationPortgroup.Selected = false;
         mColumnDestinationPortgroup.SortOrder = System.Windows.Forms.SortOrder.None;
         mColumnDestinationPortgroup.TagEx = null;
         resources.ApplyResources(mColumnDestinationPortgroup, "mColumnDestinationPortgroup");
         mColumnDestinationPortgroup.TextBoxType = EvteTo.CustomControls.TextBoxType.ComboBox;
         mColumnDestinationPortgroup.TextEx = "";
         mColumnDestinationPortgroup.TextWrap = false;
         mColumnDestinationPortgroup.ToolTip = null;
         mColumnDestinationPortgroup.TransparentColor = System.Drawing.Color.Empty;
         mColumnDestinationPortgroup.ValidateValue = false;
         mColumnDestinationPortgroup.WidthEx = 200;
         // 
         // mWarningPanel
         // 
         resources.ApplyResources(mWarningPanel, "mWarningPanel");
         mWarningPanel.Controls.Add(mPictureBoxError);
         mWarningPanel.Controls.Add(mWarningLabel);
         mWarningPanel.Name = "mWarningPanel";
         // 
         // mPictureBoxError
         // 
         resources.ApplyResources(mPictureBoxError, "mPictureBoxError");
         mPictureBoxError.Name = "mPictureBoxError";
         mPictureBoxError.TabStop = false;
         // 
         // mWarningLabel
         // 
         resources.ApplyResources(mWarningLabel, "mWarningLabel");
         mWarningLabel.MaximumSize = new System.Drawing.Size(560, 0);
         mWarningLabel.Name = "mWarningLabel";
         // 
         // mCBMigrateVMs
         // 
         resources.ApplyResources(mCBMigrateVMs, "mCBMigrateVMs");
         mCBMigrateVMs.Name = "mCBMigrateVMs";
         mCBMigrateVMs.UseVisualStyleBackColor = true;
         mCBMigrateVMs.CheckedChanged += new System.EventHandler(mCBMigrateVMs_CheckedChanged);
         // 
         // panel1
         // 
         panel1.BackColor = System.Drawing.SystemColors.Window;
         panel1.Controls.Add(mLoadingLabel);
         panel1.Controls.Add(mNicDetailsControl);
         resources.ApplyResources(panel1, "panel1");
         panel1.Name = "panel1";
         // 
         // mLoadingLabel
         // 
         mLoadingLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         resources.ApplyResources(mLoadingLabel, "mLoadingLabel");
         mLoadingLabel.ForeColor = System.Drawing.Color.LightGray;
         mLoadingLabel.Loading = false;
         mLoadingLabel.Name = "mLoadingLabel";
         mLoadingLabel.TabStop = false;
         mLoadingLabel.TextAlignment = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // mNicDetailsControl
         // 
         resources.ApplyResources(mNicDetailsControl, "mNicDetailsControl");
         mNicDetailsControl.Name = "mNicDetailsControl";
         // 
         // panel3
         // 
         panel3.BackColor = System.Drawing.SystemColors.Control;
         panel3.CausesValidation = false;
         panel3.Controls.Add(mBtnPortgroups);
         panel3.Controls.Add(mNetworkAdapterLabel);
         panel3.Controls.Add(flowLayoutPanel1);
         resources.ApplyResources(panel3, "panel3");
         panel3.Name = "panel3";
         // 
         // mBtnPortgroups
         // 
         resources.ApplyResources(mBtnPortgroups, "mBtnPortgroups");
         mBtnPortgroups.MinimumSize = new System.Drawing.Size(80, 24);
         mBtnPortgroups.Name = "mBtnPortgroups";
         mBtnPortgroups.UseVisualStyleBackColor = true;
         mBtnPortgroups.Click += new System.EventHandler(mBtnPortgroups_Click);
         // 
         // mNetworkAdapterLabel
         // 
         resources.ApplyResources(mNetworkAdapterLabel, "mNetworkAdapterLabel");
         mNetworkAdapterLabel.Name = "mNetworkAdapterLabel";
         // 
         // flowLayoutPanel1
         // 
         resources.ApplyResources(flowLayoutPanel1, "flowLayoutPanel1");
         flowLayoutPanel1.Name = "flowLayoutPanel1";
         // 
         // SelectVMPage
         // 
         resources.ApplyResources(this, "$this");
         AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         Controls.Add(mSplitContainer);
         Name = "SelectVMPage";
         Resize += new System.EventHandler(SelectVMPage_Resize);
         mSplitContainer.Panel1.ResumeLayout(false);
         mSplitContainer.Panel2.ResumeLayout(false);
         mSplitContainer.ResumeLayout(false);
         mVMListLayoutPanel.ResumeLayout(false);
         mVMListLayoutPanel.PerformLayout();
         mPanelInfo.ResumeLayout(false);
         mPanelInfo.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(mPictureBoxInfo)).EndInit();
         mWarningPanel.ResumeLayout(false);
         mWarningPanel.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(mPictureBoxError)).EndInit();
         panel1.ResumeLayout(false);
         panel3.ResumeLayout(false);
         panel3.PerformLayout();
         ResumeLayout(false);
      }
      #endregion

      #region Declarations
      /// <summary>
      /// Column indexes must match the order of the Columns.AddRange call in InitializeComponent.
      /// Code elsewhere also uses the literal index 3 for the destination column.
      /// </summary>
      const int COL_NAME = 0;
      const int COL_NIC_COUNT = 1;
      const int COL_SRC_PORTGROUP_NAME = 2;
      const int COL_DEST_PORTGROUP_NAME = 3;

      /// <summary>
      /// Backing field for DvsWizardMediator. It is set from outside and read by nearly every
      /// method.
      /// </summary>
      private IDvsWizardMediator mDvsWizardMediator;
      /// <summary>
      /// Holds the destination port group names shown in every combo. Rows store an index into this
      /// collection, so it must not change while rows exist.
      /// </summary>
      private StringCollection mPGKeys;

      // used for async details load
      private MethodInvocation mDetailsAsyncInvocation;

      /// <summary>
      /// The host list seen at the last activation. OnActivate compares it with the current
      /// selection to decide whether to reload.
      /// </summary>
      private List<HostItemInfo> mSelectedHosts;
      /// <summary>
      /// Set by AddAdapterItem, reset by LoadVmListItems, and applied to the warning panel at the
      /// end of VMsRetrieved.
      /// </summary>
      private bool mShowWarning;
      /// <summary>
      /// The last item and selection state handled by AfterSelect. They let repeat events for an
      /// unchanged item be ignored.
      /// </summary>
      private ListViewItem mSelectedItem;
      private bool mSelectedState;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.SplitContainer mSplitContainer;
      private DetailsControl mNicDetailsControl;
      private System.Windows.Forms.Panel panel3;
      private System.Windows.Forms.Label mNetworkAdapterLabel;
      private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
      private System.Windows.Forms.TableLayoutPanel mVMListLayoutPanel;
      private EvteTo.CustomControls.ListViewEx mListVMs;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnNetworkAdapter;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnNICCount;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnPortgroup;
      private EvteTo.CustomControls.ColumnHeaderEx mColumnDestinationPortgroup;
      private System.Windows.Forms.CheckBox mCBMigrateVMs;
      private System.Windows.Forms.Panel mWarningPanel;
      private System.Windows.Forms.Label mWarningLabel;
      private System.Windows.Forms.PictureBox mPictureBoxError;
      private System.Windows.Forms.Panel panel1;
      private EvteTo.CustomControls.LoadingLabel mLoadingLabel;
      private System.Windows.Forms.Button mBtnPortgroups;
      private System.Windows.Forms.Panel mPanelInfo;
      private System.Windows.Forms.PictureBox mPictureBoxInfo;
      private System.Windows.Forms.Label mLabelInfo;

      /// <summary>
      /// Read once when the type is initialized. AddAdapterItem compares the source column text
      /// against this same value to detect an unresolved port group.
      /// </summary>
      private static readonly string sNoData = Resource.GetString("vpxClient.NoData");
      #endregion
   }
}
