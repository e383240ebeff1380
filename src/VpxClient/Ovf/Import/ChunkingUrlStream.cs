/*
 * Reads a chunked file from a web server as one hashed stream, requesting each numbered chunk in
 * turn. Only one response and its stream are open at a time. The request for the next chunk goes
 * out only after the previous one returns no more bytes.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// A file stored on a web server as chunk files ("disk.vmdk.000000000",
   /// "disk.vmdk.000000001" …), read as one stream: each chunk is fetched (with the query and
   /// the additional headers of the descriptor's request) until the next is not found or size
   /// bytes have been read.
   /// </summary>
   public class ChunkingUrlStream : Sha1Stream
   {
      private readonly string mPath;
      private readonly string mQuery;
      private readonly NameValueCollection mHeaders;
      private readonly long? mSize;
      private int mIndex;
      private WebResponse mResponse;
      private Stream mChunk;

      public ChunkingUrlStream(string path, string query, NameValueCollection additionalHeaders, long? size,
                               long chunkSize)
      {
         mPath = path;
         // The query is appended directly after the chunk name, so it carries its own leading
         // separator; null becomes nothing.
         mQuery = query ?? string.Empty;
         mHeaders = additionalHeaders;
         mSize = size;
         Open(0);
      }

      private void Open(int index)
      {
         WebRequest request = WebRequest.Create(new Uri(ChunkName(mPath, index) + mQuery));
         if (mHeaders != null)
         {
            // The same headers go with every chunk request, not only the first.
            request.Headers.Add(mHeaders);
         }
         try
         {
            mResponse = request.GetResponse();
         }
         catch (WebException e)
         {
            HttpWebResponse missing = e.Response as HttpWebResponse;
            // Only a 404 on a later chunk ends the stream quietly. A 404 on chunk 0, or any other
            // failure, is rethrown.
            if (index > 0 && missing != null && missing.StatusCode == HttpStatusCode.NotFound)
            {
               // The error response is closed so its connection is released.
               missing.Close();
               mResponse = null;
               mChunk = null;
               return;
            }
            throw;
         }
         mChunk = mResponse.GetResponseStream();
         StartChunk();
      }

      private void CloseChunk()
      {
         if (mChunk != null)
         {
            mChunk.Dispose();
            // Both the stream and its response are closed, so the connection is freed before the
            // next request.
            mResponse.Close();
            mChunk = null;
         }
      }

      protected override int ReadData(byte[] buffer, int offset, int count)
      {
         while (mChunk != null)
         {
            if (mSize.HasValue && Position >= mSize.Value)
            {
               break;
            }
            int read = mChunk.Read(buffer, offset, count);
            if (read > 0)
            {
               return read;
            }
            CloseChunk();
            // Open leaves mChunk null when the next chunk is missing, which ends the loop.
            Open(++mIndex);
         }
         return 0;
      }

      public override long Length
      {
         get
         {
            if (mSize.HasValue)
            {
               return mSize.Value;
            }
            throw new NotSupportedException();
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            CloseChunk();
         }
         base.Dispose(disposing);
      }
   }
}
