/*
 * Exports diagnostic log bundles. A wizard produces an export spec, download items are built for
 * each service from that spec, and a download manager form shows and downloads them. Each service
 * with items still waiting is asked by its diagnostic manager to generate bundles. The task's
 * completion callback then passes the bundle info to the factory, which makes those items
 * downloadable. Meanwhile, when client logs are wanted or the service is a single host, a
 * background delegate copies the local client logs, collects matching VMRC and USB arbitrator
 * files, and zips them into the download folder. mSpec, the factory and both item lists are shared
 * state that each DownloadLogBundles call rebuilds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EvteTo.Vim;

using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient.Admin.SystemLogs
{

   /// <summary>
   /// One instance can run several exports in turn: each DownloadLogBundles call resets mSpec and
   /// the factory, and CreateDownloadItems clears both item lists.
   /// </summary>
   internal class LogBundles
   {
      private readonly Form mOwnerForm;
      /// <summary>
      /// Every item created for the current export, across all services; the download form receives
      /// it through Attach.
      /// </summary>
      private readonly ArrayList mDownloadItems = new ArrayList();

      /// <summary>
      /// Created anew by each StartDownloadLogBundles call and null before the first export, which
      /// is why the callbacks check it.
      /// </summary>
      private FormDownloadManager mDownloadForm;
      /// <summary>
      /// Only ever assigned null in the constructor, and passed to the factory as is.
      /// </summary>
      private readonly string mUserSelectedName;
      private readonly VmomiSupport.Service mService;
      private DownloadItemFactory mDownloadItemFactory;
      /// <summary>
      /// Per service, only the items whose status was Waiting when created; its keys decide which
      /// services are asked to generate bundles.
      /// </summary>
      readonly Dictionary<VmomiSupport.Service, ArrayList> mItemsAwaitingLogGeneration =
         new Dictionary<VmomiSupport.Service, ArrayList>();

      /// <summary>
      /// Stays null when the wizard is cancelled, which stops DownloadLogBundles from generating
      /// anything.
      /// </summary>
      private ExportSpec mSpec;
      private static readonly string sClientSubfolder = "viclient-support";

      public LogBundles(Form ownerForm, VmomiSupport.Service service)
      {
         mUserSelectedName = null;
         mOwnerForm = ownerForm;
         mService = service;
      }

      /// <summary>
      /// A single factory serves all services, so callers set its Service property before each
      /// create or update call.
      /// </summary>
      private DownloadItemFactory DownloadItemFactory
      {
         get
         {
            if (mDownloadItemFactory == null)
            {
               // The factory is built on first use and kept until the next export. The spec must
               // already carry a download path at that point.
               VpxDebug.Assert(!string.IsNullOrEmpty(mSpec.DownloadPath));
               mDownloadItemFactory = new DownloadItemFactory(mUserSelectedName, mSpec.DownloadPath, mService);
            }
            return mDownloadItemFactory;
         }
      }

      public void DownloadLogBundles(Vmomi.ManagedEntityArray entities)
      {
         // Cleared first so a cancelled wizard leaves no spec from an earlier run to act on.
         mSpec = null;
         using (ExportSystemLogsWizard exportSystemLogsWizard = new ExportSystemLogsWizard(mService))
         {
            if (null != entities && entities.Count > 0)
            {
               // With several entities selectedEntity is null, none of the type tests match, and
               // the else branch forces all of them as sources.
               Vmomi.ManagedEntity selectedEntity = entities.Count == 1 ? entities[0] : null;
               // Clusters are matched here, before the ComputeResource branch, so a selected
               // cluster becomes the root entity instead of being swapped for a host.
               if (selectedEntity is Vmomi.Datacenter || selectedEntity is Vmomi.Folder ||
                   selectedEntity is Vmomi.ClusterComputeResource)
               {
                  // Ignore cluster for standalone host, set rootEntity only if it make sense
                  exportSystemLogsWizard.RootEntity = selectedEntity;
               }
               else if (selectedEntity is Vmomi.ComputeResource)
               {
                  // Hide cluster, select underlying host
                  Vmomi.HostSystem host = selectedEntity.Service.Inventory.HostFor[selectedEntity as Vmomi.ComputeResource];
                  // The caller's array is changed in place and ends up holding only the host
                  // behind the selected compute resource.
                  entities.Clear();
                  entities.Append(host);
                  exportSystemLogsWizard.ForceSystemLogSources(entities);
               }
               else
               {
                  exportSystemLogsWizard.ForceSystemLogSources(entities);
               }
            }
            // When Run returns false, mSpec stays null.
            if (exportSystemLogsWizard.Run(mOwnerForm))
            {
               mSpec = exportSystemLogsWizard.Spec;
               // Dropped so the next access builds a factory with this spec's download path.
               mDownloadItemFactory = null;
            }
         }
         if (mSpec != null)
         {
            GenerateLogBundles();
         }
      }

      /// <summary>
      /// First is to generate log bundles for each host in HostInventory
      /// For each service, call mService.GenerateLogBundles. 
      /// We keep track of services that wait for log generation and add a callback to build/modify download items. 
      /// To satisfy the current behavior of "include Virtual Center logs" is unchecked, we pass a flag IncludeDefaultLogs in
      /// GenerateLogBundles for client side service. 
      /// </summary>
      private void GenerateLogBundles()
      {
         // Items must exist before the form is shown and before generation is requested, because
         // both the form and the completion callbacks read the lists filled here.
         CreateDownloadItems();
         StartDownloadLogBundles();
         // Only services with at least one Waiting item are asked to generate bundles.
         foreach (VmomiSupport.Service service in mItemsAwaitingLogGeneration.Keys)
         {
            Vmomi.DiagnosticManager diagnosticManager = service.ServiceInstanceContent.DiagnosticManager;
            VpxDebug.Assert(null != diagnosticManager);
            if (null != diagnosticManager)
            {
               // For each unique service, find the set of hosts and corresponding taskdata associated with the 
               // taskdata list, if service is vcServer
               Vmomi.HostSystemArray hostSystemArray = new Vmomi.HostSystemArray();
               // For a single-host service this stays false and the host array stays empty, so
               // only the service's own bundle is requested.
               bool includeDefaultLogs = false;
               if (!service.Inventory.IsSingleHost)
               {
                  ArrayList taskDataList = mItemsAwaitingLogGeneration[service];
                  foreach (IDownloadItem item in taskDataList)
                  {
                     if(item is HostLogsDownloadItem) // remove those downloads without host specific downloads
                     {
                        Vmomi.HostSystem host = (item as HostLogsDownloadItem).Host;
                        // Several items can name the same host, so each host is added once.
                        if (!hostSystemArray.Contains(host))
                        {
                           hostSystemArray.Append(host);
                        }
                     }
                  }
                  // Default logs are requested only for services the user picked in the spec, not
                  // for services that merely own selected entities.
                  includeDefaultLogs = mSpec.Services.Contains(service);
               }
               try
               {
                  // The call returns a task, and its results arrive later through
                  // OnGenerateLogBundlesComplete.
                  Vmomi.Task task = diagnosticManager.GenerateLogBundles(includeDefaultLogs, hostSystemArray);
                  TaskMonitor.Watch(
                     task,
                     OnGenerateLogBundlesComplete,
                     TaskMonitor.Options.Silent
                  );
               }
               catch (Exception e)
               {
                  // A failure for one service is shown and the loop moves on to the next service;
                  // that service's items are never updated by a callback.
                  Dialogs.ShowException(e, "DiagnosticManager.GenerateLogBundles");
               }
            }
         }
      }
      /// <summary>
      /// DiagnosticManager.GenerateLogBundle is asynchronous,
      /// </summary>
      /// <param name="tm"></param>
      private void OnGenerateLogBundlesComplete(TaskMonitor tm)
      {
         // A failed or cancelled task yields null, so the items are still passed to the factory,
         // just without bundle info. The task's own service selects the item list, which keeps
         // callbacks from different services apart.
         Vmomi.DiagnosticManager.BundleInfoArray bundleInfoArray =
            (null == tm.TaskInfo.Error && !tm.TaskInfo.Cancelled) ?
            tm.TaskInfo.Result as Vmomi.DiagnosticManager.BundleInfoArray : null;

         // go through each unique service's set of active downloads, find those reponse, and assign it a 
         // a BundleInfo
         UpdateDownloadItems(tm.TaskInfo.Task.Service, bundleInfoArray);
      }

      /// <summary>
      /// Go through all download items attached to the service. Step through them to update whether they are 
      /// available for download or not. Call UpdateDownloadItem to update it.
      /// </summary>
      private void UpdateDownloadItems(VmomiSupport.Service service, Vmomi.DiagnosticManager.BundleInfoArray bundleInfoArray)
      {
         VpxDebug.Assert(mItemsAwaitingLogGeneration.ContainsKey(service), "GenerateLogBundles was executed, but the service" +
                                                            " was not added to mItemsAwaitingLogGeneration");
         // Returns without updating anything when no items are tracked for the service.
         if (!mItemsAwaitingLogGeneration.ContainsKey(service)) return;

         ArrayList downloadItems = mItemsAwaitingLogGeneration[service];
         // The shared factory must point at this service before it updates that service's items.
         DownloadItemFactory.Service = service;
         DownloadItemFactory.UpdateDownloadItems(downloadItems, bundleInfoArray);
         if (mDownloadForm != null)
         {
            // Tells the form these items can now be fetched.
            mDownloadForm.OnItemsAvailableForDownload(downloadItems);
         }
      }

      private void CreateDownloadItems()
      {
         if (mSpec != null)
         {
            // Both lists are cleared so that items from an earlier export are not carried over.
            mItemsAwaitingLogGeneration.Clear();
            mDownloadItems.Clear();

            Dictionary<VmomiSupport.Service, ArrayList> entitiesByService = new Dictionary<VmomiSupport.Service, ArrayList>();
            // Seeding the dictionary with the spec's services gives each of them a create call,
            // even when none of its entities were selected.
            foreach (VmomiSupport.Service service in mSpec.Services)
            {
               entitiesByService.Add(service, new ArrayList());
            }
            // For example, Services {A} with entity e1 on A and e2 on B gives A→[e1] and B→[e2]. A
            // is then created with includeClientLogs true and B with false.
            foreach (EntityData entityData in mSpec.Entities)
            {
               if (entitiesByService.ContainsKey(entityData.Entity.Service))
               {
                  entitiesByService[entityData.Entity.Service].Add(entityData);
               }
               else
               {
                  ArrayList newEntryEntities = new ArrayList();
                  newEntryEntities.Add(entityData);
                  entitiesByService[entityData.Entity.Service] = newEntryEntities;
               }
            }
            foreach (VmomiSupport.Service service in entitiesByService.Keys)
            {
               bool includeClientLogs = mSpec.Services.Contains(service);
               ArrayList exportEntities = entitiesByService[service];
               DownloadItemFactory.Service = service;
               ArrayList downloadItems = DownloadItemFactory.CreateDownloadItems(exportEntities, includeClientLogs,
                                                                                 mSpec.Manifests, mSpec.Extensions, mSpec.Performance);

               // Keep track of items waiting on a log generation. We'll call UpdateDownloadItems to update them
               // when we receive event for log bundle download state
               foreach (IDownloadItem item in downloadItems)
               {
                  // Items that are not Waiting at creation go only into mDownloadItems and need no
                  // generated bundle.
                  if (item.DownloadStatus == EnumDownloadStatus.Waiting)
                  {
                     if (mItemsAwaitingLogGeneration.ContainsKey(service))
                     {
                        mItemsAwaitingLogGeneration[service].Add(item);
                     }
                     else
                     {
                        ArrayList valueArrayList = new ArrayList();
                        valueArrayList.Add(item);
                        mItemsAwaitingLogGeneration.Add(service, valueArrayList);
                     }

                  }
               }

               mDownloadItems.AddRange(downloadItems);
            }
         }
      }

      private void StartDownloadLogBundles()
      {
         // A new form is created for each export.
         mDownloadForm = new FormDownloadManager();
         try
         {
            mDownloadForm.Owner = mOwnerForm;
         }
         catch (Exception ex)
         {
            //Browser's IE process may crash if you set owner handle to another process's window.
            Log.Trace(ex);
         }

         IDownloadItem clientLogsItem = null;

         // A single-host service gets the client item even when the spec leaves client logs out.
         if (mSpec.IncludeClientLogs || mService.Inventory.IsSingleHost)
         {
            DownloadItemFactory.Service = mService;
            clientLogsItem = new DownloadItem(Resource.GetString("vpxClient.Title"));
            // PackageClient writes the zip into the download folder and deletes its staging
            // subfolder, so the item points at the download folder.
            clientLogsItem.TargetFolder = DownloadItemFactory.DownloadFolder;
            clientLogsItem.DownloadStatus = EnumDownloadStatus.Waiting;
            // This item's progress is reported by StartPackageClient through OnDownloadBegin and
            // OnDownloadEnd.
            mDownloadForm.AddExternalItem(clientLogsItem);
         }

         mDownloadForm.Attach(mDownloadItems);
         mDownloadForm.Show();
         if (null != clientLogsItem)
         {
            // Packaging starts after Show, so the form exists to receive the begin and end
            // notices.
            StartPackageClient(clientLogsItem);
         }

         // The download thread starts after packaging is queued, and the two then run side by
         // side.
         mDownloadForm.StartDownloadThread();
      }
      private void StartPackageClient(IDownloadItem clientItem)
      {


         // Runs off the UI thread, so the status changes and form notices below come from a
         // background thread.
         System.Threading.ThreadStart delgt = () =>
         {
            if (null != mDownloadForm)
            {
               mDownloadForm.OnDownloadBegin(clientItem);
            }

            // Any non-empty error text, including a partial VMRC copy failure, marks the item
            // Failed with that text as its exception message.
            string errors = PackageClient(DownloadItemFactory.DownloadFolder);
            if (!string.IsNullOrEmpty(errors))
            {
               clientItem.DownloadStatus = EnumDownloadStatus.Failed;
               clientItem.Exception = new Exception(errors);
            }
            else
            {
               clientItem.DownloadStatus = EnumDownloadStatus.Complete;
            }

            if (null != mDownloadForm)
            {
               mDownloadForm.OnDownloadEnd(clientItem);
            }
         };

         // BeginInvoke runs the delegate asynchronously, and EndInvoke in the completion callback
         // finishes the call.
         delgt.BeginInvoke(delegate(IAsyncResult result)
         {
            delgt.EndInvoke(result);
         }, null);
      }

      private static string PackageClient(string logFolder)
      {
         // Staging folder inside the download folder; it is zipped and then deleted.
         string dest = System.IO.Path.Combine(logFolder, sClientSubfolder);
         string errors = string.Empty;

         // Copy the viclient files to the download folder (and delete non-locked log files)
         string logFolderClientPath = Log.LOG_DIRECTORY;
         // Without the client log folder nothing is copied, and only this message is returned.
         if (!System.IO.Directory.Exists(logFolderClientPath))
         {
            return Resource.GetString("Admin.LogBundles.ClientLogFilesNotFound");
         }
         try
         {
            if (!System.IO.Directory.Exists(dest))
            {
               System.IO.Directory.CreateDirectory(dest);
            }
         }
         catch (Exception exception)
         {
            // The message receives the folder path and the trimmed exception text.
            return string.Format(Resource.GetString("Admin.LogBundles.UnableToCreateFolder"), dest,
                                 exception.Message.Trim());
         }

         ArrayList pids = new ArrayList(); // Collect client pids for VMRC svga logs

         System.IO.DirectoryInfo source = new System.IO.DirectoryInfo(logFolderClientPath);
         System.IO.FileInfo[] files = source.GetFiles();
         string logFilename = System.IO.Path.GetFileName(Log.FileName);
         // One FileCopy handles every file, and its Error keeps the latest failure, so a single
         // check after the loop covers them all.
         FileCopy fc = new FileCopy();

         // del is built on the first pass only. It captures the file variable declared outside the
         // loop, which is reassigned on each pass, so the one delegate always works on the current
         // file.
         SimpleDelegate del = null;
         System.IO.FileInfo file;

         foreach (System.IO.FileInfo currentFile in files)
         {
            file = currentFile;
            if (del == null)
               del = delegate
               {
                  fc.SafeCopy(dest, file);
                  if (file.Name.Contains(".log"))
                  {
                     try
                     {
                        using (System.IO.TextReader reader = new System.IO.StreamReader(file.FullName))
                        {
                           // Example: a first line containing "pid=4120," adds "4120". The lazy
                           // digits still have to reach the comma, so the whole number is kept.
                           Regex pidRegex = new Regex(@"pid=(?<pid>\d+?),",
                                                      RegexOptions.IgnoreCase);

                           // Only the first line of each log is searched for the pid.
                           string line1 = reader.ReadLine(); // pid is here
                           Match pidMatch = pidRegex.Match(line1 ?? string.Empty);
                           if (pidMatch.Success)
                           {
                              pids.Add(pidMatch.Groups["pid"].ToString());
                           }
                           reader.Close();
                        }
                     }
                     catch (System.IO.IOException exception)
                     {
                        Log.Trace(exception);
                     }
                  }
               };
            SimpleDelegate copy = del;

            // The client's own current log file is copied through Log.OperateOnLogFile, and every
            // other file is copied directly.
            if (string.Compare(file.Name, logFilename, StringComparison.OrdinalIgnoreCase) == 0)
            {
               Log.OperateOnLogFile(copy);
            }
            else
            {
               copy();
            }
         }
         if (null != fc.Error)
         {
            errors = Resource.GetString("Admin.LogBundles.ClientCopyFailed");
         }

         // VMRC and USB arbitrator messages are appended after any client copy message.
         errors += CollectVMRCFiles(pids, dest);

         // Package up the log bundle into a zip file
         try
         {
            string machineName = System.Environment.MachineName;
            // The stamp reads year-month-day@hour-minute-second, so the zip name is the machine
            // name, "-viclient-support-", the stamp and ".zip".
            string dateString = DateTime.Now.ToString(@"yyyy\-MM-dd\@HH\-mm\-ss");
            string fileName = machineName + "-viclient-support-" + dateString + ".zip";
            string zipPath = System.IO.Path.Combine(logFolder, fileName);
            ZipHelper.CreateZip(zipPath, dest);
            // Deleting the staging folder leaves only the zip in the download folder. A zip or
            // delete failure is traced but not added to the returned errors.
            System.IO.Directory.Delete(dest, true);
         }
         catch (Exception ex)
         {
            Log.Trace(ex);
         }
         return errors;
      }

      private static string CollectVMRCFiles(ArrayList pids, string destinationFolder)
      {
         string errors = string.Empty;

         //copy all files (*.log) from %TEMP%\evteto-%username% that match each client's pid
         string filePattern = "evteto-" + System.Environment.UserName + "*";

         string filePrefix = "evteto-";
         string ext = ".log";
         // Searches temp folders whose names start with "evteto-" plus the user name; in each one,
         // files named "evteto-<pid>*.log" are copied for every collected pid.
         errors += CopyVMRCFilesToFolder(pids, filePrefix, ext, System.IO.Path.GetTempPath(), filePattern,
                                         destinationFolder);

         //copy all files (*.log) from %TEMP%\vmrc-plugin folder for the latest client executed
         filePattern = "vmrc-plugin";
         filePrefix = "plugin-";    // VMRC sets it to "plugin-" from 2008 update 2 (plugin-[pid] for each client executed VP-1654).
         ext = ".log";
         string temp = CopyVMRCFilesToFolder(pids, filePrefix, ext, System.IO.Path.GetTempPath(), filePattern,
                                             destinationFolder);
         // Any error from the plugin step is replaced by the plugin-specific message, which
         // carries the extension.
         if (!string.IsNullOrEmpty(temp))
         {
            errors += string.Format(Resource.GetString("Admin.LogBundles.VMRCPluginCopyFailed"), ext);
         }

         List<Exception> ignoreMe;
         // The result and error list of this copy are ignored, so it never adds to the returned
         // text.
         CopyFilesToFolder(System.IO.Path.Combine(System.IO.Path.GetTempPath(), filePattern), destinationFolder, ".keeplog", out ignoreMe);

         // copy all files (*.dmp) from %USERPROFILE%\Local Settings\Application Data\EvteTo (NTUSER.DAT profile)
         filePattern = "EvteTo";
         filePrefix = "evteto-";
         ext = ".dmp";
         // Crash dumps: files named "evteto-<pid>*.dmp" in folders named EvteTo under the local
         // application data folder.
         errors += CopyVMRCFilesToFolder(pids, filePrefix, ext,
                                         System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData),
                                         filePattern, destinationFolder);

         errors += CollectUsbArbitratorFiles(destinationFolder);
         return errors;
      }

      private static string CopyVMRCFilesToFolder(ArrayList pids, string file_prefix, string ext, string parent,
         string dir_pattern, string dest)
      {
         // Only the top level of parent is searched for folders that match dir_pattern.
         string[] findDir = System.IO.Directory.GetDirectories(parent, dir_pattern);
         if (findDir.Length > 0)
         {
            foreach (string srcFolder in findDir)
            {
               if (System.IO.Directory.Exists(srcFolder))
               {
                  System.IO.DirectoryInfo source = new System.IO.DirectoryInfo(srcFolder);
                  FileCopy fc = new FileCopy();
                  foreach (string pid in pids)
                  {
                     System.IO.FileInfo[] files = source.GetFiles(file_prefix + pid + "*" + ext);

                     foreach (System.IO.FileInfo file in files)
                     {
                        fc.SafeCopy(dest, file);
                     }
                     if (null != fc.Error)
                     {
                        // fc is shared across pids and its Error is never cleared, so the first
                        // failed copy ends the method with this message once that pid's files are
                        // done.
                        return string.Format(Resource.GetString("Admin.LogBundles.VMRCCopyFailed"), ext);
                     }
                  }
               }
            }
         }
         else
         {
            // When no folder matches dir_pattern, the same failure message is returned.
            return string.Format(Resource.GetString("Admin.LogBundles.VMRCCopyFailed"), ext);
         }
         return string.Empty;
      }

      private static string CollectUsbArbitratorFiles(string destinationFolder)
      {
         // Falls back to "\windows" when windir is unset.
         string usbArbitratorLogsFolder = Environment.GetEnvironmentVariable("windir") ?? "\\windows";
         usbArbitratorLogsFolder = System.IO.Path.Combine(usbArbitratorLogsFolder, "Temp\\evteto-SYSTEM");
         List<Exception> errors = null;

         if (!CopyFilesToFolder(usbArbitratorLogsFolder, destinationFolder, "*.*", out errors))
         {
            // A missing folder or denied access is skipped, and the first exception of any other
            // kind returns the USB arbitrator message.
            foreach (Exception ex in errors)
            {
               if (ex is System.Security.SecurityException || ex is UnauthorizedAccessException
                   || ex is System.IO.DirectoryNotFoundException)
               {
                  continue;
               }

               return Resource.GetString("Admin.LogBundles.USBArbitratorCopyFailed");
            }
         }

         return string.Empty;
      }

      /// <summary>
      /// Helper function for collecting log files from folders. Note: This function does not work on sub-folders
      /// </summary>
      /// <param name="sourcePath">Folder being searched for log files</param>
      /// <param name="destintationPath">Destination folder to output log files</param>
      /// <param name="filePattern">Property controlling retrieval of specific files from given directory</param>
      /// <param name="errors">List of exceptions return value. Indicates occurences of any exceptions during attempted copy process.</param>
      /// <returns>A Boolean value indicating success/failure</returns>
      private static bool CopyFilesToFolder(string sourcePath, string destintationPath, string filePattern, out List<Exception> errors)
      {
         errors = new List<Exception>();
         System.IO.DirectoryInfo source = new System.IO.DirectoryInfo(sourcePath);

         System.IO.FileInfo[] files = null;
         try
         {
            files = source.GetFiles(filePattern);
         }
         catch (Exception ex)
         {
            // A failed listing, such as a missing folder, returns false with that exception as the
            // only error.
            Log.Trace(string.Format("Unable to get log files from folder: '{0}'. Aborting copy process...", sourcePath), ex);
            errors.Add(ex);
            return false;
         }

         if (files != null && files.Length > 0)
         {
            FileCopy fc = new FileCopy();
            foreach (System.IO.FileInfo file in files)
            {
               fc.SafeCopy(destintationPath, file);
               if (null != fc.Error)
               {
                  errors.Add(fc.Error);
               }
            }
         }
         // True when no error was recorded, which includes a folder with no matching files.
         return errors.Count == 0;
      }

      private class FileCopy
      {
         /// <summary>
         /// Holds the most recent failure and is never reset, so a non-null value means some copy
         /// by this instance has failed.
         /// </summary>
         public Exception Error;

         public void SafeCopy(string dest, System.IO.FileInfo file)
         {
            try
            {
               // Overwrites any file of the same name in dest.
               file.CopyTo(System.IO.Path.Combine(dest, file.Name), true);
            }
            catch (Exception exception)
            {
               Log.Trace("Error occurred copying client logfile " + file.Name, exception);
               Error = exception;
            }
         }
      }

   }

}
