/*
 * Lists the VMkernel adapters bound to one iSCSI adapter, lets the user add or remove those
 * bindings, and shows details for the selected binding. Setting Host or iSCSIHba starts an
 * asynchronous query, and its completion handler fills the list. Selecting the first row raises
 * SelectedIndexChanged, which fills the details pane and enables Remove. mInvocation holds the
 * latest query so that results from an older one are dropped. Add re-queries after its dialog
 * returns OK, and Remove runs a forced unbind and then re-queries, reporting progress through
 * WaitHandler.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using QuabeVia;

using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   public partial class PageiSCSINetworkConfig :
      UserControl
   {
      /// <summary>
      /// Called with (true, false) when an unbind starts, (false, false) when it fails, and (false,
      /// true) after a successful unbind or add; it may be null, and every call site checks it
      /// first.
      /// </summary>
      public FormiScsiInitiatorProps.SetWaitModeHandler WaitHandler;

      private Vmomi.HostSystem mHost;
      private Vmomi.Host.InternetScsiHba miScsiHba;
      /// <summary>
      /// Holds the query whose result should be shown, so QueryBoundVnicsComplete can ignore older
      /// queries that finish later; unbind invocations are not stored here.
      /// </summary>
      private MethodInvocation mInvocation;
      /// <summary>
      /// Passed unchanged to the add dialog and to the physical adapter details.
      /// </summary>
      private Hashtable mPciDevices;

      #region Properties

      /// <summary>
      /// The query runs only once iSCSIHba is also set, so the two can be set in either order;
      /// whichever comes second starts the query, and setting either again issues a new one.
      /// </summary>
      public Vmomi.HostSystem Host
      {
         set
         {
            mHost = value;
            QueryBoundVnics();
         }
      }

      public Hashtable PciDevicesHash
      {
         set
         {
            mPciDevices = value;
         }
      }

      public Vmomi.Host.InternetScsiHba iSCSIHba
      {
         get
         {
            return miScsiHba;
         }
         set
         {
            miScsiHba = value;
            QueryBoundVnics();
         }
      }

      #endregion // Properties

      /// <summary>
      /// Each AddColumnImage appends to that column's image list, so the call order fixes each
      /// image's index; the path status column gets four images, and the first and fourth are the
      /// same active image. ClearControls then leaves Remove disabled until a row is selected.
      /// </summary>
      public PageiSCSINetworkConfig()
      {
         InitializeComponent();

         columnHeaderNetwork.AddColumnImage(Resource.GetImage("inventory/Network"));
         columnHeaderNetwork.AddColumnImage(Resource.GetImage("icons/DVPortGroup"));
         columnHeaderPhysicalAdapter.AddColumnImage(Resource.GetImage("hostConfig/nic"));
         columnHeaderNetworkPolicy.AddColumnImage(Resource.GetImage("icons/compliant"));
         columnHeaderNetworkPolicy.AddColumnImage(Resource.GetImage("icons/warning"));
         columnHeaderPathStatus.AddColumnImage(Resource.GetImage("hostConfig/storage/path-active"));
         columnHeaderPathStatus.AddColumnImage(Resource.GetImage("hostConfig/storage/path-standby"));
         columnHeaderPathStatus.AddColumnImage(Resource.GetImage("hostConfig/storage/path-disabled"));
         columnHeaderPathStatus.AddColumnImage(Resource.GetImage("hostConfig/storage/path-active"));

         ClearControls();
      }

      #region Service calls

      /// <summary>
      /// Queries bound vnics currently on the hba
      /// </summary>
      private void QueryBoundVnics()
      {
         // Until both the host and the adapter are known there is nothing to query, so this
         // returns without entering the loading state.
         if ((null == miScsiHba) ||
             (null == mHost)) {
            return;
         }

         try {
            this.EnterLoadingState();
            mInvocation =
               IscsiManagerAdapter.QueryBoundVnics(mHost, miScsiHba.Device,
                                                   new MethodInvocationReturnHandler(QueryBoundVnicsComplete));
         } catch (Exception exception) {
            // The call failed before returning an invocation, so no completion is expected and the
            // loading state is undone here.
            mInvocation = null;
            Dialogs.ShowException(exception);
            this.ExitLoadingState();
         }
      }

      private void EnterLoadingState()
      {
         mBoundNicsList.Loading = true;
         ClearControls();
      }

      private void QueryBoundVnicsComplete(MethodInvocation mi)
      {
         if (this.IsDisposed) {
            return;
         }

         // Errors are reported before the staleness check, so a failed older query still shows its
         // error and clears the loading state.
         if (null != mi.Error) {
            Dialogs.ShowException(mi.Error);
            ExitLoadingState();
            return;
         }

         if (mi != mInvocation) {
            // The user selected another hba before this latest query from the
            // prior hba finished
            return;
         }

         mInvocation = null;
         ExitLoadingState();

         // The `as` cast gives null if the return value is another type, which
         // PopulateBoundVnicsList asserts against.
         List<IscsiPortInfoList.RowFormatter> rows = mi.ReturnValue as List<IscsiPortInfoList.RowFormatter>;
         PopulateBoundVnicsList(rows);
      }

      private void ExitLoadingState()
      {
         mBoundNicsList.Loading = false;
      }

      /// <summary>
      /// Rebuilds the list from scratch: each row becomes one item whose five cells follow the
      /// header order of network, VMkernel, policy, path status and physical adapter, tagged for
      /// later lookup. With three rows, three items are added, sorting on column 0 is enabled, and
      /// the first item is selected; with no rows the list stays empty and Remove stays disabled.
      /// </summary>
      private void PopulateBoundVnicsList(List<IscsiPortInfoList.RowFormatter> rows)
      {
         VpxDebug.Assert(!(null == rows));

         // Remove existing nics
         mBoundNicsList.RemoveItems(false);
         ClearControls();

         ListViewItem item = null;
         // Add returned rows
         foreach (IscsiPortInfoList.RowFormatter row in rows) {
            item = mBoundNicsList.AddItem(row.NetworkColumn.Text, row.NetworkColumn.ImageIndex);
            mBoundNicsList.AddSubItem(item, row.VMkernelColumn.Text, row.VMkernelColumn.ImageIndex);
            mBoundNicsList.AddSubItem(item, row.PolicyColumn.Text, row.PolicyColumn.ImageIndex);
            mBoundNicsList.AddSubItem(item, row.PathStatusColumn.Text, row.PathStatusColumn.ImageIndex);
            mBoundNicsList.AddSubItem(item, row.PNICColumn.Text, row.PNICColumn.ImageIndex);
            mBoundNicsList.SetItemTag(item, IscsiPortInfoList.Tag.Init(row.Tag));
            this.mBoundNicsList.Items.Add(item);
         }

         // Enable sorting after population for performance
         mBoundNicsList.EnableSorting(0);

         // Initially select the first item in the list
         if (0 < mBoundNicsList.Items.Count) {
            this.mBoundNicsList.Items[0].Selected = true;
         }
      }

      #endregion // Service calls

      #region Event dispatchers

      private void mBoundNicsList_SelectedIndexChanged(object sender, EventArgs e)
      {
         SetSelection(SelectedTag);
      }

      #endregion // Event dispatchers

      #region Helper functions

      /// <summary>
      /// Returns null when nothing is selected or the tag is not an IscsiPortInfoList.Tag; the list
      /// is single-select, so only the first selected item is read.
      /// </summary>
      private IscsiPortInfoList.Tag SelectedTag
      {
         get
         {
            if (0 == this.mBoundNicsList.SelectedItems.Count) {
               return null;
            }

            return this.mBoundNicsList.GetItemTag(this.mBoundNicsList.SelectedItems[0]) as IscsiPortInfoList.Tag;
         }
      }

      /// <summary>
      /// Handles update of the details when the selection has changed.
      /// </summary>
      private void SetSelection(IscsiPortInfoList.Tag tag)
      {
         // Clearing first keeps old details from mixing with new ones; Remove is enabled only
         // after both detail calls return, and EndUpdate runs even if one throws.
         ClearControls();

         if (null == tag) {
            return;
         }

         try {
            mPortBindingDetails.BeginUpdate();
            Util.AddVMkernelAdapterDetails(mPortBindingDetails, tag, true);
            Util.AddPhysicalAdapterDetails(mPortBindingDetails, tag, mPciDevices);

            mRemoveButton.Enabled = true;
         } finally {
            mPortBindingDetails.EndUpdate();
         }
      }

      /// <summary>
      /// Used by the constructor, the loading state, list population and selection changes, and
      /// always leaves Remove disabled.
      /// </summary>
      private void ClearControls()
      {
         try {
            this.mPortBindingDetails.BeginUpdate();
            this.mPortBindingDetails.ClearDetails();
            this.mRemoveButton.Enabled = false;
         } finally {
            this.mPortBindingDetails.EndUpdate();
         }
      }
      
      private void mAddButton_Click(object sender, EventArgs e)
      {
         // The wait cursor is set while an unbind is running, so clicks are ignored until
         // UnbindVnicComplete restores the default cursor.
         if (System.Windows.Forms.Cursors.WaitCursor == this.Cursor) {
            return;
         }

         VpxDebug.Assert(null != miScsiHba);

         using (FormAddVMkernelAdapter dlg = new FormAddVMkernelAdapter(mHost,
                                                                        miScsiHba.Device,
                                                                        mPciDevices)) {
            // WaitHandler is told (false, true) before the list is re-queried to show the new
            // binding.
            if (DialogResult.OK == dlg.ShowDialog(this)) {
               if (null != WaitHandler) {
                  WaitHandler(false, true);
               }

               QueryBoundVnics();
            }
         }
      }

      private void mRemoveButton_Click(object sender, EventArgs e)
      {
         if (System.Windows.Forms.Cursors.WaitCursor == this.Cursor) {
            return;
         }

         VpxDebug.Assert(null != miScsiHba);

         // Nothing happens when no row is selected or the row has no VMkernel adapter name.
         if (null == SelectedTag) {
            return;
         }

         string vnicDevice = SelectedTag.VMKernelAdapter;

         if (String.IsNullOrEmpty(vnicDevice)) {
            return;
         }

         /// Confirm if the user wants to remove the last active path, if they do..
         /// let them by performing a forced unbin submit after the confirmation
         /// status prompt
         if (!ConfirmLastActivePathRemoval(vnicDevice)) {
            return;
         }

         try {
            // The loading state, wait cursor and WaitHandler(true, false) are all set before the
            // call, and the catch undoes each of them if the call throws synchronously.
            EnterLoadingState();
            this.Cursor = Cursors.WaitCursor;
            if (null != WaitHandler) {
               WaitHandler(true,
                           false);
            }

            IscsiManagerAdapter.UnbindVnic(mHost,
                                           miScsiHba.Device,
                                           vnicDevice,
                                           true, // We would not call this if we were not sure.. so set force
                                           new MethodInvocationReturnHandler(UnbindVnicComplete));
         } catch (Exception exception) {
            if (null != WaitHandler) {
               WaitHandler(false,
                           false);
            }

            this.Cursor = Cursors.Default;
            Dialogs.ShowException(exception);
            this.ExitLoadingState();
         }
      }

      private void UnbindVnicComplete(MethodInvocation mi)
      {
         // The loading state and cursor are reset before the error check, so they are cleared on
         // both success and failure.
         this.ExitLoadingState();
         this.Cursor = Cursors.Default;

         if (null != mi.Error) {
            if (null != WaitHandler) {
               WaitHandler(false,
                           false);
            }
            Dialogs.ShowException(mi.Error);
            return;
         }

         // On success the caller is told (false, true) and the list is re-queried to show the
         // binding is gone.
         if (null != WaitHandler) {
            WaitHandler(false,
                        true);
         }

         try {
            QueryBoundVnics();
         } catch (Exception exception) {
            Dialogs.ShowException(exception);
         }
      }

      /// <summary>
      /// confirm if the user wants to remove the last active path, if they do..
      /// let them by performing a forced unbin submit after the confirmation
      /// status prompt
      /// </summary>
      /// <returns>if true, we should go ahead with the remove, if false, we should not</returns>
      private bool ConfirmLastActivePathRemoval(string vnicDevice)
      {
         // Only a LAST_ACTIVE path status triggers the prompt; every other status allows removal
         // right away.
         if (!IscsiPortInfoList.PathStatusEnum.LAST_ACTIVE.Equals(SelectedTag.PathStatus)) {
            return true;
         }

         /// show a warning that removal of active path could cause downtime
         /// and they will require to unmount the datastore after
         DialogResult result =
            Dialogs.ShowWarning(this,
                                String.Format(Resource.GetString("HostConfig.iSCSIInitiators.ConfirmLastActivePathRemoval.Text"),
                                              vnicDevice),
                                Resource.GetString("HostConfig.iSCSIInitiators.ConfirmLastActivePathRemoval.Caption"),
                                MessageBoxButtons.YesNo,
                                MessageBoxDefaultButton.Button2);
         /// Not proceeding.. Bail
         if (DialogResult.No == result) {
            return false;
         }

         return true;
      }

      #endregion // Helper functions

      /// <summary>
      /// Opens a non-modal popup listing the selected binding's compliance issues; it does nothing
      /// if no row is selected, the row has no issues, or the event carries no sender.
      /// </summary>
      private void PortBindingDetailsStatusImageClick(object sender, 
                                                      VpxClient.DVS.DVSWizard.StatusImageClickEventArgs e)
      {
         // if there are no issues, return
         if (SelectedTag == null || 
             SelectedTag.ComplianceStatus == null ||
             SelectedTag.ComplianceStatus.Count == 0 ||
             e.Sender == null) {
            return;
         }

         // show the issues
         Form dlg = new FormPopupiSCSINotCompliant(e.Sender, SelectedTag.ComplianceStatus);
         dlg.Show(this);
      }
   }
}
