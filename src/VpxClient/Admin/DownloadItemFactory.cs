using System;
using System.Collections;
using VirtualInfrastructure = global::QuabeVia;
using VpxDebug = VpxClient.VpxDebug;
using EvteTo.CustomControls.Util;
using System.IO;
using System.Windows.Forms;
using VpxClient.Common.Localization;


namespace VpxClient.Admin
{
   /// <summary>
   /// This class composes a collection of DownloadItems described by the 
   /// supplied input.  The input must be of consistent type, either bundleInfos
   /// or vcHosts in a single host VC instance.
   /// </summary>
   /// <remarks>
   /// Mostly this class encpasulates the translation between the user provided
   /// information (targetFolder and targetFileName)
   /// and the server 'diag' name.  This allows us to internally support
   /// hierarchical organizations of bundles (like date-stamping and other
   /// bundles for the same host). 
   /// </remarks>
   internal class DownloadItemFactory
   {
      /// <summary>
      /// The time part uses hyphens instead of colons because colons are not allowed in Windows
      /// file and folder names. '@' separates the date from the time.
      /// </summary>
      static readonly string sFolderStampFormat = "yyyy-MM-dd@HH-mm-ss";
      static readonly string sFileStampFormat = "yyyy-MM-dd@HH-mm-ss";

      private VmomiSupport.Service mService;
      private readonly string mUserSelectedName = string.Empty;
      private readonly string mSelectedPath = string.Empty;
      private readonly string mDownloadFolder = string.Empty;

      /// <summary>
      /// If the userSelectedName (file name) is not set,
      /// the selectedPath is where downloaded files will reside.
      /// Otherwise, the userSelectedName is used.
      /// Note that this constructor is used only to support the one-to-multiple
      /// downloads from the HostStatus page for ESX systems managed by VC.
      /// </summary>
      /// <param name="userSelectedBundleName"></param>
      /// <param name="selectedPath"></param>
      /// <param name="service"></param>
      public DownloadItemFactory( string userSelectedName,
                                  string selectedPath,
                                  VmomiSupport.Service service )
      {
         mService = service;
         mUserSelectedName = userSelectedName;
         mSelectedPath = selectedPath;

         // The selected path is the fallback. It is also the result when the timestamped folder
         // cannot be created.
         mDownloadFolder = mSelectedPath;
         if ( DownloadToFolder() )
         {
            mDownloadFolder = MakeTimeStampedFolder();
         }
      }//DownloadItemFactory


      public string DownloadFolder
      {
         get { return mDownloadFolder; }
      }

      public VmomiSupport.Service Service
      {
         get { return mService; }
         set { mService = value; }
      }


