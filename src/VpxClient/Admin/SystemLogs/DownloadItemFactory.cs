/*
 * Turns the entities chosen in the export system logs wizard into download items, each with a
 * source URL, a status and a target file, folder and path. The constructor fixes the download
 * folder once. When the inventory is not a single host, or no file name was chosen, it creates a
 * timestamped subfolder under the selected path and gives every item its own timestamped file
 * there; otherwise every item targets the user's file. CreateDownloadItems builds host, VM,
 * extension and server items, and UpdateDownloadItems later fills in URLs and targets from the
 * bundle array the server returns. Both use SetTargetPropertiesForItem and the host-name
 * formatters, and read the service set at construction or through Service.
 */
namespace VpxClient.Admin.SystemLogs
{
   using System;
   using System.Collections;
   using System.Collections.Generic;
   using System.IO;
   using System.Windows.Forms;

   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClient.Common.Util;
   using EvteTo.CustomControls.Util;
   using Vmomi = Vmomi;

   // Factory to create individual download items with appropariate properties
   // for each selected host.
   //
   internal class DownloadItemFactory
   {
      #region Member variables
      VmomiSupport.Service mService;
      /// <summary>
      /// Full file path the user chose; an empty value means no file was chosen, which forces
      /// folder mode in DownloadToFolder.
      /// </summary>
      private readonly string mUserSelectedName = string.Empty; // file selected by user
      private readonly string mSelectedPath = string.Empty;
      /// <summary>
      /// Starts equal to mSelectedPath. In folder mode it is replaced by the timestamped subfolder,
      /// or stays the selected path if creating that subfolder fails.
      /// </summary>
      private readonly string mDownloadFolder = string.Empty;
      #endregion Member variables

      #region Static and constant variables
      /// <summary>
      /// Bundle name for host and VM items. MakeTimestampFileName keeps only the part up to its
      /// first hyphen, so it contributes "vmsupport-" and no extension.
      /// </summary>
      static readonly string sDefaultBundleName = "vmsupport-default";
      /// <summary>
      /// Filled with the extension id, with dots replaced by underscores: an id "a.b" gives
      /// "a_b-default", and file names then keep "a_b-".
      /// </summary>
      static readonly string sDefaultExtensionBundleName = "{0}-default";
      /// <summary>
      /// Both stamp formats contain no colons or slashes, so the result can appear in file and
      /// folder names; their resolution is one second.
      /// </summary>
      static readonly string sFolderStampFormat = "yyyy-MM-dd@HH-mm-ss";
      static readonly string sFileStampFormat = "yyyy-MM-dd@HH-mm-ss";
      #endregion

      #region Class Construction
      /// <summary>
      /// The service must be non-null here because DownloadToFolder reads its inventory.
      /// Constructing the factory may create a directory on disk.
      /// </summary>
      public DownloadItemFactory(string userSelectedName, string selectedPath, VmomiSupport.Service service)
      {
         mService = service;
         mUserSelectedName = userSelectedName;
         mSelectedPath = selectedPath;
         mDownloadFolder = mSelectedPath;
         // if user has selected a file name to save to, we shall not make a timestamped
         // folder to download to because the user wanted to save as a single support bundle
         // if user hasn't specified a file, we shall make a sub-folder to download to.
         if (DownloadToFolder())
         {
            mDownloadFolder = MakeTimeStampedFolder();
         }
      }
      #endregion Class Construction

      #region Class Properties
      public string DownloadFolder
      {
         get
         {
            return mDownloadFolder;
         }
      }

      /// <summary>
      /// Replacing the service changes DownloadToFolder's answer for later target calculations, but
      /// not the folder already chosen in the constructor.
      /// </summary>
      public VmomiSupport.Service Service
      {
         get
         {
            return mService;
         }
         set
         {
            mService = value;
         }
      }

      #endregion Class Properties

