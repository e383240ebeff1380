using VpxClientCommon;

namespace VpxClient.Common
{
   /// A) Moved here all config values based on editations, for example if something will be no available in a launched edition
   /// this object must help to mantain consistent state for the application
   /// B) Used to localize more easy available features for a launched version of VpxClient.
   internal static class ReleaseFeatures
   {
      #region Config values - Editions

      /// <summary>
      /// Unlike the other switches, this one is read-only here and always reflects the shared
      /// feature flag at the time of each read.
      /// </summary>
      public static bool Alarms { get { return VpxClientCommon.FeatureFlags.Alarms; } }
      /// <summary>
      /// The remaining switches are mutable public fields, so any code can flip them at run time;
      /// readers see the new value immediately.
      /// </summary>
      public static bool Dvs = true;
      public static bool Ipv6 = true;
      public static bool StorageVMotion = true;
      public static bool FaultTolerance = true;
      public static bool Atlantis = true;
      public static bool LinkedClone = true;
      public static bool Voe = true;
      public static bool Drs = true;
      public static bool HostProfiles = true;
      public static bool VmCheck = true;
      public static bool Policy = true;
      public static bool Federation = true;
      public static bool ImageLibrary = true;
      public static bool SwapFileDirConfig = false;
      public static bool DrsStats = true;
      public static bool DrsFaults = true;
      public static bool DrsFtAffinityRules = false;
      public static bool StorageDrs = true;
      public static bool ClientUsb = true;
      public static bool ESXRAS = true;
      public static bool HostSummaryFTPanel = true;
      public static bool DRSAutomation = true;
      public static bool ImproveHostManagement = true;
      public static bool ClusterOpStatus = true;
      public static bool ShowRealFtConfigIssues = true;
      public static bool VmMonitoringImprovements = true;
      #endregion
   }
}
