using System.Collections.Generic;
using System.IO;
using System.IO.Compression;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// The gzip-decompressed content of a compressed package file. The manifest lists the
   /// compressed file, so its hashes are those of the stream below; CompressedRead counts the
   /// compressed bytes read so far.
   /// </summary>
   public class ZlibStream : Sha1Stream
   {
      private readonly Sha1Stream mBaseStream;
      private readonly GZipStream mGzip;

      public ZlibStream(Sha1Stream baseStream)
      {
         mBaseStream = baseStream;
         mGzip = new GZipStream(baseStream, CompressionMode.Decompress, true);
      }

      public long CompressedRead
      {
         get { return mBaseStream.Position; }
      }

      protected override int ReadData(byte[] buffer, int offset, int count)
      {
         return mGzip.Read(buffer, offset, count);
      }

      public override Dictionary<string, string> GetMfHashes(string path)
      {
         return mBaseStream.GetMfHashes(path);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mGzip.Dispose();
            mBaseStream.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
