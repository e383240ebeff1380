/*
 * Reads a chunked file as one hashed stream, opening each numbered chunk only after the previous
 * one is exhausted. Only the current chunk is held open. The stream ends when a chunk is missing
 * or when the given size is reached.
 */
using System;
using System.IO;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// A file stored as chunk files beside each other ("disk.vmdk.000000000",
   /// "disk.vmdk.000000001" …), read as one stream: the chunks follow each other until the
   /// next is missing or size bytes have been read.
   /// </summary>
   public class ChunkingFileStream : Sha1Stream
   {
      private readonly string mPath;
      private readonly long? mSize;
      private int mIndex;
      private Stream mChunk;

      public ChunkingFileStream(string path, long? size, long chunkSize)
      {
         mPath = path;
         mSize = size;
         mChunk = Open(0);
      }

      private Stream Open(int index)
      {
         string name = ChunkName(mPath, index);
         // Chunk 0 must exist, and File.Open throws if it does not. A later chunk that is missing
         // marks the end of the data.
         if (index > 0 && !File.Exists(name))
         {
            return null;
         }
         Stream chunk = File.Open(name, FileMode.Open, FileAccess.Read, FileShare.Read);
         StartChunk();
         return chunk;
      }

      protected override int ReadData(byte[] buffer, int offset, int count)
      {
         while (mChunk != null)
         {
            // The size limit wins even if the chunks hold more bytes.
            if (mSize.HasValue && Position >= mSize.Value)
            {
               break;
            }
            int read = mChunk.Read(buffer, offset, count);
            if (read > 0)
            {
               return read;
            }
            // A read of zero means the chunk is used up; the loop moves to the next chunk, and a
            // null from Open ends it.
            mChunk.Dispose();
            mChunk = Open(++mIndex);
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
            // Without a known size, the total length cannot be given.
            throw new NotSupportedException();
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && mChunk != null)
         {
            mChunk.Dispose();
            mChunk = null;
         }
         base.Dispose(disposing);
      }
   }
}