      #region Creation of download items for various scenarios
      /// <summary>
      /// Create download items for a collection of BundleInfo objects 
      /// (which specify the location of the log bundles).  
      /// All of the bundles come from a common service instance with information
      /// about at least one host (could be multiple hosts from a VC server).
      /// Returns a collection of DownloadItems that has an equal number of 
      /// elements as in the hostSystems collection.
      /// Note that the BundleInfos collection may be less than the hostSystemArray
      /// becuase there may be (vCenter) hosst that have not yet been exported
      /// for bundle transfer.
      /// <param name="hostSystemArray"></param>
      /// <param name="bundleInfoArray"></param>
      /// <returns></returns>      
      public ICollection CreateDownloadItems( Vmomi.HostSystemArray hostSystemArray,
                                              Vmomi.DiagnosticManager.BundleInfoArray bundleInfoArray )
      {
         ArrayList items = new ArrayList();

         // Stays empty when the user picked a single file name. In that case it is taken from each
         // target path further down.
         string downloadFolder = string.Empty;
         if ( DownloadToFolder() )
         {
            downloadFolder = mDownloadFolder;
         }
        
         // Each host gets one item. Hosts without a bundle become Missing items with no target.
         // Items whose target file exists are left out if the user answers No.
         foreach ( Vmomi.HostSystem hostSystem in hostSystemArray )
         {
            // we may not have a bundle for the given host, if the host is in
            // vCenter and has not yet been exported (with the bundleInfo).
            Vmomi.DiagnosticManager.BundleInfo matchingBundleInfo = null;
            foreach ( Vmomi.DiagnosticManager.BundleInfo bundleInfo in bundleInfoArray )
            {
               // Takes the first bundle whose System matches this host.
               if ( bundleInfo.System == hostSystem )
               {
                  matchingBundleInfo = bundleInfo;
                  break;
               }
            }

            IDownloadItem item;

            if ( matchingBundleInfo != null )
            {
               item = new DownloadItem( matchingBundleInfo, mService );

               string sourceUrl = matchingBundleInfo.Url;
               string targetFile = string.Empty;
               string targetPath = string.Empty;

               if ( DownloadToFolder() )
               {
                  targetFile = GetFileName( matchingBundleInfo, mService );
                  targetPath = Path.Combine( downloadFolder, targetFile );
               }
               else
               {
                  // On a single host with a chosen name, that name is the full target path, and
                  // the folder and file are split out of it.
                  targetPath = mUserSelectedName;
                  targetFile = Path.GetFileName( targetPath );
                  downloadFolder = Path.GetDirectoryName( targetPath );
               }

               // If the source URL is to all, represented by 
               // vim.host.DiagnosticManager.BundleInfo.url, 
               // it will contain the asterisk marker, 
               // which we substitute with the real host name.
               string url = TranslateAsterisk
                  ( sourceUrl, mService.ConnectionInfo.Url.Host );

               item.SourceUrl = url;
               item.TargetFile = targetFile;
               item.TargetFolder = downloadFolder;
               item.TargetPath = targetPath;
            }
            else
            {
               // otherwise this upload item is missing from the service.
               item = new DownloadItem( hostSystem, mService );
            }

            // Missing items have an empty TargetPath, so they are always kept without a prompt.
            if ( ConfirmOverwriteExistingFile( item.TargetPath ) )
            {
               items.Add( item );
            }
         }
         return items;
      }//CreateDownloadItems
      #endregion


      /// <summary>
      /// Substitutes the asterisk in a URL with the host name.
      /// </summary>
      /// <param name="url"></param>
      /// <param name="hostName"></param>
      /// <returns></returns>
      private static string TranslateAsterisk( string url,
                                                string hostName )
      {
         string translatedUrl = url.Replace( "*", hostName );
         return translatedUrl;
      }//TranslateAsterisk


      /// <summary>
      /// Formats a host name (IP or DNS) for a URL.
      /// </summary>
      /// <param name="hostName"></param>
      /// <returns></returns>
      private static string FormatHostNameForUrl( string hostName )
      {
         if ( NetworkAddress.ValidateIPv6Address( hostName, true ) &&
              !hostName.StartsWith( "[" ) )
         {
            string address;
            string prefix;
            NetworkAddress.ExtractAddressPrefix( hostName, out address, out prefix );
            hostName = "[" + address + "]";
         }
         return hostName;
      }//FormatHostNameForUrl


      /// <summary>
      /// Get a file name from Url.  Append vCenter name if it is for vCenter.
      /// </summary>
      /// <param name="bundleInfo"></param>
      /// <param name="service"></param>
      /// <returns></returns>
      private static string GetFileName( Vmomi.DiagnosticManager.BundleInfo bundleInfo,
                                         VmomiSupport.Service service )
      {
         string fileName;
         char[] separator = new char[] { '\\', '/' };
         // Both slash kinds are split on, so the last segment is the file name:
         // ".../data/diag-01.tgz" gives "diag-01.tgz". A URL with no separator yields the whole
         // URL as the name.
         string[] strUrl = bundleInfo.Url.Split( separator );
         int lastElem = strUrl.GetUpperBound( 0 );
         VpxDebug.Assert( lastElem > 0 );
         fileName = strUrl[ lastElem ];

         Vmomi.HostSystem hostSystem = bundleInfo.System;
         // A bundle without a HostSystem belongs to the server itself, so the connection's host
         // name is used instead.
         if ( hostSystem == null )
         {
            // this is a vcenter host file that does not have any hostsystem
            // so append the vcenter name to the file name.
            fileName = MakeVcSupportTimestampName( fileName, service );
         }
         else
         {
            // esx host in vcenter, append time stamp
            fileName = MakeEsxSupportTimestampName( fileName, hostSystem );
         }

         VpxDebug.Assert( !string.IsNullOrEmpty( fileName ) );
         return fileName;
      }//GetFileName


