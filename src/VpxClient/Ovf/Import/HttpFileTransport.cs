/*
 * Streams one source file from the OVF reader to one or more HTTP endpoints, then checks each
 * endpoint's answer and SHA-1 hash. Open must be called first. It opens the source stream and one
 * request stream per connection: PUT for each target when the file item is to be created,
 * otherwise POST, with targets whose datastore maps to the same host merged into one multi-target
 * POST. Iterate is then called repeatedly, each call moving one buffer to every open stream. At
 * end of input it collects the responses, compares hashes and disposes the transport.
 * BytesProcessed reports progress, counting compressed source bytes when the source is a
 * ZlibStream.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using QuabeVia;
using QuabeVia.Utils;
using VpxClient.Common.Localization;
using D = Vmomi;
using Vmomi;
using VmomiSupport;

namespace VpxClient.Ovf.Import {

   public class HttpFileTransport : IDisposable {
      private OvfManager.FileItem mFile;
      private OvfReader mOvfReader;
      private BinaryReader mReader;
      /// <summary>
      /// Destination endpoints; OpenMultiConnections may append merged multi-target entries to this
      /// list, so Targets and Dispose also cover them.
      /// </summary>
      private List<HttpNfcAccepter.ConnectionInfo> mTargetInfos;
      /// <summary>
      /// Parallel to mRequests: index i of each list belongs to the same connection, which Iterate
      /// relies on when closing a stream and then reading that request's response.
      /// </summary>
      private List<Stream> mTargetStreams;
      private long mBytesProcessed;
      private byte[] mBuffer;
      /// <summary>
      /// Sized to the target count at construction, which is never less than the number of
      /// connections opened, because grouping only merges targets into fewer connections.
      /// </summary>
      private IAsyncResult[] mAsyncArray;
      private List<HttpWebRequest> mRequests;
      private ManifestChecker mManifestChecker;
      private string mErrorMessage;
      /// <summary>
      /// Datastore key to (host URL, SSL thumbprint) pairs; only the first pair of each list is
      /// used here.
      /// </summary>
      private Dictionary<string, List<Pair<string, string>>> mHostMap;

      public HttpFileTransport(OvfManager.FileItem file,
                               List<HttpNfcAccepter.ConnectionInfo> targets,
                               OvfReader ovfReader,
                               ManifestChecker manifestChecker,
                               Dictionary<string, List<Pair<string, string>>> hostMap) {
         mFile = file;
         mOvfReader = ovfReader;
         mReader = null;
         mTargetInfos = targets;
         mTargetStreams = null;
         mBytesProcessed = 0;
         // Each Iterate call moves at most this many bytes to each target.
         mBuffer = new byte[65536];
         mAsyncArray = new IAsyncResult[targets.Count];
         mRequests = null;
         mManifestChecker = manifestChecker;
         mErrorMessage = String.Empty;
         mHostMap = hostMap;
      }

      public int Targets {
         get {
            return mTargetInfos.Count;
         }
      }
      public string ErrorMessage {
         get {
            return mErrorMessage;
         }
      }

      public OvfReader OvfReader {
         get {
            return mOvfReader;
         }
      }

      /// <summary>
      /// The asserts require a fresh, unopened transport. A length of -1 from OpenFile means the
      /// size is unknown, and OpenConnection then sends chunked.
      /// </summary>
      public void Open() {
         VpxDebug.Assert(mReader == null);
         VpxDebug.Assert(mTargetStreams == null);
         mBytesProcessed = 0;
         long length;
         Stream fs = mOvfReader.OpenFile(mFile.Path,
                                         mFile.Size, mFile.ChunkSize, mFile.CompressionMethod,
                                         out length);
         mReader = new BinaryReader(fs);
         mTargetStreams = new List<Stream>();
         mRequests = new List<HttpWebRequest>();
         if (mFile.Create) {
            foreach(HttpNfcAccepter.ConnectionInfo targetInfo in mTargetInfos) {
               OpenConnection(targetInfo.Url, length);
            }
         } else {
            OpenMultiConnections(length);
         }
      }

      /// <summary>
      /// Example: targets A and B on a datastore whose first host is H, and target C with no
      /// DatastoreKey. A and B become one POST to H + "multi?targets=A,B", and C is posted to its
      /// own Url after all grouped connections.
      /// </summary>
      private void OpenMultiConnections(long length) {
         // VC expects POST requests to any IPs which disks reside on.
         List<Uri> uriHosts = new List<Uri>();
         // DS to host map.
         Map<string, Pair<string, List<string>>> mTargetMap = new Map<string, Pair<string, List<string>>>();
         foreach(HttpNfcAccepter.ConnectionInfo targetInfo in mTargetInfos) {
            // DeviceId, DatastoreKey or hostMapping are not expected to be null.
            // But if that happens and we make a POST requet to VC, it will start 
            // parsing our stream as a compressed file, which will result in 
            // a strange error.
            if(targetInfo.TargetId == null ||
               targetInfo.DatastoreKey == null ||
               !mHostMap.ContainsKey(targetInfo.DatastoreKey) ||
               mHostMap[targetInfo.DatastoreKey].Count == 0)
            {
               // Any target that cannot be matched to a host is posted to its own Url unchanged.
               uriHosts.Add(targetInfo.Url);
               continue;
            }

            List<Pair<string, string>> hosts = mHostMap[targetInfo.DatastoreKey];
            string targetHost = hosts[0].First;
            string targetThumbPrint = hosts[0].Second;
            
            Pair<string, List<string>> ds;
            // Grouped by host URL; the thumbprint kept is the one of the first target seen for
            // that host.
            if(mTargetMap.ContainsKey(targetHost)) {
               ds = mTargetMap[targetHost];
            } else {
               ds = new Pair<string, List<string>>(targetThumbPrint, new List<string>());
               mTargetMap[targetHost] = ds;
            }
            ds.Second.Add(targetInfo.TargetId);
         }      

         foreach(string targetHost in mTargetMap.Keys) {
            Pair<string, List<string>> ds = mTargetMap[targetHost];
            // Connection is POST disks/*multi?targets=<targetIds>
            if (ds.Second.Count == 1) {
               // A lone target is posted to host URL plus its target id, and no new ConnectionInfo
               // is added.
               this.OpenConnection(new Uri(targetHost + ds.Second[0]), length);
            }
            else {
               string url = targetHost + "multi?targets=" + String.Join(",", ds.Second.ToArray());
               HttpNfcAccepter.ConnectionInfo entry = new HttpNfcAccepter.ConnectionInfo(url, ds.First, "", "");
               // Registered so Dispose also disposes the merged entry.
               mTargetInfos.Add(entry);
               this.OpenConnection(new Uri(url), length);
            }
         }
         foreach(Uri uriHost in uriHosts) {
            this.OpenConnection(uriHost, length);
         }
      }

      private void OpenConnection(Uri url, long length) {
         // GetRequestStream at the end of this method opens the connection immediately, so every
         // target is connected before the first Iterate.
         HttpWebRequest req = (HttpWebRequest) WebRequestPatch.CreateHttpWebRequest(url);
         req.Proxy = new WebProxy();
         req.ServicePoint.Expect100Continue = true;
         if (mFile.Create) {
            req.Method = "PUT";
            req.Headers.Add("Overwrite", "t");
         } else {
            req.Method = "POST";
         }
         // If length is -1, then we are importing stream-optimized vmdk and
         // we don't know content length...
         if (length > -1) {
            req.ContentLength = length;
         } else {
            req.SendChunked = true;
         }
         // With buffering off the body goes straight out as it is written, which is why
         // ContentLength or chunked mode must be set just above.
         req.AllowWriteStreamBuffering = false;
         req.Timeout = int.MaxValue;
         req.ContentType = "application/x-vnd.evteto-streamVmdk";
         mRequests.Add(req);
         Stream ins = req.GetRequestStream();
         mTargetStreams.Add(ins);
      }

      /// <summary>
      /// Returns MoreToRead after a block has been written to every stream, Done after all
      /// responses and hashes check out, or an error status with ErrorMessage set.
      /// </summary>
      public IterateStatus Iterate() {
         VpxDebug.Assert(mReader != null);
         VpxDebug.Assert(mTargetStreams != null);
         int r;
         try {
            r = mReader.Read(mBuffer, 0, mBuffer.Length);
         } catch (Exception ex) {
            Log.Trace(ex);
            mErrorMessage = ex.Message;                        
            return IterateStatus.ReadError;
         }
         // A read of zero bytes means the source is exhausted, so each request body is finished
         // and its response inspected in turn; the first failure returns at once.
         if (r == 0) {
            for (int i = 0; i < mRequests.Count; ++i) {
               mTargetStreams[i].Flush();
               mTargetStreams[i].Close();
               HttpWebRequest req = mRequests[i];
               HttpWebResponse r2;
               try {
                  r2 = req.GetResponse() as HttpWebResponse;
               } catch (WebException web) {
                  // ProtocolError still carries the server's response, so its status and body are
                  // examined; any other WebException escapes Iterate.
                  if (web.Status != WebExceptionStatus.ProtocolError) {
                     throw;
                  } else {
                     r2 = web.Response as HttpWebResponse;
                  }
               }
               // Only 201 Created counts as success; otherwise the first line of the response body
               // becomes the error message.
               if (r2.StatusCode != HttpStatusCode.Created) {
                  using (StreamReader sr = new StreamReader(r2.GetResponseStream())) {
                     mErrorMessage = sr.ReadLine();
                  }
                  Log.Trace(mErrorMessage);
                  return IterateStatus.WriteError;
               }

               // The source stream must be a Sha1Stream, which supplies both the manifest hashes
               // for the file and the hash compared against the server's x-content-sha1 header.
               VpxDebug.Assert(mReader.BaseStream is Sha1Stream);
               Sha1Stream baseStream = (Sha1Stream) mReader.BaseStream;
               var hashDict = baseStream.GetMfHashes(mFile.Path);
               // Verify that havent missed any sha1 checks after uploading b/w two nfc lease progress updates.
               mManifestChecker.VerifyHashAsap(hashDict);
               string serverHash = r2.Headers["x-content-sha1"];
               r2.Close();
               string clientHash = baseStream.GetTransferHash();
               // A missing header yields null and so also counts as a mismatch.
               if (serverHash != clientHash) {
                  Log.Trace("Server and client hash of file: " + mFile.Path + " don't match");
                  mErrorMessage = Resource.GetString("vpxClient.HttpFileTransport.TransferError");
                  return IterateStatus.WriteError;
               }
            }
            // Close disposes the reader and streams, so Iterate must not be called again after
            // Done.
            Close();
            return IterateStatus.Done;
         }
         int j;
         try {
            // Every write is started before any is awaited, so the block reaches all targets
            // concurrently; the first failure ends the loop and is reported as a write error.
            for (int i = 0; i < mTargetStreams.Count; ++i) {
               mAsyncArray[i] = mTargetStreams[i].BeginWrite(mBuffer, 0, r, null, null);
            }
            for (j = 0; j < mTargetStreams.Count; ++j) {
               mTargetStreams[j].EndWrite(mAsyncArray[j]);
            }
         } catch (Exception ex) {
            Log.Trace(ex);
            mErrorMessage = ex.Message;
            return IterateStatus.WriteError;
         }
         // If the write succeeded, add up how many bytes we just wrote.
         if(mReader.BaseStream is ZlibStream) {
            mBytesProcessed = (mReader.BaseStream as ZlibStream).CompressedRead;
         } else {
            mBytesProcessed += r;
         }
         return IterateStatus.MoreToRead;
      }

      public long BytesProcessed {
         get {
            return mBytesProcessed;
         }
      }

      public string GetFullPath() {
         return mOvfReader.GetFullPath(mFile.Path);
      }

      public void Close() {
         this.Dispose();
      }

      /// <summary>
      /// Each part is nulled after release, so repeated Close or Dispose calls do no further work.
      /// </summary>
      public void Dispose() {
         if (mReader != null) {
            mReader.Close();
            mReader = null;
         }
         if (mTargetStreams != null) {
            foreach (Stream stream in mTargetStreams) {
               stream.Close();
            }
            mTargetStreams = null;
         }
         if (mTargetInfos != null) {
            foreach (HttpNfcAccepter.ConnectionInfo target in mTargetInfos) {
               target.Dispose();
            }
            mTargetInfos = null;
         }
      }
      public enum IterateStatus : byte {
         MoreToRead,
         Done,
         ReadError,
         WriteError
      }
   }
}
