using System;
using VpxClient.Common.Util;

namespace VpxClient.Admin
{
   /// <summary>
   /// Concrete implementation of IDownloadItem.
   /// </summary>
   /// <remarks>Supports two cases
   /// 1) unexported hosts in vCenter dialog, managedEntity null and name set
   /// 2) host status dialog, managedEntity not null but name unused
   /// </remarks>
   internal class DownloadItem : IDownloadItem
   {
      public EnumDownloadStatus DownloadStatus
      {
         get { return mEnumDownloadStatus; }
         set { mEnumDownloadStatus = value; }
      }

      public System.Exception Exception
      {
         get { return mException; }
         set { mException = value; }
      }

      public string TargetFolder
      {
         get { return mTargetFolder; }
         set { mTargetFolder = value; }
      }


      public string TargetFile
      {
         get { return mTargetFile; }
         set { mTargetFile = value; }
      }


      public string TargetPath
      {
         get { return mTargetPath; }
         set { mTargetPath = value; }
      }


      public string SourceName
      {
         get { return mSourceName; }
      }

      public string SourceUrl
      {
         get { return mSourceUrl; }
         set { mSourceUrl = value; }
      }

      public string Status
      {
         get { return mStatus; }
         set { mStatus = value; }
      }

      /// <summary>
      /// Only the BundleInfo constructor leaves this Pending; the name-only and host-only
      /// constructors set Missing.
      /// </summary>
      private EnumDownloadStatus mEnumDownloadStatus = EnumDownloadStatus.Pending;
      private System.Exception mException;
      private string mTargetFolder = string.Empty;
      private string mTargetFile = string.Empty;
      private string mTargetPath = string.Empty;
      /// <summary>
      /// Set only by the constructors. It stays empty when the BundleInfo constructor gets null.
      /// </summary>
      private readonly string mSourceName = string.Empty;
      private string mStatus = string.Empty;
      private string mSourceUrl = string.Empty;

      /// <summary>
      /// Host may not be exported yet in vCenter.
      /// So only a name is available for display and no bundle info either.
      /// </summary>
      /// <param name="sourceName"></param>
      public DownloadItem( string sourceName )
      {
         mSourceName = sourceName;
         // An item built from a name alone has no bundle, so it starts as Missing rather than
         // Pending.
         DownloadStatus = EnumDownloadStatus.Missing;
      }

      public DownloadItem( Vmomi.HostSystem hostSystem
                         , VmomiSupport.Service service )
      {
         mSourceName = GetHostDisplayName( hostSystem, service );
         DownloadStatus = EnumDownloadStatus.Missing;
      }

      /// <summary>
      /// Host has been exported in vCenter and we can get the bundleInfo
      /// including the hostName.  
      /// </summary>
      /// <param name="bundleInfo"></param>
      public DownloadItem( Vmomi.DiagnosticManager.BundleInfo bundleInfo,
                           VmomiSupport.Service service )
      {
         // With a null bundleInfo no name is resolved, and SourceName stays empty.
         if ( bundleInfo != null )
         {
            Vmomi.HostSystem hostSystem = bundleInfo.System;
            mSourceName = GetHostDisplayName( hostSystem, service );
         }
      }

      /// <summary>
      /// Picks a display name in order: the host's own name, then the inventory root name on a
      /// single-host connection, then a localized server label. A null host means the bundle
      /// belongs to the server itself.
      /// </summary>
      private static string GetHostDisplayName( Vmomi.HostSystem hostSystem
                                              , VmomiSupport.Service service )
      {
         if ( hostSystem != null )
         {
            return hostSystem.GetName();
         }
         else if ( service.Inventory.IsSingleHost )
         {
            return service.Inventory.Root.Name;
         }
         else
         {
            return Common.Localization.Resource.GetString
                   ( "Admin.DownloadItem.VCServer" );
         }
      }//GetHostDisplayName
   }//DownloadItem
}//VpxClient.Admin
