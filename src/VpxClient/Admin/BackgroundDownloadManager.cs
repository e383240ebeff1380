/*
 * Downloads a list of items one after another on a background thread, recording each item's status
 * and exception on the item itself. An optional foreground manager is told when each item begins,
 * fails and ends, and gets a final OnDownloadEnd(null) once the list is done.
 * DetachDownloadManager clears that reference, so later callbacks are skipped and failures are
 * consumed instead of reported.
 */
using System;
using System.Diagnostics;
using System.Net;
using System.Collections;
using System.Threading;

using QuabeVia.Utils;
using VpxClient.Common.Util;

namespace VpxClient.Admin
{
   internal class BackgroundDownloadManager
   {
      private const int DOWNLOAD_CONNECT_TIMEOUT = 60;
      private readonly ArrayList mDownloadItems = new ArrayList();
      private IForegroundDownloadManager mForegroundDownloadManager;

      public BackgroundDownloadManager(ICollection downloadItems, IForegroundDownloadManager foregroundDownloadManager)
      {
         // The list is copied, so later changes to the caller's collection do not alter what gets
         // downloaded; the items themselves are shared, and the status written to them is visible
         // to the caller.
         mDownloadItems = new ArrayList(downloadItems);
         mForegroundDownloadManager = foregroundDownloadManager;
      }

      public void DetachDownloadManager()
      {
         // The field is re-read before each callback, so detaching during a run silences the
         // remaining notifications.
         mForegroundDownloadManager = null;
      }

      private void DownloadThreadStart()
      {
         try
         {
            foreach (IDownloadItem currDownloadItem in mDownloadItems)
            {
               // Skip items are left untouched: no status change and no callbacks.
               if (currDownloadItem.DownloadStatus != EnumDownloadStatus.Skip)
               {
                  // Clears any exception from an earlier attempt, so a retried item does not keep
                  // a stale error.
                  currDownloadItem.Exception = null;
                  currDownloadItem.DownloadStatus = EnumDownloadStatus.Started;
                  if (mForegroundDownloadManager != null)
                  {
                     mForegroundDownloadManager.OnDownloadBegin(currDownloadItem);
                  }

                  string sourceURL = currDownloadItem.SourceUrl;
                  string targetPath = currDownloadItem.TargetPath;
                  try
                  {
                     ServicePoint servicePoint = ServicePointManager.FindServicePoint(sourceURL, null);
                     WebQuery.DownloadFile(sourceURL, targetPath, DOWNLOAD_CONNECT_TIMEOUT, null);
                     currDownloadItem.DownloadStatus = EnumDownloadStatus.Complete;
                  }
                  catch (Exception e)
                  {
                     Log.Trace("Error downloading system logs bundles", e);
                     currDownloadItem.DownloadStatus = EnumDownloadStatus.Failed;
                     currDownloadItem.Exception = e;
                     if (mForegroundDownloadManager != null)
                     {
                        // Failures are reported per item, and the loop goes on to the next item;
                        // with no foreground manager the exception is consumed.
                        mForegroundDownloadManager.OnDownloadException(currDownloadItem, e);
                     }
                     else
                     {
                        Helper.ConsumeException(e);
                     }
                  }
                  finally
                  {
                     if (mForegroundDownloadManager != null)
                     {
                        mForegroundDownloadManager.OnDownloadEnd(currDownloadItem);
                     }
                  }
               }
            }
            if (mForegroundDownloadManager != null)
            {
               // A null item marks the end of the whole batch, as distinct from the per-item
               // OnDownloadEnd calls.
               mForegroundDownloadManager.OnDownloadEnd(null);
            }
         }
         catch (Exception e)
         {
            // Anything escaping the per-item handling is logged here so it does not go unhandled
            // on the worker thread.
            Log.Trace(e);
         }
      }

      public Thread StartDownloadThread()
      {
         Thread downloadThread = new Thread(DownloadThreadStart);
         // As a background thread it does not keep the process alive when the application exits.
         downloadThread.IsBackground = true;
         downloadThread.Start();
         return downloadThread;
      }
   }
}
