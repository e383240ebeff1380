/*
 * Exposes per-VM HA settings by position: every accessor takes an index, Count gives the number of
 * entries, and restart priority and isolation response are read and written as strings.
 */
namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS
{
   internal interface IVmAvailabilityEditor
   {
      int Count { get; }
      string GetMachineName(int index);
      Vmomi.VirtualMachine GetVirtualMachine(int index);
      string GetHostName(int index);
      string GetRestartPriority(int index);
      void SetRestartPriority(int index, string priority);
      string GetIsolationResponse(int index);
      void SetIsolationResponse(int index, string shutdown);
   }

   public enum VMHmSettingsType
   {
      Low,
      Medium,
      High,
      Custom
   }

   /// <summary>
   /// VirtualMachine is 0, so the next two take 1 and 2.
   /// </summary>
   public enum VMImageIndex
   {
      VirtualMachine = 0,
      VirtualMachinePrimary,
      VirtualMachineSecondary
   }
}
