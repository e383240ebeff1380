/*
 * Dialog for editing custom VM monitoring settings; Settings passes straight through to the
 * embedded monitoring control, so values can be loaded before showing and read back after it
 * closes.
 */
using System;
using System.Windows.Forms;
using VpxClientCommon.Util;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   public partial class ClusterVmMonitoringForm : Form
   {
      public ClusterVmMonitoringForm()
      {
         InitializeComponent();
      }

      public VmMonitoringSettings Settings
      {
         get
         {
            return mClusterDasCustomVmMonitoring.GetSettings();
         }
         set
         {
            mClusterDasCustomVmMonitoring.SetSettings(value);
         }
      }

      void mBtnOK_Click(object sender, EventArgs e)
      {
         // The OK result tells the caller to read Settings; Cancel closes through the designer's
         // CancelButton instead.
         this.DialogResult = DialogResult.OK;
         this.Close();
      }
      void mBtnHelp_Click(object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_CLUSTER_HAVMMON_CUSTOM");
      }
   }
}