      /// <summary>
      /// Make a name of the format
      /// host-timestamp.ext?
      /// This name is used in the same simple single host login scenario where
      /// the user has not specified a name.
      /// </summary>
      /// <param name="esxServerName"></param>
      /// <param name="bundleName"></param>
      /// <returns></returns>
      private static string MakeEsxSupportTimestampName( string bundleName, // e.g. "esxi.tgz"
                                                           Vmomi.HostSystem hostSystem )
      {
         string hostName = FormatHostNameForFile( hostSystem.GetName() );
         return MakeTimestampFileName( bundleName, hostName );
      }//MakeEsxSupportTimestampName


      /// <summary>
      /// Make a name of the format
      /// vcserver-date-timestamp.tgz
      /// For the vCenter host's diagnostic file.
      /// </summary>
      private static string MakeVcSupportTimestampName( string bundleName,
                                                         VmomiSupport.Service vcService )
      {
         string serverName = FormatHostNameForFile( vcService.ConnectionInfo.Url.Host );
         return MakeTimestampFileName( bundleName, serverName );
      }//MakeVcSupportTimestampName


      /// <summary>
      /// Files cannot contain Ipv6 address format, so strip off the ipv6 prefix.
      /// </summary>
      /// <param name="name"></param>
      /// <returns></returns>
      private static string FormatHostNameForFile( string name )
      {
         // Bare IPv6 addresses lose their prefix. Bracketed ones skip this and keep their
         // brackets.
         if ( NetworkAddress.ValidateIPv6Address( name, true ) &&
              !name.StartsWith( "[" ) )
         {
            string address;
            string prefix;
            NetworkAddress.ExtractAddressPrefix( name, out address, out prefix );
            name = address;
         }

         // Colons are not allowed in Windows file names, so "fe80::1" becomes "fe80__1".
         return name.Replace( ":", "_" );
      }//FormatHostNameForFile


      /// <summary>
      /// Creates a file name with <name>_<hyphen after diag><timestamp><extension>
      /// e.g. <name>-<timestamp>-<suffix> 
      /// Example:
      /// Vc1-support-date-time.tgz
      /// esx1-support-date-time.tgz 
      /// Where name = Vc1 or esx1;
      /// suffix = tgz ,
      /// support-date-time = diagnostic name with timestamp,
      ///. as returned by Vim methods
      /// ManagedObjectReference.CreateDiagnosticBundle() and 
      /// FileTransferInformation.getDiagnosticBundleInfo()
      /// </summary>
      /// <param name="bundleName"></param>
      /// <param name="name"></param>
      /// <returns></returns>
      private static string MakeTimestampFileName( string bundleName, string name )
      {
         string suffix = GetFileSuffix( bundleName );

         // Local time, taken separately for each file. Files from one batch can differ by a second
         // and may not match the folder's stamp.
         DateTime  date = DateTime.Now;
         string timestamp = date.ToString(sFileStampFormat);

         // The following assumes that the original names in the bundles are 
         // before the '-' (hyphen) character and hence when appended they will 
         // result in having a single hyphen, the one which intentionally present
         // in the bundle's name.
         string orgbundlename =
            bundleName.Substring(0, bundleName.IndexOf('-')+1);

         return name + "-" + orgbundlename + timestamp + suffix;
      }//MakeTimestampFileName


