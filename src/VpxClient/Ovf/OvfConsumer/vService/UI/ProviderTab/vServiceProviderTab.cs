/*
 * Shows the vService providers that a vCenter Server reports for one solution extension, as a list
 * with a details pane for the selected provider. SetSolution reuses the vService manager for the
 * same service, creating it on first use or when the service changes, and then calls Populate.
 * Populate starts an asynchronous QueryProviders call and keeps its handle in mQueryProviders.
 * OnQueryProviders accepts only the reply matching that handle, copies the providers into
 * mProviders and lets DoPopulate rebuild the list. Selecting a list item fills the details pane. A
 * 60-second timer reruns Populate while the view is shown, and Populate starts nothing while a
 * query is still pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon;
using VpxClientCommon.Util;
using EvteTo.CustomControls;
using VpxClient.Ovf.OvfConsumer.vService.UI;

namespace VpxClient.Ovf.OvfConsumer.vService.Ui.ProviderTab {
   /// <summary>
   /// View data to present the contents of the vService tab in the solution view
   /// </summary>
   public class vServiceProviderTab : VpxClientCommon.ViewData {

      /// <summary>
      /// Starts with no pending query and no manager. The empty provider list lets Clear and
      /// DoPopulate run before any reply has arrived.
      /// </summary>
      public vServiceProviderTab() {
         InitializeComponent();
         mPopulating = false;
         mQueryProviders = null;
         mVsm = null;
         mProviders = new List<Vsm.ProviderInfo>();
         mService = null;
      }

      /// <summary>
      /// Set the solution to show
      /// </summary>
      /// <param name="solution">Solution</param>
      public void SetSolution(Vmomi.Extension solution, VmomiSupport.Service service) {
         // Dropping the pending handle makes OnQueryProviders ignore the reply of any earlier
         // query, and it lets Populate start a fresh query for the new solution.
         mQueryProviders = null;
         // The service check compares references, so the same service object keeps the existing
         // manager.
         if (mVsm == null || mService != service) {
            mService = service;
            mVsm = VsmService.CreateVServiceManagerInstance(mService);
            // On failure mSolution is left as it was and mVsm stays null, so later Populate calls
            // only clear the page.
            if (mVsm == null) {
               ShowVServiceManagerNotAvailable();
               return;
            }
         }
         mSolution = solution;
         Populate();
      }

      /* Event Handling */

      /// <summary>
      /// View Loaded
      /// </summary>
      private void vServiceProviderTab_Load(object sender, EventArgs e) {
         // Until SetSolution has supplied both a solution and a manager, this only clears the
         // page.
         Populate();
      }

      private void vServiceProviderTab_VisibleChanged(object sender, EventArgs e) {
      }

      /// <summary>
      /// Selected Provider changed
      /// </summary>
      private void mProvidersList_SelectedIndexChanged(object sender, EventArgs e) {
         // MultiSelect is off, so at most one item is selected. None is selected after DoPopulate
         // clears the items, and then the details are emptied.
         if (mProviderList.SelectedItems.Count == 1) {
            PopulateDetails(mProviderList.SelectedItems[0].Tag as Vsm.ProviderInfo);
         } else {
            PopulateDetails(null);
         }
      }

      /// <summary>
      /// Timer tick event handler
      /// </summary>
      private void mRefreshTimer_Tick(object sender, EventArgs e) {
         Populate();
      }

      /* Helpers */

      /// <summary>
      /// Clear the contents of the page
      /// </summary>
      private void Clear() {
         // DoPopulate re-enables the panels in its finally block, so they must be disabled after
         // it returns.
         mProviders = new List<Vsm.ProviderInfo>();
         DoPopulate();
         mRightPanel.Enabled = false;
         mLeftPanel.Enabled = false;
         mSplitter.Enabled = false;
      }

      /// <summary>
      /// Populate the Page
      /// </summary>
      private void Populate() {
         if (mSolution == null || mVsm == null) {
            Clear();
            return;
         }
         // A query is already in flight, and its callback will refresh the page.
         if (mQueryProviders != null) {
            return;
         }
         try {
            mQueryProviders = mVsm.QueryProviders(mSolution.Key, OnQueryProviders);
         } catch (Exception e) {
            // Resetting the handle lets the next timer tick or view show try again.
            mQueryProviders = null;
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Show a smushed label that vCenter Server's vService support is not available
      /// </summary>
      private void ShowVServiceManagerNotAvailable() {
         // The notice is raised above the panels, and OnQueryProviders sends it back after a
         // successful reply.
         mVsmNotAvailable.Service = mService;
         mVsmNotAvailable.BringToFront();
         mVsmNotAvailable.Visible = true;
         Clear();
      }

      /// <summary>
      /// Invoked when providers have been queried from the vServiceManager.
      /// </summary>
      /// <param name="mi">The method invocation object</param>
      private void OnQueryProviders(MethodInvocation mi) {
         // Only the invocation stored in mQueryProviders may update the page. Callbacks from any
         // other invocation are ignored and leave the pending one in place.
         if (mi != mQueryProviders) {
            this.Log.Trace("Async QueryProviders mismatch");
            return;
         }
         try {
            // On error the notice is shown and the page cleared, and the finally block still
            // releases the handle.
            if (mi.Error != null) {
               ShowVServiceManagerNotAvailable();
               this.Log.Trace(mi.Error);
               return;
            }
            mVsmNotAvailable.SendToBack();
            mVsmNotAvailable.Visible = false;
            Vsm.ProviderInfoArray providers = mi.ReturnValue as Vsm.ProviderInfoArray;
            VpxDebug.Assert(providers != null);

            mProviders = new List<Vsm.ProviderInfo>();
            foreach(Vsm.ProviderInfo provider in providers) {
               mProviders.Add(provider);
            }
            DoPopulate();
         } finally {
            mQueryProviders = null;
         }
      }

      /// <summary>
      /// Populate the providers list
      /// </summary>
      private void DoPopulate() {
         // Keeps a nested call from rebuilding the list while it is already being rebuilt.
         if (mPopulating) {
            return;
         }
         try {
            mPopulating = true;
            // The selection is captured before Items.Clear drops it and is restored afterwards by
            // matching provider Id.
            Vsm.ProviderInfo selectedProvider = null;
            if (mProviderList.SelectedItems.Count == 1) {
               selectedProvider = mProviderList.SelectedItems[0].Tag as Vsm.ProviderInfo;
            }
            mProviderList.Items.Clear();
            foreach (Vsm.ProviderInfo provider in mProviders) {
               ListViewItem item = new ListViewItem();
               item.Text = provider.Name;
               item.Tag = provider;
               mProviderList.Items.Add(item);
            }
            // A width of -2 asks the ListView to size the column automatically.
            chName.Width = -2;
            if (mProviderList.Items.Count > 0) {
               ListViewItem itemToSelect = mProviderList.Items[0];
               if (selectedProvider != null) {
                  foreach (ListViewItem item in mProviderList.Items) {
                     if (item.Tag is Vsm.ProviderInfo) {
                        Vsm.ProviderInfo newProvider = (Vsm.ProviderInfo)item.Tag;
                        // If the previously selected Id is still present, that item is selected
                        // again; otherwise the first item is. Setting Selected raises
                        // SelectedIndexChanged, which fills the details.
                        if (newProvider.Id == selectedProvider.Id) {
                           itemToSelect = item;
                        }
                     }
                  }
               }
               itemToSelect.Selected = true;
            } else {
               // With an empty list no selection event fires, so the details are cleared directly.
               PopulateDetails(null);
            }
         } finally {
            mPopulating = false;
            mRightPanel.Enabled = true;
            mLeftPanel.Enabled = true;
            mSplitter.Enabled = true;
         }
      }

      /// <summary>
      /// Populate the provider details
      /// </summary>
      private void PopulateDetails(Vsm.ProviderInfo provider) {
         try {
            // Layout is suspended while the details are rebuilt, and the finally block resumes it
            // even if Populate throws.
            SuspendLayout();
            if (provider == null) {
               mProviderDetails.Enabled = false;
               mProviderDetails.Populate(null, null, null);
            } else {
               mProviderDetails.Enabled = true;
               mProviderDetails.Populate(provider, mService, mVsm);
            }
         } finally {
            ResumeLayout();
         }
      }

      private void vServiceProviderTab_ViewShown(ViewEx sender) {
         // A running timer means the view is already showing, so its content and timer are left
         // alone.
         if (mRefreshTimer.Enabled) {
            return;
         }
         // Clearing first keeps stale providers off screen while the new query is pending. The
         // interval of 60000 ms is 60 seconds.
         Clear();
         Populate();
         mRefreshTimer.Interval = 60000;
         mRefreshTimer.Enabled = true;
      }

      private void vServiceProviderTab_ViewHidden(ViewEx sender) {
         // Stopping the timer does not cancel a query already in flight, and its reply still
         // updates the page.
         mRefreshTimer.Enabled = false;
      }

      /* Member Methods */

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vServiceProviderTab));
         this.mLeftPanel = new System.Windows.Forms.Panel();
         this.staticProvidersLabel = new System.Windows.Forms.Label();
         this.mProviderList = new System.Windows.Forms.ListView();
         this.chName = new System.Windows.Forms.ColumnHeader();
         this.mSplitter = new System.Windows.Forms.Splitter();
         this.mRightPanel = new System.Windows.Forms.Panel();
         this.staticDetailsLabel = new System.Windows.Forms.Label();
         this.mDetailsPanel = new System.Windows.Forms.Panel();
         this.mRefreshTimer = new System.Windows.Forms.Timer(this.components);
         this.mProviderDetails = new VpxClient.Ovf.OvfConsumer.vService.UI.ProviderTab.ProviderDetails();
         this.mVsmNotAvailable = new VpxClient.Ovf.OvfConsumer.vService.UI.VsmNotAvailable();
         this.mLeftPanel.SuspendLayout();
         this.mRightPanel.SuspendLayout();
         this.mDetailsPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mLeftPanel
         // 
         this.mLeftPanel.Controls.Add(this.staticProvidersLabel);
         this.mLeftPanel.Controls.Add(this.mProviderList);
         resources.ApplyResources(this.mLeftPanel, "mLeftPanel");
         this.mLeftPanel.MinimumSize = new System.Drawing.Size(160, 100);
         this.mLeftPanel.Name = "mLeftPanel";
         // 
         // staticProvidersLabel
         // 
         resources.ApplyResources(this.staticProvidersLabel, "staticProvidersLabel");
         this.staticProvidersLabel.Name = "staticProvidersLabel";
         // 
         // mProviderList
         // 
         resources.ApplyResources(this.mProviderList, "mProviderList");
         this.mProviderList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chName});
         this.mProviderList.FullRowSelect = true;
         this.mProviderList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
         this.mProviderList.HideSelection = false;
         this.mProviderList.MultiSelect = false;
         this.mProviderList.Name = "mProviderList";
         this.mProviderList.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.mProviderList.UseCompatibleStateImageBehavior = false;
         this.mProviderList.View = System.Windows.Forms.View.Details;
         this.mProviderList.SelectedIndexChanged += new System.EventHandler(this.mProvidersList_SelectedIndexChanged);
         // 
         // chName
         // 
         resources.ApplyResources(this.chName, "chName");
         // 
         // mSplitter
         // 
         resources.ApplyResources(this.mSplitter, "mSplitter");
         this.mSplitter.Name = "mSplitter";
         this.mSplitter.TabStop = false;
         // 
         // mRightPanel
         // 
         resources.ApplyResources(this.mRightPanel, "mRightPanel");
         this.mRightPanel.Controls.Add(this.staticDetailsLabel);
         this.mRightPanel.Controls.Add(this.mDetailsPanel);
         this.mRightPanel.Name = "mRightPanel";
         // 
         // staticDetailsLabel
         // 
         resources.ApplyResources(this.staticDetailsLabel, "staticDetailsLabel");
         this.staticDetailsLabel.Name = "staticDetailsLabel";
         // 
         // mDetailsPanel
         // 
         resources.ApplyResources(this.mDetailsPanel, "mDetailsPanel");
         this.mDetailsPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mDetailsPanel.Controls.Add(this.mProviderDetails);
         this.mDetailsPanel.Name = "mDetailsPanel";
         // 
         // mRefreshTimer
         // 
         this.mRefreshTimer.Tick += new System.EventHandler(this.mRefreshTimer_Tick);
         // 
         // mProviderDetails
         // 
         resources.ApplyResources(this.mProviderDetails, "mProviderDetails");
         this.mProviderDetails.BackColor = System.Drawing.SystemColors.Window;
         this.mProviderDetails.MinimumSize = new System.Drawing.Size(41, 41);
         this.mProviderDetails.Name = "mProviderDetails";
         this.mProviderDetails.TabStop = false;
         // 
         // mVsmNotAvailable
         // 
         resources.ApplyResources(this.mVsmNotAvailable, "mVsmNotAvailable");
         this.mVsmNotAvailable.Name = "mVsmNotAvailable";
         this.mVsmNotAvailable.Service = null;
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mRightPanel);
         this.Controls.Add(this.mSplitter);
         this.Controls.Add(this.mLeftPanel);
         this.Controls.Add(this.mVsmNotAvailable);
         this.Name = "vServiceProviderTab";
         this.Load += new System.EventHandler(this.vServiceProviderTab_Load);
         this.ViewShown += new EvteTo.CustomControls.ViewShownEventHandler(this.vServiceProviderTab_ViewShown);
         this.ViewHidden += new EvteTo.CustomControls.ViewHiddenEventHandler(this.vServiceProviderTab_ViewHidden);
         this.mLeftPanel.ResumeLayout(false);
         this.mLeftPanel.PerformLayout();
         this.mRightPanel.ResumeLayout(false);
         this.mRightPanel.PerformLayout();
         this.mDetailsPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion

      /* Fields */
      private MethodInvocation mQueryProviders;
      /// <summary>
      /// Providers from the last accepted reply, which DoPopulate reads to build the list.
      /// </summary>
      private List<Vsm.ProviderInfo> mProviders;
      private bool mPopulating;
      private Vmomi.Extension mSolution;
      private VmomiSupport.Service mService;
      private Vsm.VServiceManager mVsm;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Panel mLeftPanel;
      private System.Windows.Forms.Splitter mSplitter;
      private System.Windows.Forms.Panel mRightPanel;
      private System.Windows.Forms.ListView mProviderList;
      private System.Windows.Forms.ColumnHeader chName;
      private System.Windows.Forms.Panel mDetailsPanel;
      private System.Windows.Forms.Label staticProvidersLabel;
      private System.Windows.Forms.Label staticDetailsLabel;
      private System.Windows.Forms.Timer mRefreshTimer;
      private VpxClient.Ovf.OvfConsumer.vService.UI.ProviderTab.ProviderDetails mProviderDetails;
      private VpxClient.Ovf.OvfConsumer.vService.UI.VsmNotAvailable mVsmNotAvailable;

   }
}