      #region Class Methods
      //
      // Creates download items
      //
      public ArrayList CreateDownloadItems(ArrayList entities, bool addVcServerItem, List<ManifestInfo> manifests, List<string> extensions, ExportSpec.PerformanceSpec perfSpec)
      {
         // Items are added in entity order, with extension items after their host's item and at
         // most one server item last.
         ArrayList downloadItems = new ArrayList();
         foreach (EntityData e in entities)
         {
            // download manifests for just one host disconnected from vc is not supported
            if (mService.Inventory.IsSingleHost && (e is HostData) && !(e as HostData).SupportsManifests)
            {
               // A single disconnected host without manifest support gets no host item; its logs
               // come through the one server item added after the loop instead.
               addVcServerItem = true;
            }
            else
            {
               //one of VC or Host is guaranteed to be non-null
               HostData h = (e is VmData) ? (e as VmData).Host : (e as HostData);
               // The item is named after the entity, whether VM or host, but always targets a host
               // system; for a VM this is the one recorded in VmData.Host.
               IDownloadItem item = new HostLogsDownloadItem(e.Name, h.Entity as Vmomi.HostSystem);
               item.DownloadStatus = EnumDownloadStatus.Pending;
               // if manifests are not supported by the host we should not initiate export, but leave it as waiting and set manifests missing
               if (!h.SupportsManifests)
               {
                  // These items are added right away and get no URL here. VMs are marked Verified
                  // and hosts Waiting, which also keeps them out of the Pending branch below.
                  item.DownloadStatus = (e is VmData) ? EnumDownloadStatus.Verified : EnumDownloadStatus.Waiting;
                  downloadItems.Add(item);
               }
               if (item.DownloadStatus == EnumDownloadStatus.Pending)
               {
                  // A pending item is only added when there are manifests or a performance spec to
                  // request; with neither, it is left out of the result.
                  if ((manifests != null && manifests.Count > 0) || perfSpec != null)
                  {
                     // The URL uses the host's name, bracketed when it is an IPv6 literal, while
                     // the target file is named after the entity itself.
                     string host = FormatHostNameForUrl(h.Name);
                     string vmxPath = (e is VmData) ? (e as VmData).VmxPath : string.Empty;
                     item.SourceUrl = QueryBuilder.CreateDownloadUrl(host, manifests, vmxPath, perfSpec);
                     SetTargetPropertiesForItem(item, sDefaultBundleName, e.Name);
                     downloadItems.Add(item);
                  }
                  // Timeouts are only ever raised, never lowered. For example, a performance
                  // Duration of 300 lifts a ReadTimeout of 120 to 300.
                  int timeout = e.Entity.Service.ActiveTimeoutSecs;
                  if (item.ConnectTimeout < timeout)
                  {
                     item.ConnectTimeout = timeout;
                  }
                  if (perfSpec != null && item.ReadTimeout < perfSpec.Duration)
                  {
                     item.ReadTimeout = perfSpec.Duration;
                  }
               }
               // download extensions only for hosts, not for VMs
               if (e is HostData && (e as HostData).SupportsManifests && extensions != null && extensions.Count > 0)
               {
                  foreach (string ext in extensions)
                  {
                     // Uses e.Name rather than h.Name; for a HostData both refer to the same
                     // entity.
                     string host = FormatHostNameForUrl(e.Name);
                     string sourceUrl = QueryBuilder.CreateDownloadUrlForExtension(ext, e.Entity.Service, host);
                     // An empty URL only logs a trace; the remaining extensions and entities are
                     // still processed.
                     if (string.IsNullOrEmpty(sourceUrl))
                     {
                        VpxDebug.Log.Trace(string.Format("Failed to generate source url for extension '{0}' and host '{1}'. Skipping dowload item creation.", ext, e.Name));
                     }
                     else
                     {
                        // The resource string is looked up per extension id and formatted with the
                        // host name as argument {0}.
                        string nameKey = string.Format("Admin.ExportSystemLogs.DonwloadItemName.{0}", ext);
                        string itemName = string.Format(Resource.GetString(nameKey), e.Name);
                        var extensionItem = new DownloadItem(itemName);
                        extensionItem.SourceUrl = sourceUrl;
                        string bundleName = string.Format(sDefaultExtensionBundleName, ext.Replace('.', '_'));
                        SetTargetPropertiesForItem(extensionItem, bundleName, e.Name);
                        downloadItems.Add(extensionItem);
                     }
                  }
               }
            }
         }
         if (addVcServerItem)
         {
            // Added once after the loop, even when several hosts set the flag. It is always marked
            // Waiting; UpdateDownloadItems can fill in its URL later.
            string svcName = VpxClientCommon.Util.Helper.GetRootDisplayableName(mService);
            IDownloadItem item = new ServiceLogsDownloadItem(svcName, mService);
            item.DownloadStatus = EnumDownloadStatus.Waiting;
            downloadItems.Add(item);
         }
         return downloadItems;
      }

