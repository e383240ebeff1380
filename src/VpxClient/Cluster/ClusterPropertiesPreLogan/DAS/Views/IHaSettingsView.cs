/*
 * Window that shows advanced VM monitoring settings and reports the user's HA choices as typed
 * values. Deriving from IWin32Window lets it be passed wherever a window owner is expected.
 */
using System.Windows.Forms;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS.Views
{
   public interface IHaSettingsView : IWin32Window
   {
      void DisplayHmSettings(AdvancedVMHmSettings advancedDasSettings);
      int FailoverLevel { get; }
      Vmomi.Cluster.DasVmSettings.RestartPriority RestartPriority { get; }
      Vmomi.Cluster.DasVmSettings.IsolationResponse IsolationResponse { get; }
      bool AdmissionControlEnabled { get; }
      bool EnableService { get; }
   }
}
