using System;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// A file stored in an archive as chunk entries ("disk.vmdk.000000000",
   /// "disk.vmdk.000000001" …), read as one stream. The archive reader stands on the first
   /// chunk; read reads the current entry, and checkEntry moves to the next entry and tells
   /// whether it has the name given.
   /// </summary>
   public class ChunkingOvaStream : Sha1Stream
   {
      private readonly Func<byte[], int, int, int> mRead;
      private readonly Func<string, bool> mCheckEntry;
      private readonly string mPath;
      private readonly long? mSize;
      private int mIndex;
      private bool mEnd;

      public ChunkingOvaStream(Func<byte[], int, int, int> read, Func<string, bool> checkEntry, string path,
                               long? size, long chunkSize)
      {
         mRead = read;
         mCheckEntry = checkEntry;
         mPath = path;
         mSize = size;
         StartChunk();
      }

      protected override int ReadData(byte[] buffer, int offset, int count)
      {
         while (!mEnd)
         {
            if (mSize.HasValue && Position >= mSize.Value)
            {
               break;
            }
            int read = mRead(buffer, offset, count);
            if (read > 0)
            {
               return read;
            }
            if (!mCheckEntry(ChunkName(mPath, ++mIndex)))
            {
               mEnd = true;
               break;
            }
            StartChunk();
         }
         return 0;
      }
   }
}