      //
      // Updates download items
      //
      public void UpdateDownloadItems(ArrayList downloadItems, Vmomi.DiagnosticManager.BundleInfoArray bundleInfoArray)
      {
         // Items must be HostLogsDownloadItem or ServiceLogsDownloadItem; any other type fails a
         // debug assert and is left untouched.
         foreach (IDownloadItem item in downloadItems)
         {
            Vmomi.DiagnosticManager.BundleInfo bundleInfo = null;
            Vmomi.HostSystem host = null;
            if (item is HostLogsDownloadItem)
            {
               host = (item as HostLogsDownloadItem).Host;
            }
            else if (item is ServiceLogsDownloadItem)
            {
               // A service item has no host, so below it matches the bundle whose System is null.
               host = null;
            }

            else
            {
               VpxDebug.Assert(false, "Cannot update DownloadItem that is not either" +
                  "HostLogsDownloadItem or ServiceLogsDownloadItem" +
                  "This download item cannot be updated with info from BundleInfoArray");
               continue;
            }

            if (bundleInfoArray != null)
            {
               foreach (Vmomi.DiagnosticManager.BundleInfo bi in bundleInfoArray)
               {
                  // The first bundle whose System compares equal with == is used; later duplicates
                  // are ignored.
                  if (host == bi.System)
                  {
                     bundleInfo = bi;
                     break;
                  }
               }
            }
            if (bundleInfo != null)
            {
               string sourceUrl = bundleInfo.Url;
               // Every asterisk in the returned URL is replaced with the host of the client's
               // connection URL.
               string url = TranslateAsterisk(sourceUrl, mService.ConnectionInfo.Url.Host);
               item.SourceUrl = url;
               Uri parsedUrl = new Uri(url);
               // Example: a URL on host h1 ending in /x/logs.tgz gives file name logs.tgz. In
               // folder mode the target becomes h1-yyyy-MM-dd@HH-mm-ss.tgz, since logs.tgz has no
               // hyphen to take a prefix from.
               string fileName = Path.GetFileName(parsedUrl.AbsolutePath);
               string hostName = parsedUrl.Host;
               SetTargetPropertiesForItem(item, fileName, hostName);
               item.DownloadStatus = EnumDownloadStatus.Pending;
            }
            else
            {
               // With no matching bundle, or a null array, the item is marked Missing and keeps
               // its previous URL and targets.
               item.DownloadStatus = EnumDownloadStatus.Missing;
            }
         }
      }

      /// <summary>
      /// Sets all three target properties from one calculation so that they agree with each other.
      /// </summary>
      private void SetTargetPropertiesForItem(IDownloadItem downloadItem, string bundleName, string hostName)
      {
         string targetFile = string.Empty;
         string targetPath = string.Empty;
         string targetFolder = string.Empty;

         //  user selected a file to save;
         // calculated target properties must agree with users selection
         if (DownloadToFolder())
         {
            targetFile = GetFileName(bundleName, hostName);
            targetFolder = mDownloadFolder;
            targetPath = Path.Combine(targetFolder, targetFile);
         }
         else
         {
            // In file mode bundleName and hostName are ignored, and every item targets the user's
            // chosen file.
            targetPath = mUserSelectedName;
            targetFile = Path.GetFileName(targetPath);
            targetFolder = Path.GetDirectoryName(targetPath);
         }
         downloadItem.TargetFile = targetFile;
         downloadItem.TargetFolder = targetFolder;
         downloadItem.TargetPath = targetPath;
      }

      private static string TranslateAsterisk(string url, string hostName)
      {
          string uri = url.Replace("*", hostName);
         return uri;
      }

      /// <summary>
      /// An IPv6 literal is wrapped in brackets so its colons are not read as a port separator in
      /// the URL. Names already starting with "[" and non-IPv6 names pass through unchanged.
      /// </summary>
      public static string FormatHostNameForUrl(string hostName)
      {
         if (NetworkAddress.ValidateIPv6Address(hostName, true) && !hostName.StartsWith("["))
         {
            string suffix, prefix;
            NetworkAddress.ExtractAddressPrefix(hostName, out prefix, out suffix);
            hostName = "[" + prefix + "]";
         }
         return hostName;
      }

