/*
 * Wizard page for the HA VM monitoring step of the new-cluster wizard: it hosts a VM monitoring
 * control and reports the chosen settings on the summary. The control and the summary both read
 * the parent wizard's ClusterDasEditor, so the page must be built with the constructor that takes
 * a parent before Initialize or AddSummaryItems run. AddSummaryItems builds a configure spec from
 * that editor and, when HA is enabled, appends a blank row, a monitoring-state row and a
 * sensitivity row.
 */
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.Cluster.ClusterProperties.DAS;
using System;
using VpxClient.Common;
using Vmomi;

namespace VpxClient.Cluster.NewClusterWizard {
   public partial class HAVMMonitoringPg : TocWzPage {
      /// <summary>
      /// Set only by the constructor that takes a parent; the parameterless constructor leaves it
      /// null, while Initialize and AddSummaryItems dereference it.
      /// </summary>
      private NewClusterWizard mParent;

      public HAVMMonitoringPg() {
         InitializeComponent();
      }

      public HAVMMonitoringPg(TocWizard parent)
         : base(parent) {
         InitializeComponent();
         // The cast throws if the wizard is not a NewClusterWizard.
         mParent = (NewClusterWizard)parent;
         mGroupDepth = 1;
         mTitle = Resource.GetString("NewClusterWizard.DASVMMonitoring.Title");
         mSubtitle = Resource.GetString("NewClusterWizard.DASVMMonitoring.SubTitle");
         mTocEntry = Resource.GetString("NewClusterWizard.DASVMMonitoring.TOCentry");
      }

      public void Initialize(IClusterDasEditor editor) {
         mVmMonitoringControl.Initialize(mParent.ClusterDasEditor, null);
      }

      public override void AddSummaryItems(ListView listView) {
         Vmomi.Cluster.DasConfigInfo dasConfig = mParent.ClusterDasEditor.BuildConfigureSpec();
         if (dasConfig == null) {
            //means changes are not commiited yet on plan view and page summary
            //is called asynchronously. At that time ClusterTaskOptions should
            //get built and call page summary again with clusterEditor spec.
            return;
         }
         if (dasConfig.Enabled == true) {
            string state;
            // With the feature flag on, the lookup turns the server value into display text;
            // without it, only the exact string "enabled" shows as running and any other value
            // shows as suspended.
            if (ReleaseFeatures.VmMonitoringImprovements) {
               state = DasVmMonitoringStateLookup.State.VcVal(dasConfig.VmMonitoring);
            } else {
               if (dasConfig.VmMonitoring.Equals("enabled")) {
                  state = Resource.GetString("NewClusterWizard.HAService.Running");
               } else {
                  state = Resource.GetString("NewClusterWizard.HAService.Suspended");
               }
            }
            string sensitivity = string.Empty;
            // Sensitivity is read from the control's current settings, not from dasConfig; an
            // unrecognized configuration asserts in debug builds and leaves the row's value empty.
            switch (mVmMonitoringControl.ClusterSettings.ClusterConfiguration) {
               case VmMonitoringConfiguration.High:
                  sensitivity = VMMonitoringStrings.HIGH;
                  break;
               case VmMonitoringConfiguration.Medium:
                  sensitivity = VMMonitoringStrings.MEDIUM;
                  break;
               case VmMonitoringConfiguration.Low:
                  sensitivity = VMMonitoringStrings.LOW;
                  break;
               default:
                  VpxDebug.Assert(false, "Invalid VM Monitoring configuration.");
                  break;
            }
            // An empty row is appended first as a visual gap before this page's two rows.
            AddSummaryItem(listView, string.Empty, string.Empty);
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAService.VMMonitoring"), state);
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.DASVMMonitoring.SensitivitySummaryLabel"), sensitivity);
         }
      }

      /// <summary>
      /// Adds one row, with text1 in the first column and text2 as its sub-item in the second.
      /// </summary>
      private void AddSummaryItem(ListView listView, string text1, string text2) {
         ListViewItem lvi = new ListViewItem(text1);
         lvi.SubItems.Add(text2);
         listView.Items.Add(lvi);
      }
   }
}
