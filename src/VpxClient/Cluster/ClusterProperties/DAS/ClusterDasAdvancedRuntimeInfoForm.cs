/*
 * Shows a read-only dialog of cluster failover slot figures. The constructor builds the designer
 * controls, then Populate copies the runtime info into labels, deriving the failover slot count
 * rather than reading it. The OK button only closes the form.
 */
using System;
using System.Windows.Forms;

using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DAS {
   public partial class ClusterDasAdvancedRuntimeInfoForm : Form {
      /// <summary>
      /// Added after the MHz and vCPU texts so the three slot-size labels read as one list. The MB
      /// label is last and gets none.
      /// </summary>
      private const string COMMA = ",";
      /// <summary>
      /// InitializeComponent must run first so the labels exist before Populate writes to them.
      /// </summary>
      public ClusterDasAdvancedRuntimeInfoForm(string clusterName, Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo runtimeInfo) {
         InitializeComponent();
         Populate(clusterName, runtimeInfo);
      }

      private void Populate(string clusterName, Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo runtimeInfo) {
         // With null info, every label keeps its designer resource text, including the cluster
         // name label.
         if (runtimeInfo == null) return;
         mLabelAdvancedConfig.Text = clusterName;
         Vmomi.Cluster.DasFailoverLevelAdvancedRuntimeInfo.SlotInfo slotInfo = runtimeInfo.SlotInfo_;

         if (slotInfo != null) {
            mLabelSlotSizeMhz.Text = string.Format(Resource.GetString("Common.Util.ParamsMHz"), slotInfo.CpuMHz) + COMMA;
            mLabelSlotSizeCPU.Text = string.Format(Resource.GetString("Cluster.ClusterSummary.ParamsVirtualCPUs"), slotInfo.NumVcpus) + COMMA;
            mLabelSlotSizeMB.Text = string.Format(Resource.GetString("Common.Util.MBFormat"), slotInfo.MemoryMB);
         }
         int totalSlots = runtimeInfo.TotalSlots;
         int unreservedSlots = runtimeInfo.UnreservedSlots;
         int usedSlots = runtimeInfo.UsedSlots;
         // Failover slots are the slots left over after unreserved and used ones. For example, 20
         // total, 5 unreserved and 8 used gives 7.
         int failoversSlots = totalSlots - unreservedSlots - usedSlots;

         if (-1 == totalSlots) {
            mLabelTotalSlots.Text = Resource.GetString("vpxClient.NA");
         }
         else {
            mLabelTotalSlots.Text = totalSlots.ToString();
         }
         // Clamped so a -1 total or inconsistent counts never show a negative number. For example,
         // -1 - 5 - 8 = -14 shows as 0.
         if (failoversSlots < 0) {
            failoversSlots = 0;
         }
         mLabelFailoverSlots.Text = failoversSlots.ToString();
         mLabelUsedSlots.Text = usedSlots.ToString();
         mLabelUnreservedSlots.Text = unreservedSlots.ToString();
         mLabelTotalPoweredOnVMs.Text = runtimeInfo.TotalVms.ToString();
         mLabelTotalHostsInCluster.Text = runtimeInfo.TotalHosts.ToString();
         mLabelTotalsGoodHostsInCluster.Text = runtimeInfo.TotalGoodHosts.ToString();
      }

      /// <summary>
      /// The button is also the AcceptButton and CancelButton, so Enter and Esc close the form as
      /// well.
      /// </summary>
      private void mBtnOK_Click(object sender, EventArgs e) {
         Close();
      }
   }
}
