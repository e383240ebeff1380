/*
 * Lists each network adapter of the virtual machines found for the wizard's source and destination
 * network, and turns the checked rows into the wizard's VMsToMigrate map. Every activation clears
 * the list, disables Next, starts the throbber and begins an asynchronous load.
 * OnVirtualMachinesLoaded, called back by the data provider, stops the throbber, fills the rows or
 * shows the error, and re-evaluates Next. Each row's Tag is an AdapterRow: ItemCheck uses it to
 * refuse unreachable adapters, and ValidateData uses it to group adapters by virtual machine.
 * mLoading and mLoadVMsAsyncId tie a reply to the latest load.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;

namespace VpxClient.DVS.MigrateWizard
{
   /// <summary>
   /// Lists the network adapters of the virtual machines on the chosen source, one row an
   /// adapter, and lets the user check the ones to move to the destination network. Adapters of
   /// virtual machines whose host cannot reach the destination cannot be checked.
   /// </summary>
   public class VMSelectionPage : TocWzPage {
      #region Public members

      public MigrateVMWizard ParentWizard {
         get { return mParent; }
         set { mParent = value; }
      }

      public VMSelectionPage() {
         InitializeComponent();
      }

      public VMSelectionPage(TocWizard myBoss) : base(myBoss) {
         InitializeComponent();

         mTocEntry = Resource.GetString("DVS.MigrateVMWizard.VMSelectionPage.TocEntry");
         mTitle = Resource.GetString("DVS.MigrateVMWizard.VMSelectionPage.Title");
         mSubtitle = Resource.GetString("DVS.MigrateVMWizard.VMSelectionPage.Subtitle");

         mParent = myBoss as MigrateVMWizard;
         VpxDebug.Assert(mParent != null, "Parent wizard not specified");
      }

      public override void OnActivate() {
         VpxDebug.Assert(Service != null);
         VpxDebug.Assert(ParentWizard.Source != null);
         VpxDebug.Assert(ParentWizard.DestinationNetwork != null);

         ParentWizard.IncompletePagesFrom(this);

         // The provider is created once and kept across activations; each activation starts a
         // fresh load on it.
         if (mVMsDataProvider == null) {
            mVMsDataProvider = new VMsDataProvider(Service);
         }

         // Clearing here drops the checks from an earlier visit; Next stays off until the reply
         // arrives and a row is checked.
         mListAdapters.Items.Clear();
         ParentWizard.NextEnabled = false;
         ParentWizard.StartThrobber();
         // Set before the call because a callback run inside LoadVirtualMachines resets it to
         // false, and the id below is kept only while it is still true.
         mLoading = true;
         object asyncId = mVMsDataProvider.LoadVirtualMachines(ParentWizard.Source, ParentWizard.SourcePortgroupKey,
                                                               ParentWizard.DestinationNetwork, OnVirtualMachinesLoaded);
         // A load reported at once (nothing new to read) has already filled the list.
         mLoadVMsAsyncId = mLoading ? asyncId : null;
      }

      public override void AddSummaryItems(ListView list) {
         Util.AddSummaryItem(list, Resource.GetString("DVS.MigrateVMWizard.ReadyToComplete.VMs"), ParentWizard.VMsToMigrate.Count.ToString());
         // Adapters are counted across all machines: two adapters of one machine and one of
         // another give 2 machines and 3 adapters.
         int adapters = 0;
         foreach (List<Vmomi.Vm.Device.VirtualEthernetCard> cards in ParentWizard.VMsToMigrate.Values) {
            adapters += cards.Count;
         }
         Util.AddSummaryItem(list, Resource.GetString("DVS.MigrateVMWizard.ReadyToComplete.NetworkAdapters"), adapters.ToString());
      }

      public override PageValidationResult ValidateData() {
         // The map is rebuilt from scratch on each validation, so an unchecked row drops out of
         // it.
         ParentWizard.VMsToMigrate.Clear();
         foreach (ListViewItem item in mListAdapters.CheckedItems) {
            AdapterRow row = item.Tag as AdapterRow;
            if (row == null) {
               continue;
            }
            List<Vmomi.Vm.Device.VirtualEthernetCard> cards;
            // Rows of the same machine share one list: checking a machine's first and second
            // adapter yields one key holding two adapters.
            if (!ParentWizard.VMsToMigrate.TryGetValue(row.VMInfo.VM, out cards)) {
               cards = new List<Vmomi.Vm.Device.VirtualEthernetCard>();
               ParentWizard.VMsToMigrate[row.VMInfo.VM] = cards;
            }
            cards.Add(row.Adapter);
         }

         if (ParentWizard.VMsToMigrate.Count == 0) {
            // UpdateNextButtonState turns Next on only when a row is checked, so an empty map is
            // not expected here; the page still refuses to advance.
            VpxDebug.Assert(false, "Page validation failed. The button Next is not expected to be Enabled.");
            return PageValidationResult.Failure;
         }
         return PageValidationResult.Success;
      }
      #endregion

      #region Members

      /// <summary>
      /// What a row stands for: one adapter of one virtual machine.
      /// </summary>
      private class AdapterRow {
         public VMSelectionInfo VMInfo;
         public Vmomi.Vm.Device.VirtualEthernetCard Adapter;
      }

      private MigrateVMWizard mParent = null;
      private VMsDataProvider mVMsDataProvider = null;
      /// <summary>
      /// The handle of the load in flight; null when no load is pending or when the reply arrived
      /// inside the load call.
      /// </summary>
      private object mLoadVMsAsyncId = null;
      /// <summary>
      /// True from the start of a load until its reply; Next is kept off meanwhile.
      /// </summary>
      private bool mLoading;

      #endregion

      #region Private members

      private void OnVirtualMachinesLoaded(object methodInvocationId, Exception error) {
         // A reply can arrive after the page has been disposed; its controls are then left alone.
         if (IsDisposed) {
            return;
         }
         // A reply of an earlier load, replaced since, is ignored.
         if (methodInvocationId != null && mLoadVMsAsyncId != null && methodInvocationId != mLoadVMsAsyncId) {
            return;
         }
         // The pending state is cleared before the list is filled, so Next can turn on below.
         mLoading = false;
         mLoadVMsAsyncId = null;
         ParentWizard.StopThrobber();

         if (error != null) {
            Dialogs.ShowException(error);
         } else {
            PopulateAdapters();
         }
         UpdateNextButtonState();
      }

      private void PopulateAdapters() {
         mListAdapters.BeginUpdate();
         try {
            mListAdapters.Items.Clear();
            foreach (VMSelectionInfo vmInfo in mVMsDataProvider.GetVirtualMachines()) {
               foreach (Vmomi.Vm.Device.VirtualEthernetCard adapter in vmInfo.NetworkDevices) {
                  ListViewItem item = new ListViewItem(vmInfo.Name ?? string.Empty);
                  item.SubItems.Add(adapter.DeviceInfo != null ? adapter.DeviceInfo.Label : string.Empty);
                  item.SubItems.Add(vmInfo.HostName ?? string.Empty);
                  item.Tag = new AdapterRow { VMInfo = vmInfo, Adapter = adapter };
                  // An adapter whose host cannot reach the destination is still listed, grayed
                  // out, and ItemCheck keeps it unchecked.
                  if (!vmInfo.DestinationAccessible) {
                     item.ForeColor = System.Drawing.SystemColors.GrayText;
                  }
                  mListAdapters.Items.Add(item);
               }
            }
         } finally {
            mListAdapters.EndUpdate();
         }
      }

      private void mListAdapters_ItemCheck(object sender, ItemCheckEventArgs e) {
         // ItemCheck fires before the state changes, so setting NewValue back cancels the check;
         // unchecking a row is not blocked.
         AdapterRow row = mListAdapters.Items[e.Index].Tag as AdapterRow;
         // The destination is out of reach of the virtual machine's host.
         if (e.NewValue == CheckState.Checked && row != null && !row.VMInfo.DestinationAccessible) {
            e.NewValue = CheckState.Unchecked;
         }
      }

      private void mListAdapters_ItemChecked(object sender, ItemCheckedEventArgs e) {
         // Each change of checks is reported to the wizard through IncompletePagesFrom, as on
         // activation, and then Next is re-evaluated.
         ParentWizard.IncompletePagesFrom(this);
         UpdateNextButtonState();
      }

      private void UpdateNextButtonState() {
         // Example: while a load runs, Next stays off even with rows checked; once the load is
         // done, one checked row is enough.
         ParentWizard.NextEnabled = !mLoading && mListAdapters.CheckedItems.Count > 0;
      }
      #endregion

      #region Windows Form Designer generated code
      private System.ComponentModel.IContainer components;
      private ListView mListAdapters;
      private ColumnHeader mColumnVM;
      private ColumnHeader mColumnAdapter;
      private ColumnHeader mColumnHost;

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         this.mListAdapters = new System.Windows.Forms.ListView();
         this.mColumnVM = new System.Windows.Forms.ColumnHeader();
         this.mColumnAdapter = new System.Windows.Forms.ColumnHeader();
         this.mColumnHost = new System.Windows.Forms.ColumnHeader();
         this.SuspendLayout();
         // 
         // mListAdapters
         // 
         this.mListAdapters.CheckBoxes = true;
         this.mListAdapters.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mColumnVM,
            this.mColumnAdapter,
            this.mColumnHost});
         this.mListAdapters.Dock = System.Windows.Forms.DockStyle.Fill;
         this.mListAdapters.FullRowSelect = true;
         this.mListAdapters.Name = "mListAdapters";
         this.mListAdapters.View = System.Windows.Forms.View.Details;
         this.mListAdapters.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.mListAdapters_ItemCheck);
         this.mListAdapters.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.mListAdapters_ItemChecked);
         // 
         // mColumnVM
         // 
         this.mColumnVM.Text = Resource.GetString("DVS.MigrateVMWizard.VMSelectionPage.VirtualMachine");
         this.mColumnVM.Width = 200;
         // 
         // mColumnAdapter
         // 
         this.mColumnAdapter.Text = Resource.GetString("DVS.MigrateVMWizard.VMSelectionPage.NetworkAdapter");
         this.mColumnAdapter.Width = 150;
         // 
         // mColumnHost
         // 
         this.mColumnHost.Text = Resource.GetString("DVS.MigrateVMWizard.VMSelectionPage.Host");
         this.mColumnHost.Width = 150;
         // 
         // VMSelectionPage
         // 
         this.Controls.Add(this.mListAdapters);
         this.Name = "VMSelectionPage";
         this.ResumeLayout(false);

      }

      #endregion
   }
}
