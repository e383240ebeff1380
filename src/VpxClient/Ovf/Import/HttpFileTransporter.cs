/*
 * Builds a queue of HttpFileTransport objects from an NFC lease and a list of upload items, one
 * transport per distinct source path, and hands them out one at a time while tracking progress.
 * The constructor maps each path to its device ids, each datastore to its normalized host URLs and
 * thumbprints, and each import key to a connection; a path listed for several devices becomes one
 * transport with several targets. Callers take transports from GetNextFileTransport until it
 * returns null, then call Complete, or Abort on failure. Dispose closes every transport handed out
 * and aborts a lease not yet completed or aborted.
 */
using System;
using System.Collections.Generic;
using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using Vmomi;

namespace VpxClient.Ovf.Import {
   public class HttpFileTransporter : System.IDisposable {
      private HttpNfcLease mLease;
      private HttpNfcLease.Info mLeaseInfo;
      private OvfReader mOvfReader;
      private Dictionary<string, List<Pair<string, string>>> mHostMap;
      private int mDiskCount;
      private int mFileCount;
      private int mCurrentDisk;
      private int mCurrentFile;
      private long mTotalDownloadSize;
      private long mBytesUploaded;
      /// <summary>
      /// Transports not yet handed out, in upload-item order.
      /// </summary>
      private Queue<HttpFileTransport> mTransferQueue;
      /// <summary>
      /// Every transport handed out, kept so Dispose can close them.
      /// </summary>
      private List<HttpFileTransport> mProcessedTransports;
      private HttpFileTransport mTransferInProgress;

      public HttpFileTransporter(HttpNfcLease lease, OvfReader ovfReader, OvfManager.FileItemArray uploadItems, ManifestChecker mfChecker) {
         mLease = lease;
         mLeaseInfo = mLease.GetInfo();
         mOvfReader = ovfReader;
         // Source path to all device ids that receive that file.
         Dictionary<string, List<string>> pathMap = new Dictionary<string,List<string>>();
         foreach (OvfManager.FileItem fileItem in uploadItems) {
            if(!pathMap.ContainsKey(fileItem.Path)) {
               pathMap.Add(fileItem.Path, new List<string>());
            }
            pathMap[fileItem.Path].Add(fileItem.DeviceId);
         }
         #region HostMap,TargetMap
         mHostMap = new Dictionary<string, List<Pair<string, string>>>();
         // Host URLs are normalized the same way as device URLs, so HttpFileTransport can prepend
         // them to target ids.
         foreach (HttpNfcLease.DatastoreLeaseInfo dsInfo in mLeaseInfo.HostMap) {
            List<Pair<string, string>> hosts = new List<Pair<string, string>>();
            foreach (HttpNfcLease.HostInfo hostInfo in dsInfo.Hosts) {
               string hostUrl = OvfUtils.NormalizeDeviceUrl(mLease.Service as VcService, hostInfo.Url);
               hosts.Add(new Pair<string, string>(hostUrl, hostInfo.SslThumbprint));
            }
            mHostMap[dsInfo.DatastoreKey] = hosts;
         }
         Dictionary<string, HttpNfcAccepter.ConnectionInfo> targetMap = new Dictionary<string, HttpNfcAccepter.ConnectionInfo>();
         foreach (HttpNfcLease.DeviceUrl deviceUrl in mLeaseInfo.DeviceUrl) {
            // Only the first device URL per import key is kept; later duplicates are ignored.
            if (!targetMap.ContainsKey(deviceUrl.ImportKey)) {
               // These are for pattern matching webserver could match our URL requests to the
               // disks
               string url = OvfUtils.NormalizeDeviceUrl(mLease.Service as VcService, deviceUrl.Url);
               HttpNfcAccepter.ConnectionInfo connInfo = new HttpNfcAccepter.ConnectionInfo(url, deviceUrl.SslThumbprint,
                                                                         deviceUrl.TargetId,
                                                                         deviceUrl.DatastoreKey);
               targetMap[deviceUrl.ImportKey] = connInfo;
            }
         }
         #endregion
         mDiskCount = uploadItems.Count;
         mFileCount = pathMap.Count;
         mCurrentDisk = 0;
         mCurrentFile = 0;
         mBytesUploaded = 0;
         mTotalDownloadSize = 0;
         mTransferQueue = new Queue<HttpFileTransport>();

         // Ensures one transport per path; the first item seen for a path supplies the FileItem
         // used for reading.
         Dictionary<string, Object> pathsDone = new Dictionary<string, Object>();
         foreach (OvfManager.FileItem fileItem in uploadItems) {
            bool done;
            if (pathsDone.ContainsKey(fileItem.Path)) {
               done = true;
            } else {
               pathsDone.Add(fileItem.Path, null);
               done = false;
            }
            if (!done) {
               List<string> deviceIds = pathMap[fileItem.Path];
               List<HttpNfcAccepter.ConnectionInfo> infos = new List<HttpNfcAccepter.ConnectionInfo>();
               foreach (string deviceId in deviceIds) {
                  // Device ids are looked up against lease import keys; an id with no matching key
                  // throws KeyNotFoundException here.
                  infos.Add(targetMap[deviceId]);
               }
               HttpFileTransport transport = new HttpFileTransport(fileItem, infos, mOvfReader, mfChecker, mHostMap);
               mTransferQueue.Enqueue(transport);
               // -1 is sticky and means the total is unknown. Example: sizes 100, unknown, 50 give
               // 100, then -1, then -1.
               if (fileItem.Size != null && mTotalDownloadSize != -1) {
                  mTotalDownloadSize += fileItem.Size.Value;
               } else {
                  mTotalDownloadSize = -1;
               }
            }
         }
         mProcessedTransports = new List<HttpFileTransport>();
         mTransferInProgress = null;
      }

