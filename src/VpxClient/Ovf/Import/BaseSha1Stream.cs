using System.IO;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// A Sha1Stream over a whole file's stream (a local file or a web response), closed with it.
   /// </summary>
   public class BaseSha1Stream : Sha1Stream
   {
      private readonly Stream mStream;

      public BaseSha1Stream(Stream stream)
      {
         mStream = stream;
      }

      protected override int ReadData(byte[] buffer, int offset, int count)
      {
         return mStream.Read(buffer, offset, count);
      }

      public override long Length
      {
         get { return mStream.Length; }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            mStream.Dispose();
         }
         base.Dispose(disposing);
      }
   }
}
