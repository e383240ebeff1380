/*
 * Collects diagnostic bundles from one or more servers, plus the client's own logs, into a folder
 * the user picks. DownloadLogBundles shows a save dialog that sets the shared folder, the
 * service-to-hosts map and whether the server log is included. GenerateLogBundles then starts one
 * generation task per service and opens the download window at once. As each task completes,
 * OnGenerateLogBundlesComplete turns its bundle list into download items through a lazily built
 * factory. The client's logs and matching console files are copied, zipped and added to the same
 * window as an already finished item.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using Vmomi;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common;
using VpxClient.Common.Localization;

namespace VpxClient.Admin
{
   class LogBundles
   {
      /// <summary>
      /// Static, so every instance shares the last folder confirmed with OK and each dialog opens
      /// at it; it stays empty until a first OK.
      /// </summary>
      static private string mSelectedPath = string.Empty;

      private readonly Form mOwnerForm;
      private readonly string mUserSelectedName;
      /// <summary>
      /// Created on first use by the DownloadItemFactory property, which needs a chosen folder by
      /// then.
      /// </summary>
      private DownloadItemFactory mDownloadItemFactory;
      /// <summary>
      /// Filled by completion callbacks as bundle tasks finish, and cleared at the start of each
      /// GenerateLogBundles run.
      /// </summary>
      private readonly ArrayList mDownloadItems = new ArrayList();
      private readonly VmomiSupport.Service mService;
      /// <summary>
      /// Maps each service to the hosts whose bundles it should produce. The multi-server dialog
      /// replaces it, or it gets one entry for a single host.
      /// </summary>
      private IDictionary<VmomiSupport.Service, HostSystemArray> mHosts = new Dictionary<VmomiSupport.Service, HostSystemArray>();
      /// <summary>
      /// Stays true on the single-host path, since only the multi-server dialog assigns it.
      /// </summary>
      private bool mIncludeVCLog = true;

      public LogBundles(Form ownerForm, VmomiSupport.Service service)
      {
         mUserSelectedName = null;
         mOwnerForm = ownerForm;
         mService = service;
      }

      private DownloadItemFactory DownloadItemFactory
      {
         get
         {
            // Built once, so the folder captured here is the one chosen at first use; later
            // callers only change its Service.
            if (mDownloadItemFactory == null)
            {
               VpxDebug.Assert(!string.IsNullOrEmpty(mSelectedPath));
               mDownloadItemFactory = new DownloadItemFactory(mUserSelectedName, mSelectedPath, mService);
            }
            return mDownloadItemFactory;
         }
      }

      private static readonly string sClientSubfolder = "viclient-support";

      public void DownloadLogBundles()
      {
         DialogResult ret = DialogResult.None;

         // Single host: the map gets mService with an empty host array, and this entry is added
         // whatever the dialog returns.
         if (mService.Inventory.IsSingleHost)
         {
            ret = ShowSaveAsDialogForHostClient();
            mHosts.Add(mService, new HostSystemArray());
         }
         else
         {
            // The out arguments overwrite mHosts and mIncludeVCLog directly.
            ret = ShowSaveAsDialogForVcClient(out mHosts, out mIncludeVCLog);
         }

         if (DialogResult.OK == ret)
         {
            GenerateLogBundles(mHosts, mIncludeVCLog);
         }
      }

      private DialogResult ShowSaveAsDialogForHostClient()
      {
         using (var dialog = new SaveDiagnosticDataForm(mService))
         {
            dialog.SetAppearanceForHostClient();
            Common.Util.DialogsDisplayParams.SetDialogDisplayParams(dialog);
            dialog.SelectedPath = mSelectedPath;

            DialogResult ret = dialog.ShowDialog();
            if (ret == DialogResult.OK)
            {
               mSelectedPath = dialog.SelectedPath;
            }
            return ret;
         }
      }

      private DialogResult ShowSaveAsDialogForVcClient(out IDictionary<VmomiSupport.Service, HostSystemArray> hosts, out bool includeVCLog)
      {
         using (var dialog = new SaveDiagnosticDataForm(mService))
         {
            Common.Util.DialogsDisplayParams.SetDialogDisplayParams(dialog);
            dialog.SelectedPath = mSelectedPath;

            DialogResult ret = dialog.ShowDialog();
            if (ret == DialogResult.OK)
            {
               mSelectedPath = dialog.SelectedPath;
               hosts = dialog.GetSelectedHosts();
               includeVCLog = dialog.IncludeVcLog;
            }
            else
            {
               // On cancel the outputs are still assigned, to false and an empty map, so no
               // earlier selection survives.
               includeVCLog = false;
               hosts = new Dictionary<VmomiSupport.Service, HostSystemArray>();
            }

            return ret;
         }
      }

      private void GenerateLogBundles(IDictionary<VmomiSupport.Service, HostSystemArray> hosts, bool includeVc)
      {
         // Drops items from an earlier run before new completions add to the list.
         mDownloadItems.Clear();

         foreach (VmomiSupport.Service service in hosts.Keys)
         {
            DiagnosticManager diagnosticManager = service.ServiceInstanceContent.DiagnosticManager;

            // A missing manager only asserts in debug builds; the if below skips that service.
            VpxDebug.Assert(!(null == diagnosticManager));
            if (diagnosticManager != null)
            {
               try
               {
                  // Starts an asynchronous server task. Its result reaches
                  // OnGenerateLogBundlesComplete through the task monitor, not here.
                  Task t = diagnosticManager.GenerateLogBundles(includeVc, hosts[service]);
                  VpxClientCommon.TaskMonitor.Watch(t, new VpxClientCommon.TaskMonitor.TaskCompletionHandler(OnGenerateLogBundlesComplete),
                     VpxClientCommon.TaskMonitor.Options.None |
                     VpxClientCommon.TaskMonitor.Options.None);
               }
               catch (Exception e)
               {
                  // A failure for one service is shown, and the loop goes on with the others.
                  VpxClientCommon.Util.Dialogs.ShowException(e, "DiagnosticManager.GenerateLogBundles");
               }
            }
         }

         // Runs right after the tasks start, without waiting for them; the window is attached to
         // mDownloadItems, which the callbacks fill later.
         StartDownloadLogBundles();
      }

      private void OnGenerateLogBundlesComplete(VpxClientCommon.TaskMonitor tm)
      {
         // Cancelled tasks and results of any other type produce no download items.
         if (!tm.TaskInfo.Cancelled &&
             tm.TaskInfo.Result is DiagnosticManager.BundleInfoArray)
         {
            // The service is read from the task's managed object, so each result is routed to the
            // server that produced it.
            CreateDownloadItems(((QuabeVia.ManagedObject)tm.TaskInfo.Task).Service, 
               (DiagnosticManager.BundleInfoArray)tm.TaskInfo.Result);
         }
      }

      private void CreateDownloadItems(VmomiSupport.Service service, DiagnosticManager.BundleInfoArray bundleInfoArray)
      {
         // Results from a service not in the current map are dropped.
         if (!mHosts.ContainsKey(service))
         {
            return;
         }

         // Works on a copy, so the null appended below never enters mHosts.
         HostSystemArray hosts = (HostSystemArray)((ArrayObject)mHosts[service]).ValueClone();
         if (mIncludeVCLog)
         {
            // When the server log was requested, a null entry is passed to the factory next to the
            // hosts.
            hosts.Append(null);
         }

         // The shared factory is pointed at this service before it builds this service's items.
         DownloadItemFactory.Service = service;
         mDownloadItems.AddRange(
           DownloadItemFactory.CreateDownloadItems(hosts, bundleInfoArray));
      }
      
      private void StartDownloadLogBundles()
      {
         FormDownloadManager download = new FormDownloadManager();
         try
         {
            // A failure to set the owner is only traced; the window still opens.
            download.Owner = mOwnerForm;
         }
         catch (Exception e)
         {
            Log.Trace(e);
         }

         download.Attach(mDownloadItems);
         download.Show();
         download.StartDownloadThread();

         // Grab the client log
         if (mIncludeVCLog || mService.Inventory.IsSingleHost)
         {
            // ensure downloadItemFactory is initialized with mService
            DownloadItemFactory.Service = mService;
            // Packaging runs synchronously here, after the download thread has started; an empty
            // return means success.
            string errorString = PackageClient(DownloadItemFactory.DownloadFolder);

            // The client package is reported as an external item that is already complete or
            // failed, never downloaded.
            DownloadItem item = new DownloadItem(Common.Localization.Resource.GetString("vpxClient.Title"));
            if (!string.IsNullOrEmpty(errorString)) // set failed status
            {
               item.DownloadStatus = EnumDownloadStatus.Failed;
               item.Exception = new System.Exception(errorString);
            }
            else // success
            {
               item.DownloadStatus = EnumDownloadStatus.Complete;
               item.TargetFolder = DownloadItemFactory.DownloadFolder;
            }

            download.AddExternalItem(item);
         }
      }

      static private string PackageClient(string logFolder)
      {
         // Staging folder inside the chosen folder; it is zipped and then deleted at the end.
         string dest = Path.Combine(logFolder, sClientSubfolder);
         string errString = string.Empty;
         string srcFolder = Log.LOG_DIRECTORY;

         // Are there even logs to speak of?
         if (!Directory.Exists(srcFolder))
         {
            // Returns at once with only this message; nothing is copied or zipped.
            return Common.Localization.Resource.GetString("Admin.LogBundles.ClientLogFilesNotFound");
         }

         // Make our root destination
         try
         {
            if (!Directory.Exists(dest))
            {
               Directory.CreateDirectory(dest);
            }
         }
         catch (System.Exception e)
         {
            // The message receives the staging path and the trimmed exception text.
            return string.Format(Common.Localization.Resource.GetString(
               "Admin.LogBundles.UnableToCreateFolder"), dest, e.Message.Trim());
         }

         // Process ids read from the client's .log files; CollectVMRCFiles copies only console
         // files that carry one of these ids.
         ArrayList pids = new ArrayList();
         DirectoryInfo di = new DirectoryInfo(srcFolder);
         FileInfo[] rgFiles = di.GetFiles();
         // Compared by file name only and ignoring case, to spot the log currently being written.
         String activeLogFileName = Path.GetFileName(Log.FileName);
         // One tracker serves all client files, so any single failed copy marks the whole set as
         // failed.
         FileCopy fileCopy = new FileCopy();

         foreach (FileInfo file in rgFiles)
         {
            SimpleDelegate copyFileHandler = delegate()
            {
               // Copies first, so a file is staged even when its first line cannot be read.
               fileCopy.SafeCopy(dest, file);
               if (file.Name.Contains(".log"))
               {
                  try
                  {
                     using (TextReader tr = new StreamReader(file.FullName))
                     {
                        // Matches the digits between pid= and the next comma, checked on the first
                        // line only; for a line holding pid=1234, the group yields 1234.
                        Regex pidRegex = new Regex(@"pid=(?<pid>\d+?),", RegexOptions.IgnoreCase); //Debug Tracer gen these log
                        String firstLine = tr.ReadLine();
                        // An empty file gives a null first line, which is matched as empty, so no
                        // id is added.
                        Match m = pidRegex.Match(firstLine ?? string.Empty);
                        if (m.Success)
                        {
                           pids.Add(m.Groups["pid"].ToString());
                        }
                        tr.Close();
                     }
                  }
                  catch (IOException e)//not all the log files will have the pid string, however just ignore.
                  {
                     // Read errors are only traced; the copy already made stands.
                     Log.Trace(e);
                  }
               }
            };

            // if copying the active log file, freeze logging first
            if (String.Compare(file.Name, activeLogFileName, StringComparison.OrdinalIgnoreCase) == 0)
            {
               Log.OperateOnLogFile(copyFileHandler);
            }
            else
            {
               copyFileHandler();
            }
         }

         // Copy errors add one general message, but the remaining steps still run.
         if (fileCopy.ErrorsOccured)
         {
            errString = Common.Localization.Resource.GetString("Admin.LogBundles.ClientCopyFailed");
         }

         /* Now get the logs from VMRC (on the clients) */
         string pattern = "evteto-" + System.Environment.UserName + "*";
         // Each collection appends its own failure message, so errString can hold several messages
         // in a row; a collection appends nothing on success.
         errString += CollectVMRCFiles(pids, ".log", Path.GetTempPath(), pattern, dest);

         pattern = "EvteTo";
         // This pattern has no wildcard, so only a subfolder with exactly this name under local
         // application data is searched.
         errString += CollectVMRCFiles(pids, ".dmp", System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), pattern, dest);

         // zip the log files
         try
         {
            string machinename = System.Environment.MachineName;
            // The escaped separators give a local-time stamp shaped yyyy-MM-dd@HH-mm-ss, so the
            // zip is named like MACHINE-viclient-support-<stamp>.zip.
            string now = System.DateTime.Now.ToString("yyyy\\-MM-dd\\@HH\\-mm\\-ss");
            string filename = string.Format("{0}-viclient-support-{1}.zip", machinename, now);
            string fileToBeZipped = Path.Combine(logFolder, filename);
            VpxClientCommon.Util.ZipHelper.CreateZip(fileToBeZipped, dest);
            // Deletion runs only after CreateZip returns; if zipping throws, the staging folder
            // stays in place.
            Directory.Delete(dest, true); // delete folder after packaging is complete
         }
         catch (Exception e)
         {
            // Zip or delete failures are only traced and do not change the returned message.
            Log.Trace(e);
         }

         return errString;
      }

      private static string CollectVMRCFiles(ArrayList pids, string ext, string parent, string pattern, string dest)
      {
         // Subfolders of parent whose names match pattern. An empty result is reported as a
         // failure for this extension.
         string[] rgsterms = Directory.GetDirectories(parent, pattern);
         if (rgsterms.Length > 0)
         {
            foreach (string sterm in rgsterms)
            {
               if (Directory.Exists(sterm))
               {
                  DirectoryInfo di = new DirectoryInfo(sterm);

                  // One tracker per matched folder. After any failed copy, the method returns at
                  // the end of that id's pass without trying more ids or folders.
                  FileCopy fileCopy = new FileCopy();

                  // With no ids collected, nothing is copied and an empty string is returned.
                  foreach (string pid in pids)
                  {
                     // Names must start with the prefix and the id and end with ext; pid 1234 with
                     // .log gives the mask evteto-1234*.log.
                     FileInfo[] rgFiles = di.GetFiles("evteto-" + pid + "*" + ext);
                     foreach (FileInfo file in rgFiles)
                     {
                        fileCopy.SafeCopy(dest, file);
                     }

                     if (fileCopy.ErrorsOccured)
                     {
                        return string.Format(Common.Localization.Resource.GetString(
                           "Admin.LogBundles.VMRCCopyFailed"), ext);
                     }
                  }
               }
            }
         }
         else
         {
            return (string.Format(Common.Localization.Resource.GetString("Admin.LogBundles.VMRCCopyFailed"), ext));
         }

         return string.Empty;
      }

      private class FileCopy
      {
         /// <summary>
         /// Set on the first failure and never reset.
         /// </summary>
         public bool ErrorsOccured;

         public void SafeCopy(string dest, FileInfo file)
         {
            try
            {
               // Overwrites a same-named file already in dest. Errors are traced and recorded here
               // instead of being thrown.
               file.CopyTo(Path.Combine(dest, file.Name), true);
            }
            catch (Exception e)
            {
               Log.Trace("Error occurred copying client logfile " + file.Name, e);
               ErrorsOccured = true;
            }
         }
      }
   }
}