      public HttpNfcLease HttpNfcLease {
         get {
            return mLease;
         }
      }

      public int DiskCount {
         get {
            return mDiskCount;
         }
      }

      public int FileCount {
         get {
            return mFileCount;
         }
      }

      public int CurrentDisk {
         get {
            return mCurrentDisk;
         }
      }

      public int CurrentFile {
         get {
            return mCurrentFile;
         }
      }

      public long TotalDownloadSize {
         get {
            return mTotalDownloadSize;
         }
      }

      public long BytesUploaded {
         get {
            // Adds the live progress of the transport in flight to the bytes from finished ones.
            return mTransferInProgress != null ? mBytesUploaded + mTransferInProgress.BytesProcessed : mBytesUploaded;
         }
      }

      /// <summary>
      /// Folds the previous transport's final byte count into the total before moving on, and
      /// returns null once the queue is empty.
      /// </summary>
      public HttpFileTransport GetNextFileTransport() {
         // Accumulate the parts of the file that we uploaded...
         if (mTransferInProgress != null) {
            mBytesUploaded += mTransferInProgress.BytesProcessed;
         }
         if (mTransferQueue.Count == 0) {
            mTransferInProgress = null;
            return null;
         }
         HttpFileTransport transport = mTransferQueue.Dequeue();
         mProcessedTransports.Add(transport);
         mTransferInProgress = transport;
         // Disk count advances by the transport's target count, since one file may feed several
         // disks.
         mCurrentDisk += transport.Targets;
         mCurrentFile++;
         return transport;
      }

      public void Abort(MethodFault methodFault) {
         if (mLease != null) {
            try {
               // If aborting with the given fault fails, an abort without a fault is tried, and
               // its failure is ignored.
               mLease.Abort(methodFault);
            } catch (System.Exception e) {
               Log.Trace("Unable to cancel OVF import: " + e.Message);
               try {
                  mLease.Abort((MethodFault)null);
               } catch (System.Exception) {
               }
            }
            // Cleared so a later Dispose does not abort the lease again.
            mLease = null;
         }
      }

      public void Complete() {
         VpxDebug.Assert(mLease != null);
         mLease.Complete();
         // Cleared before Dispose so Dispose closes transports without aborting the completed
         // lease.
         mLease = null;
         Dispose();
      }

      /// <summary>
      /// A lease still held here was neither completed nor aborted, so it is aborted without a
      /// fault.
      /// </summary>
      public void Dispose() {
         foreach (HttpFileTransport transport in mProcessedTransports) {
            transport.Close();
         }
         mProcessedTransports.Clear();
         if (mLease != null) {
            mLease.Abort((MethodFault)null);
            mLease = null;
         }
      }
   }
}
