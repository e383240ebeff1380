/*
 * Downloads a list of items one after another on a background thread, recording each item's status
 * and exception and reporting begin, failure and end to an optional foreground manager.
 * StartDownloadThread starts the thread, which passes the list to DownloadThreadStart; that method
 * locks the instance, so two started batches run one after the other. A failure on one item is
 * logged and stored on that item, and the loop moves on to the next. DetachDownloadManager clears
 * the callback target, so later items raise no callbacks and their failures go to
 * Helper.ConsumeException. DownloadFile is static and streams one URL into one file.
 */
using System;
using System.Collections;
using System.Net;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using QuabeVia.Utils;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using System.IO;
using System.Web;

namespace VpxClient.Admin.SystemLogs
{
    /// <summary>
    /// Download Manager for downloading a list of files in the background
    /// </summary>
    internal class BackgroundDownloadManager
    {
        /// <summary>
        /// Chunk size for each read in DownloadFile: a 10,000-byte response is written as 4096,
        /// 4096 and 1808 bytes, then a read of 0 ends the loop.
        /// </summary>
        private const int DOWNLOAD_FUFFER_SIZE = 4096;

        private IForegroundDownloadManager mForegroundDownloadManager;

        public BackgroundDownloadManager(IForegroundDownloadManager foregroundDownloadManager)
        {
            mForegroundDownloadManager = foregroundDownloadManager;
        }

        public void DetachDownloadManager()
        {
            mForegroundDownloadManager = null;
        }

        /// <summary>
        /// Synchronized locks on this instance for the whole call, so batches from several threads
        /// do not interleave.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void DownloadThreadStart(ArrayList downloadItems)
        {
            try
            {
                foreach (IDownloadItem currentDownloadItem in downloadItems)
                {
                    if (currentDownloadItem.DownloadStatus == EnumDownloadStatus.Waiting)
                        continue;

                    // Clears any exception left by an earlier attempt on the same item.
                    currentDownloadItem.Exception = null;
                    currentDownloadItem.DownloadStatus = EnumDownloadStatus.Started;
                    // Every callback re-reads the field, so a detach during a batch takes effect
                    // from the next check.
                    if (mForegroundDownloadManager != null)
                    {
                        mForegroundDownloadManager.OnDownloadBegin(currentDownloadItem);
                    }

                    string sourceUrl = currentDownloadItem.SourceUrl;
                    string targetPath = currentDownloadItem.TargetPath;

                    try
                    {
                        Cookie sessionCookie = currentDownloadItem.SessionCookie;
                        DownloadFile(sourceUrl, sessionCookie, targetPath, currentDownloadItem.ConnectTimeout, currentDownloadItem.ReadTimeout);
                        // Reached only when DownloadFile returns without throwing.
                        currentDownloadItem.DownloadStatus = EnumDownloadStatus.Complete;
                    }
                    catch (Exception exception)
                    {
                        Log.Trace("Error downloading system logs bundles", exception);

                        currentDownloadItem.DownloadStatus = EnumDownloadStatus.Failed;
                        currentDownloadItem.Exception = exception;
                        if (mForegroundDownloadManager != null)
                        {
                            mForegroundDownloadManager.OnDownloadException(currentDownloadItem, exception);
                        }
                        else
                        {
                            Helper.ConsumeException(exception);
                        }
                    }
                    finally
                    {
                        // Runs in finally, so each processed item gets OnDownloadEnd whether it
                        // succeeded or failed.
                        if (mForegroundDownloadManager != null)
                        {
                            mForegroundDownloadManager.OnDownloadEnd(currentDownloadItem);
                        }
                    }
                }

                if (mForegroundDownloadManager != null)
                {
                    // A null item tells the foreground manager that the whole batch has ended.
                    mForegroundDownloadManager.OnDownloadEnd(null);
                }
            }
            catch (Exception exception)
            {
                // Catches exceptions from outside the per-item handling, such as a throwing
                // callback; this ends the remaining loop.
                Log.Trace(exception);
            }
        }

        /// <summary>
        /// Null timeouts leave the WebDownload defaults unchanged.
        /// </summary>
        public static void DownloadFile(string url, Cookie sessionCookie, string targetPath, int? connectTimeoutSecs, int? readTimeoutSecs)
        {
            if (string.IsNullOrEmpty(url))
                return;

            byte[] buffer = new byte[DOWNLOAD_FUFFER_SIZE];

            using (WebDownload webDownload = new WebDownload(url))
            {
                // Create a new cookie container (since the container given by the 
                // service instane is not good for download)
                if (sessionCookie != null)
                {
                    // A container is created only when there is a cookie to send.
                    if (webDownload.Request.CookieContainer == null)
                    {
                        webDownload.Request.CookieContainer = new CookieContainer();
                    }

                    webDownload.Request.CookieContainer.Add(sessionCookie);

                }

                if (connectTimeoutSecs != null)
                {
                    webDownload.ConnetionTimeoutSecs = connectTimeoutSecs.Value;
                }
                if (readTimeoutSecs != null)
                {
                    webDownload.ReadWriteTimeoutSecs = readTimeoutSecs.Value;
                }
                webDownload.Request.UserAgent = "Example VI Client/4.0.0";
                 
                WebResponse response = webDownload.Response;
                string fileName = response.Headers["content-disposition"];
                if(!string.IsNullOrEmpty(fileName))
                {
                    // Captures the text between the quotes after filename=, e.g. attachment;
                    // filename="logs.tgz" yields logs.tgz, so a target of bundle becomes
                    // bundle.tgz; a header without quotes leaves the path unchanged.
                    string pattern = @"(?<=[.]*filename=\"")" + ".*(?=\"[.]*)";
                    Match match = Regex.Match(fileName, pattern);
                    if (match.Success)
                    {
                        string extension = Path.GetExtension(match.Value.Trim());
                        targetPath += extension;
                    }
                }

                Stream kStream = webDownload.ResponseStream;

                if (response == null || kStream == null)
                    return;

                // FileMode.Create overwrites an existing file, and FileShare.None keeps other
                // handles out while writing.
                using (FileStream fileStream = new FileStream(targetPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {
                    int bytesRead = 0;
                    while ((bytesRead = kStream.Read(buffer, 0, DOWNLOAD_FUFFER_SIZE)) > 0)
                    {
                        fileStream.Write(buffer, 0, bytesRead);
                    }
                }
            }
        }

        public Thread StartDownloadThread(ArrayList downloadItems)
        {
            Thread thread = new Thread(new ParameterizedThreadStart(InvokeStartDownloadThread));
            // A background thread does not keep the process alive when the application exits.
            thread.IsBackground = true;
            thread.Start(downloadItems);

            return thread;
        }

        private void InvokeStartDownloadThread(object parameter)
        {
            // Any other parameter type is ignored without starting a download.
            if (parameter is ArrayList)
                DownloadThreadStart(parameter as ArrayList);
        }
    }
}
