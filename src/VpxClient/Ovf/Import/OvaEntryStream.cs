using System;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// A Sha1Stream of one entry of an archive, read through the archive reader's read function
   /// (which ends the entry by returning 0).
   /// </summary>
   public class OvaEntryStream : Sha1Stream
   {
      private readonly Func<byte[], int, int, int> mRead;

      public OvaEntryStream(Func<byte[], int, int, int> read)
      {
         mRead = read;
      }

      protected override int ReadData(byte[] buffer, int offset, int count)
      {
         return mRead(buffer, offset, count);
      }
   }
}
