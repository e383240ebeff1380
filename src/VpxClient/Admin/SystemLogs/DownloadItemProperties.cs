/*
 * Download items that also keep where a log comes from: ServiceLogsDownloadItem stores a service,
 * and HostLogsDownloadItem stores a host and supplies a session cookie for its SourceUrl.
 */
using System.Net;
using VMomiSupport = Vmomi;

namespace VpxClient.Admin.SystemLogs
{
   /// <summary>
   /// A service log download item to be used by the DownloadManager class.
   /// </summary>
   internal class ServiceLogsDownloadItem : DownloadItem
   {      
      #region members
      private VmomiSupport.Service mService;
      #endregion members

      #region Properties

      public VmomiSupport.Service Service
      {
         get { return mService; }
      }
      #endregion Properties      
      #region Constructor
      public ServiceLogsDownloadItem(string name, VmomiSupport.Service service)
         : base(name)
      {         
         // Stored as given, with no null check.
         mService = service;
      }
      #endregion Constructor
   }

   internal class HostLogsDownloadItem : DownloadItem
   {
      #region members
      private VMomiSupport.HostSystem mHost;      
      #endregion members

      #region Properties


      public override Cookie SessionCookie
      {
         get
         {
            // Each read calls DataCollector.RetrieveSessionCookie again, so outside single-host
            // sessions a new ticket is requested for the current SourceUrl; SourceUrl must be set
            // first, and null comes back when there is no host or no ticket.
            Cookie sessionCookie = null;
            if (mHost != null)
            {
               sessionCookie = DataCollector.RetrieveSessionCookie(mHost.Service, SourceUrl);
            }
            return sessionCookie;
         }
      }

      public VMomiSupport.HostSystem Host
      {
         get { return mHost; }
      }

      #endregion Properties

      #region Constructor
      public HostLogsDownloadItem(string name, VMomiSupport.HostSystem host)
         : base(name)
      {
         mHost = host;
      }      
      #endregion Constructor
   }
}
