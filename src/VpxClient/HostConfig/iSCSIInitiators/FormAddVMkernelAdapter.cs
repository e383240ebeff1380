/*
 * Shows a dialog where the user picks a host network adapter and binds its VMkernel adapter to the
 * named iSCSI adapter. The constructor builds the controls and starts an asynchronous candidate
 * query through IscsiManagerAdapter. Its callback fills the list, sorted with valid candidates
 * first, and selects the first row. Each selection change rebuilds the details pane and enables OK
 * only for a row whose tag reports an associated adapter. OK starts an asynchronous bind, and that
 * callback sets DialogResult and closes the form.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using VirtualInfrastructure = global::QuabeVia;
using VpxDebug = VpxClient.VpxDebug;

namespace VpxClient.HostConfig.iSCSIInitiators {
   public partial class FormAddVMkernelAdapter : Form {
      #region Fields

      private readonly Vmomi.HostSystem mHost;
      private readonly String miScsiHbaName = String.Empty;
      private readonly Hashtable mPciDevices;
      /// <summary>
      /// Holds the outstanding candidate query so the completion callback can drop any result that
      /// does not belong to it; it is cleared once that result is handled or the query fails to
      /// start.
      /// </summary>
      private VirtualInfrastructure.MethodInvocation miQueryCandidateNics;

      #endregion

      #region Constructors

      public FormAddVMkernelAdapter(Vmomi.HostSystem host, String iScsiHbaName, Hashtable pciDevices) {
         // A null host or empty adapter name marks the dialog as cancelled and asks it to close.
         if (null == host || String.IsNullOrEmpty(iScsiHbaName)) {
            DialogResult = DialogResult.Cancel;
            Close();
         }

         mHost = host;
         miScsiHbaName = iScsiHbaName;
         mPciDevices = pciDevices;

         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         // Each AddColumnImage call appends to that column's image list, so the call order fixes
         // the positions that row image indexes refer to.
         pictureBoxHeading.Image = Common.Localization.Resource.GetImage("icons/dialogBulletInfo");
         columnHeaderNetwork.AddColumnImage(Common.Localization.Resource.GetImage("inventory/Network"));
         columnHeaderNetwork.AddColumnImage(Common.Localization.Resource.GetImage("icons/DVPortGroup"));
         columnHeaderPhysicalAdapter.AddColumnImage(Common.Localization.Resource.GetImage("hostConfig/nic"));
         // Clears the details pane before the first query so it starts empty.
         ClearControls();
         QueryCandidateNics();
      }

      #endregion

      #region Methods - Action Methods

      /// <summary>
      /// Query the IscsiPortInfo.
      /// </summary>
      private void QueryCandidateNics() {
         try {
            EnterLoadingState();
            miQueryCandidateNics = IscsiManagerAdapter.QueryCandidateNics(mHost, miScsiHbaName, QueryCandidateNicsComplete);
         } catch (Exception e) {
            // Clearing the pending invocation means any late callback fails the identity check,
            // and leaving the loading state keeps the form usable after the error is shown.
            miQueryCandidateNics = null;
            VpxClientCommon.Util.Dialogs.ShowException(e);
            ExitLoadingState();
         }
      }

      /// <summary>
      /// UI stuff to show we are loading network details from the host.
      /// </summary>
      private void EnterLoadingState() {
         ClearControls();
         mCandidateNicsList.Loading = true;
         // OK stays disabled while a host request is outstanding, which stops a second bind or a
         // bind during loading.
         mOKButton.Enabled = false;
      }

      /// <summary>
      /// Callback function, after querying network information from the 
      /// host, is complete.
      /// Update the UI on this thread.
      /// </summary>
      /// <param name="mi">Methodinfo, contains query results.</param>
      private void QueryCandidateNicsComplete(VirtualInfrastructure.MethodInvocation mi) {
         // The form might have been disposed, n/w command might complete later.
         // Just return in this case.
         if (IsDisposed) {
            // The host call can finish after the dialog has been closed and disposed, so touching
            // controls here would act on a dead form.
            return;
         }

         // The error check comes before the identity check, so an error from any query is reported
         // and ends the loading state.
         if (mi.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
            ExitLoadingState();
            return;
         }
         // A result from a query other than the current one is ignored.
         if (mi != miQueryCandidateNics) {
            return;
         }

         miQueryCandidateNics = null;
         ExitLoadingState();
         // The "as" cast yields null if the return value has another type;
         // PopulateCandidateNicsList asserts that it is not null.
         var ret = mi.ReturnValue as List<IscsiPortInfoList.RowFormatter>;
         PopulateCandidateNicsList(ret);
      }

      /// <summary>
      /// UI stuff to indicate that we're done loading.
      /// </summary>
      private void ExitLoadingState() {
         mCandidateNicsList.Loading = false;
         var selectedTag = SelectedTag;
         // Uses the same rule as SetSelection: OK is enabled only when a row is selected and its
         // tag is associated with an adapter.
         mOKButton.Enabled = (selectedTag != null && selectedTag.IsAdapterAssociated);
      }

      /// <summary>
      /// Bind the selected vnic to the iSCSI adapter.
      /// </summary>
      private void mOKButton_Click(object sender, EventArgs e) {
         VpxDebug.Assert(!String.IsNullOrEmpty(miScsiHbaName));

         var tag = SelectedTag;
         if (tag == null) {
            return;
         }

         try {
            EnterLoadingState();
            // The result arrives later in OnBindVnicComplete, which closes the form; until then
            // the form stays in the loading state.
            IscsiManagerAdapter.BindVnic(mHost, miScsiHbaName, tag.VMKernelAdapter, OnBindVnicComplete);
         } catch (Exception ex) {
            VpxClientCommon.Util.Dialogs.ShowException(ex);
            ExitLoadingState();
            DialogResult = DialogResult.Cancel;
            Close();
         }
      }

      /// <summary>
      /// Handles the bind vnic complete callback.
      /// </summary>
      /// <param name="mi">Invocation info</param>
      private void OnBindVnicComplete(VirtualInfrastructure.MethodInvocation mi) {
         // Any bind error closes the dialog as Cancel; success closes it as OK, and the caller
         // reads DialogResult.
         if (mi.Error != null) {
            VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
            DialogResult = DialogResult.Cancel;
         } else {
            DialogResult = DialogResult.OK;
         }

         ExitLoadingState();
         Close();
      }

      #endregion

      #region Methods - UI Controls methods

      /// <summary>
      /// Copy Network Details to the Listview control.
      /// </summary>
      private void PopulateCandidateNicsList(List<IscsiPortInfoList.RowFormatter> rows) {
         VpxDebug.Assert(null != rows);

         // Drops existing rows so a repeated query does not duplicate entries.
         mCandidateNicsList.RemoveItems(false);
         ClearControls();

         ListViewItem item = null;
         // Sorts the caller's list in place before the rows are added.
         rows.Sort(CompareCandidateNicItems);

         foreach (IscsiPortInfoList.RowFormatter row in rows) {
            item = mCandidateNicsList.AddItem(row.NetworkColumn.Text, row.NetworkColumn.ImageIndex);
            mCandidateNicsList.AddSubItem(item, row.VMkernelColumn.Text, row.VMkernelColumn.ImageIndex);
            mCandidateNicsList.AddSubItem(item, row.PNICColumn.Text, row.PNICColumn.ImageIndex);
            // The wrapped tag is what SelectedTag later reads back for details and binding.
            mCandidateNicsList.SetItemTag(item, IscsiPortInfoList.Tag.Init(row.Tag));
            mCandidateNicsList.Items.Add(item);
         }

         // Selecting the first row lets the SelectedIndexChanged handler fill the details pane and
         // decide whether OK is enabled.
         if (mCandidateNicsList.Items.Count > 0) {
            mCandidateNicsList.Items[0].Selected = true;
         }
      }

      /// <summary>
      /// Selection has changed - update Details.
      /// </summary>
      private void mCandidateNicsList_SelectedIndexChanged(object sender, EventArgs e) {
         SetSelection(SelectedTag);
      }

      /// <summary>
      /// Comparison function - valid network cards show up first.
      /// </summary>
      private int CompareCandidateNicItems(IscsiPortInfoList.RowFormatter left, IscsiPortInfoList.RowFormatter right) {
         // Null rows sort last, then rows with null tags, then valid before invalid, with ties
         // ordered by network text. For example, valid "VM Network", invalid "Alpha" and valid
         // "Beta" sort as Beta, VM Network, Alpha.
         if (null == left && null == right) {
            return 0;
         }
         if (null == left) {
            return 1;
         }
         if (null == right) {
            return -1;
         }

         if (null == left.Tag && null == right.Tag) {
            return 0;
         }
         if (null == left.Tag) {
            return 1;
         }
         if (null == right.Tag) {
            return -1;
         }

         Boolean leftValid = IsValidPortBindingCandidate(left.Tag);
         Boolean rightValid = IsValidPortBindingCandidate(right.Tag);

         if (leftValid == rightValid) {
            // String.Compare here is culture-sensitive and case-aware.
            return String.Compare(left.NetworkColumn.Text, right.NetworkColumn.Text);
         }
         return leftValid ? -1 : 1;
      }

      /// <summary>
      /// Check if valid network card for iscsi port binding.
      /// </summary>
      private bool IsValidPortBindingCandidate(Vmomi.Host.IscsiManager.IscsiPortInfo iscsiPortInfo) {
         // A candidate needs both a physical and a virtual adapter.
         return iscsiPortInfo.Pnic != null && iscsiPortInfo.Vnic != null;
      }

      /// <summary>
      /// Get the selected item tag.
      /// </summary>
      private IscsiPortInfoList.Tag SelectedTag {
         get {
            // Only the first selected item counts, and a tag of another type gives null.
            return (mCandidateNicsList.SelectedItems.Count == 0)
                      ? null
                      : mCandidateNicsList.GetItemTag(mCandidateNicsList.SelectedItems[0]) as IscsiPortInfoList.Tag;
         }
      }

      /// <summary>
      /// Set the details.
      /// </summary>
      private void SetSelection(IscsiPortInfoList.Tag tag) {
         // OK is disabled first and only re-enabled in the associated branch, so a null or
         // unassociated tag leaves it off.
         ClearControls();
         mOKButton.Enabled = false;
         if (tag == null) {
            return;
         }

         try {
            // EndUpdate sits in finally so the pane resumes drawing even if adding a detail
            // throws.
            mPortBindingDetails.BeginUpdate();
            if (tag.IsAdapterAssociated) {
               Util.AddVMkernelAdapterDetails(mPortBindingDetails, tag, false);
               Util.AddPhysicalAdapterDetails(mPortBindingDetails, tag, mPciDevices);
               mOKButton.Enabled = true;
            } else {
               // Without an associated adapter, a warning replaces the VMkernel details, the
               // physical adapter details are still shown, and OK stays disabled.
               mPortBindingDetails.AddSection();
               mPortBindingDetails.AddHeading(Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.VirtualAdapter"));
               mPortBindingDetails.AddMessage(Common.Localization.Resource.GetString("HostConfig.iSCSIInitiators.VMkernelWarning"), Common.Controls.MessageType.Warning);
               Util.AddPhysicalAdapterDetails(mPortBindingDetails, tag, mPciDevices);
            }
         } finally {
            mPortBindingDetails.EndUpdate();
         }
      }

      /// <summary>
      /// Clears the details.
      /// </summary>
      private void ClearControls() {
         try {
            // Uses the same paired BeginUpdate/EndUpdate as SetSelection so clearing redraws once.
            mPortBindingDetails.BeginUpdate();
            mPortBindingDetails.ClearDetails();
         } finally {
            mPortBindingDetails.EndUpdate();
         }
      }

      /// <summary>
      /// Button click - HTML Help.
      /// </summary>
      private void mHelpButton_Click(object sender, EventArgs e) {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_ISCSI_NETWORKCFG");
      }
      #endregion
   }
}