      private static string GetFileName(string bundleName, string hostName)
      {
         string fileName = MakeSupportTimestampName(bundleName, hostName);
         VpxDebug.Assert(!string.IsNullOrEmpty(fileName));
         return fileName;
      }

      private static string MakeSupportTimestampName(string bundleName, string hostName)
      {
         string name = FormatHostNameForFile(hostName);
         return MakeTimestampFileName(bundleName, name);
      }

      private static string FormatHostNameForFile(string name)
      {
         // Uses the same IPv6 check as FormatHostNameForUrl but adds no brackets. The colon
         // replacement then applies to every name, since Windows file names cannot contain ':';
         // for example, "a:b" becomes "a_b".
         if (NetworkAddress.ValidateIPv6Address(name, true) && !name.StartsWith("["))
         {
            string suffix, prefix;
            NetworkAddress.ExtractAddressPrefix(name, out prefix, out suffix);
            name = prefix;
         }
         return name.Replace(":", "_");
      }

      private static string MakeTimestampFileName(string bundleName, string name)
      {
         var suffix = GetFileSuffix(bundleName);
         var now = DateTime.Now;
         var stamp = now.ToString(sFileStampFormat);
         // Keeps the bundle name up to and including its first hyphen; with no hyphen, IndexOf
         // gives -1, the length becomes 0 and the prefix is empty. Example: host h1 with bundle
         // vmsupport-default gives h1-vmsupport-yyyy-MM-dd@HH-mm-ss, with no extension.
         string prefix = bundleName.Substring(0, bundleName.IndexOf('-') + 1);
         return name + "-" + prefix + stamp + suffix;
      }

      private static string GetFileSuffix(string name)
      {
         string suffix = string.Empty;
         // Takes the text from the last dot onward, dot included; a name without a dot yields an
         // empty suffix.
         int index = name.LastIndexOf(".");
         if (index >= 0)
         {
            suffix = name.Substring(index);
         }
         return suffix;
      }

      // Determines whether to download to a single file or a timestampped folder
      private bool DownloadToFolder()
      {
         // Single-file mode needs both a single-host inventory and a chosen file name; any other
         // combination downloads into a folder.
         bool toFolder = !mService.Inventory.IsSingleHost || string.IsNullOrEmpty(mUserSelectedName);
         return toFolder;
      }

      // Creates a timestamped folder under the user selected download path
      // and redirect downloads to that folder.
      private string MakeTimeStampedFolder()
      {
         var now = DateTime.Now;
         var timestamp = "EvteTo-vCenter-support-" + now.ToString(sFolderStampFormat);
         var downloadFolder = EnsureTrailingDirectorySeparator(mSelectedPath);
         string folder = Path.Combine(downloadFolder, timestamp);
         try
         {
            if (!Directory.Exists(folder))
            {
               Directory.CreateDirectory(folder);
            }
            // An existing folder with the same name is reused.
            return folder;
         }
         catch (Exception e)
         {
            // Any failure to create the folder is swallowed, and downloads fall back to the
            // selected path itself.
            Helper.ConsumeException(e);
            return mSelectedPath;
         }
      }

      private static string EnsureTrailingDirectorySeparator(string path)
      {
         // Surrounding whitespace is trimmed too, so " C:\logs " becomes "C:\logs\".
         path = path.Trim();
         if (!path.EndsWith(Path.DirectorySeparatorChar.ToString()) && !path.EndsWith(Path.AltDirectorySeparatorChar.ToString()))
         {
            path = path + Path.DirectorySeparatorChar;
         }
         return path;
      }

      // Confirms overwriting existing file
      private bool ConfirmOverwriteExistingFile(string filePath)
      {
         // An empty path needs no confirmation.
         if (string.IsNullOrEmpty(filePath))
         {
            return true;
         }
         if (File.Exists(filePath))
         {
            var message = string.Format(Resource.GetString("Admin.LogBundles.Override"), filePath);
            var caption = Resource.GetString("Admin.LogBundles.AlreadyExists");
            // Only an existing file prompts the user; answering Yes returns true and No returns
            // false.
            DialogResult result = MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            bool overwrite = (DialogResult.Yes == result);
            return overwrite;
         }
         return true;
      }
      #endregion Class Methods
   }
}
