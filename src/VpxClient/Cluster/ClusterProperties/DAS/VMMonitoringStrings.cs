/*
 * Localized labels for VM and application monitoring choices, read from resources once when each
 * static class is first used, and gathered into each class's LIST in a fixed order.
 */
using System.Collections.Specialized;
using VpxClient.Common.Localization;

namespace VpxClient.Cluster.ClusterProperties.DAS
{
   public static class VMMonitoringStrings
   {
      public static readonly string CLUSTER_SETTINGS = Resource.GetString("Common.Util.ClusterSettings_Monitor");
      public static readonly string LOW = Resource.GetString("Common.Util.Low_Monitor");
      public static readonly string MEDIUM = Resource.GetString("Common.Util.Medium_Monitor");
      public static readonly string HIGH = Resource.GetString("Common.Util.High_Monitor");
      public static readonly string CUSTOM = Resource.GetString("Common.Util.Custom_Monitor");
      public static readonly string DISABLED = Resource.GetString("Common.Util.Disabled_Monitor");
      public static readonly StringCollection LIST = new StringCollection();

      /// <summary>
      /// The field initializers above run before this body, so every string is already loaded when
      /// it is added.
      /// </summary>
      static VMMonitoringStrings()
      {
         // LIST order differs from field order: cluster settings first, then High, Medium, Low,
         // Disabled, and Custom last.
         LIST.Add(CLUSTER_SETTINGS);
         LIST.Add(HIGH);
         LIST.Add(MEDIUM);
         LIST.Add(LOW);
         LIST.Add(DISABLED);
         LIST.Add(CUSTOM);
      }
   }
   public static class AppMonitoringStrings
   {
      public static readonly string INCLUDE = Resource.GetString("Common.Util.AppMonitor.Include");
      public static readonly string EXCLUDE = Resource.GetString("Common.Util.AppMonitor.Exclude");
      public static readonly string NA = Resource.GetString("Common.Util.AppMonitor.NA"); 
      public static readonly StringCollection LIST = new StringCollection();

      static AppMonitoringStrings()
      {
         // NA is not added, so LIST holds only INCLUDE followed by EXCLUDE.
         LIST.Add(INCLUDE);
         LIST.Add(EXCLUDE);
      }
   }
}
