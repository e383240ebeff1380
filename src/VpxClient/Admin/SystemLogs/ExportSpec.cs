/*
 * Holds what the export system logs wizard collected: entities, manifests, extension ids, the
 * services whose own logs are wanted, the download path and optional performance settings. The
 * wizard fills one in OKToFinish, adding to the lists through their getter-only properties. A null
 * Performance means no performance data is requested.
 */
namespace VpxClient.Admin.SystemLogs
{
   using System.Collections.Generic;

   // Class encapsulating user input from the Export System Logs wizard
   //
   public class ExportSpec
   {
      #region Member variables
      private List<EntityData> mEntityData = new List<EntityData>();
      private List<ManifestInfo> mManifests = new List<ManifestInfo>();
      private List<string> mExtensionIds = new List<string>();
      private List<VmomiSupport.Service> mServices = new List<VmomiSupport.Service>();
      private string mDownloadPath = string.Empty;
      /// <summary>
      /// Null unless performance gathering was chosen. The download item factory builds a URL
      /// without manifests only when this is set, and raises read timeouts from its Duration.
      /// </summary>
      private PerformanceSpec mPerformanceSpec;
      /// <summary>
      /// Set together with Services when the source page asked for client and server logs.
      /// </summary>
      private bool mIncludeClientLogs = false;
      #endregion Member variables

      #region Class Properties

      public List<EntityData> Entities { get { return mEntityData; } }
      public List<ManifestInfo> Manifests { get { return mManifests; } }
      public List<string> Extensions { get { return mExtensionIds; } }
      public PerformanceSpec Performance
      {
         get
         {
            return mPerformanceSpec;
         }
         set
         {
            mPerformanceSpec = value;
         }
      }
      public List<VmomiSupport.Service> Services { get { return mServices; } }
      public bool IncludeClientLogs
      {
         get
         {
            return mIncludeClientLogs;
         }
         set
         {
            mIncludeClientLogs = value;
         }
      }
      public string DownloadPath
      {
         get
         {
            return mDownloadPath;
         }
         set
         {
            mDownloadPath = value;
         }
      }
      #endregion Class Properties
      #region Class Definitions

      /// <summary>
      /// Immutable pair of values taken from the manifests page; Duration also serves as a minimum
      /// read timeout for host downloads.
      /// </summary>
      public class PerformanceSpec
      {
         private readonly int mDuration;
         private readonly int mInterval;
         public PerformanceSpec(int duration, int interval)
         {
            mDuration = duration;
            mInterval = interval;
         }
         public int Duration
         {
            get
            {
               return mDuration;
            }
         }
         public int Interval
         {
            get
            {
               return mInterval;
            }
         }
      }
      #endregion Class Definitions
   }
}