      /// <summary>
      /// Gets the file type suffix from the end of a file path name.
      /// </summary>
      /// <param name="name"></param>
      /// <returns></returns>
      private static string GetFileSuffix( string name )
      {
         string suffix = string.Empty;

         // Only the last extension is kept: "x.tar.gz" gives ".gz", and a name without a dot gets
         // no suffix.
         int startSuffix = name.LastIndexOf( "." );
         if ( startSuffix >= 0 )
         {
            suffix = name.Substring( startSuffix );
         }
         return suffix;
      }//GetFileSuffix


      #region private utils.


      /// <summary>
      /// For vc, if more than 1 host, we download in folder.
      /// For standalone host or on a single host if the name is empty, we don't.
      /// </summary>
      /// <returns></returns>
      private bool DownloadToFolder()
      {
         // A multi-host inventory always downloads into a folder. A single host does only when no
         // file name was chosen.
         return !mService.Inventory.IsSingleHost ||
                 string.IsNullOrEmpty( mUserSelectedName );
      }//DownloadToFolder


      /// <summary>
      /// Create a decorated path to a new folder that is a combination of 
      /// "EvteTo-vCenter-support-" and the current time.
      /// </summary>
      /// <returns></returns>
      private string MakeTimeStampedFolder()
      {
         DateTime date = DateTime.Now;
         // Stamped to the second. A second request within the same second reuses the existing
         // folder.
         string folderName = "EvteTo-vCenter-support-" + date.ToString( sFolderStampFormat );

         // Trims surrounding whitespace from the user's path before the folder name is appended.
         string baseFolderPath = EnsureTrailingDirectorySeparator( mSelectedPath );
         string downloadFolder = Path.Combine( baseFolderPath, folderName );

         try
         {
            if ( !Directory.Exists( downloadFolder ) )
            {
               Directory.CreateDirectory( downloadFolder );
            }
            return downloadFolder;
         }
         catch ( Exception e )
         {
            // Any failure to create the folder sends downloads straight into the selected path
            // instead.
            Common.Util.Helper.ConsumeException( e );
            return mSelectedPath;
         }
      }//MakeTimeStampedFolder


      private static string EnsureTrailingDirectorySeparator( string path )
      {
         path = path.Trim();
         if ( !path.EndsWith( Path.DirectorySeparatorChar.ToString() ) && 
               !path.EndsWith( Path.AltDirectorySeparatorChar.ToString() ) )
         {
            path = path + Path.DirectorySeparatorChar;
         }
         return path;
      }//EnsureTrailingDirectorySeparator


      /// <summary>
      /// For downloaded logbundle files, check for an existing overwrite and
      /// warn the user.
      /// </summary>
      /// <param name="filePath"></param>
      /// <returns></returns>
      private bool ConfirmOverwriteExistingFile( string filePath )
      {
         // An empty path means a Missing item with no target, which is kept without asking.
         if ( string.IsNullOrEmpty( filePath ) )
         {
            return true;
         }

         if ( File.Exists( filePath ) )
         {
            string msg = string.Format
               ( Resource.GetString( "Admin.LogBundles.Override" ), filePath );
            string caption = Resource.GetString( "Admin.LogBundles.AlreadyExists" );

            // One modal Yes/No prompt per existing file. Any answer other than Yes drops the item.
            DialogResult result = System.Windows.Forms.MessageBox.Show
               ( msg,
                 caption,
                 System.Windows.Forms.MessageBoxButtons.YesNo,
                 System.Windows.Forms.MessageBoxIcon.Question );

            bool isYes = DialogResult.Yes == result;
            return isYes;
         }
         return true;
      }//ConfirmOverwriteExistingFile


      #endregion
   }//DownloadItemFactory
}//VpxClient.Admin
