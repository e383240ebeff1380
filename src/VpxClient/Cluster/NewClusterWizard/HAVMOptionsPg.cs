/*
 * Wizard page for the HA per-VM defaults step of the new-cluster wizard. Building it with a parent
 * seeds the wizard's cluster spec with a default restart priority of medium. Each activation
 * reattaches the per-VM control to the parent's ClusterDasEditor. AddSummaryItems builds a
 * configure spec from that editor and, when HA is enabled and default VM settings exist, adds a
 * blank row, a restart-priority row and an isolation-response row.
 */
using System.Windows.Forms;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.Cluster.ClusterProperties.DAS;
using System;
using VpxClient.Common;
using Vmomi;
using QuabeVia;

namespace VpxClient.Cluster.NewClusterWizard {
   public partial class HAVMOptionsPg : TocWzPage {
      /// <summary>
      /// Null when built through the parameterless constructor, which therefore skips
      /// InitializeDasConfigSpec.
      /// </summary>
      private NewClusterWizard mParent;

      public HAVMOptionsPg() {
         InitializeComponent();
         // mParent is never assigned on this path, so InitializeDasConfigSpec only runs
         // when a parent is present.
         if (mParent != null) {
            InitializeDasConfigSpec();
         }
      }

      public HAVMOptionsPg(TocWizard parent)
         : base(parent) {
         InitializeComponent();
         // The cast throws if the wizard is not a NewClusterWizard.
         mParent = (NewClusterWizard)parent;
         mGroupDepth = 1;
         mTitle = Resource.GetString("NewClusterWizard.DASVMOptions.Title");
         mSubtitle = Resource.GetString("NewClusterWizard.DASVMOptions.SubTitle");
         mTocEntry = Resource.GetString("NewClusterWizard.DASVMOptions.TOCentry");
         // Must run after mParent is set, since it writes through mParent.Cluster; the spec's
         // DasConfig and DefaultVmSettings must already exist.
         InitializeDasConfigSpec();
      }

      public override void OnActivate() {
         base.OnActivate();
         // Reattached on every activation rather than once at construction, with null as the first
         // argument.
         mPerVmControl.Attach(null, mParent.ClusterDasEditor);
      }

      public override void AddSummaryItems(ListView listView) {
         Vmomi.Cluster.DasConfigInfo dasConfig = mParent.ClusterDasEditor.BuildConfigureSpec();
         if (dasConfig == null) {
            //means changes are not commiited yet on plan view and page summary
            //is called asynchronously. At that time ClusterTaskOptions should
            //get built and call page summary again with clusterEditor spec.
            return;
         }
         // DefaultVmSettings is checked because both summary values are read from it.
         if (dasConfig.Enabled == true && dasConfig.DefaultVmSettings != null) {
            AddSummaryItem(listView, string.Empty, string.Empty);
            string priority = DasPrioritiesLookup.Priorities.VcVal(dasConfig.DefaultVmSettings.RestartPriority_);
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.RestartPrioity"), priority);
            string response = DasResponseLookup.Response.VcVal(dasConfig.DefaultVmSettings.IsolationResponse_);
            AddSummaryItem(listView, Resource.GetString("NewClusterWizard.HAPg.IsolationResponse"), response);
         }
      }

      private void InitializeDasConfigSpec() {
         // The enum member's name is passed through GetServerFormatValue; "medium" already starts
         // lowercase, so the stored value is "medium".
         mParent.Cluster.DasConfig.DefaultVmSettings.RestartPriority_ = GetServerFormatValue(Vmomi.Cluster.DasVmSettings.RestartPriority.medium.ToString());
      }

      /// <summary>
      /// Lowercases only the first character, and only when it is a letter: "Medium" becomes
      /// "medium", while "1st" and "medium" stay as they are, and null or empty input comes back
      /// unchanged.
      /// </summary>
      private static string GetServerFormatValue(string value) {
         string serverValue = value;
         if (!string.IsNullOrEmpty(value) && Char.IsLetter(value[0])) {
            char c = Char.ToLower(value[0]);
            serverValue = string.Format("{0}{1}", c, value.Substring(1));

         }
         return serverValue;
      }

      private static void AddSummaryItem(ListView listView, string text1, string text2) {
         ListViewItem lvi = new ListViewItem(text1);
         lvi.SubItems.Add(text2);
         listView.Items.Add(lvi);
      }
   }
}
