using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// A read-only stream of a package file that keeps the SHA-1 of the bytes read through it:
   /// GetTransferHash is the hash of everything read, GetMfHashes the hashes the manifest lists
   /// for the file (one per chunk of a chunked file, else one for the whole file).
   /// </summary>
   public abstract class Sha1Stream : Stream
   {
      private readonly Hasher mTransfer = new Hasher();
      private readonly List<Hasher> mChunks = new List<Hasher>();
      private long mPosition;

      /// <summary>
      /// An incremental SHA-1 whose hex value, once asked for, is final.
      /// </summary>
      private class Hasher
      {
         private readonly SHA1 mSha1 = SHA1.Create();
         private string mHex;

         public void Update(byte[] buffer, int offset, int count)
         {
            if (mHex == null)
            {
               mSha1.TransformBlock(buffer, offset, count, null, 0);
            }
         }

         public string Hex
         {
            get
            {
               if (mHex == null)
               {
                  mSha1.TransformFinalBlock(new byte[0], 0, 0);
                  StringBuilder b = new StringBuilder();
                  foreach (byte x in mSha1.Hash)
                  {
                     b.Append(x.ToString("x2"));
                  }
                  mHex = b.ToString();
               }
               return mHex;
            }
         }
      }

      /// <summary>
      /// Reads the next bytes of the file; 0 at its end.
      /// </summary>
      protected abstract int ReadData(byte[] buffer, int offset, int count);

      public override int Read(byte[] buffer, int offset, int count)
      {
         int read = ReadData(buffer, offset, count);
         if (read > 0)
         {
            mTransfer.Update(buffer, offset, read);
            if (mChunks.Count > 0)
            {
               mChunks[mChunks.Count - 1].Update(buffer, offset, read);
            }
            mPosition += read;
         }
         return read;
      }

      /// <summary>
      /// The bytes read from here on belong to the next chunk file.
      /// </summary>
      protected void StartChunk()
      {
         mChunks.Add(new Hasher());
      }

      /// <summary>
      /// The name of chunk number index of the file at path: "disk.vmdk.000000001".
      /// </summary>
      protected static string ChunkName(string path, int index)
      {
         return path + "." + index.ToString("D9");
      }

      /// <summary>
      /// The hex SHA-1 of all the bytes read so far; reading ends with this call.
      /// </summary>
      public virtual string GetTransferHash()
      {
         return mTransfer.Hex;
      }

      /// <summary>
      /// The manifest's entries for the file at path (as the descriptor names it) with the
      /// hashes of the bytes read: one entry per chunk for a chunked file.
      /// </summary>
      public virtual Dictionary<string, string> GetMfHashes(string path)
      {
         Dictionary<string, string> hashes = new Dictionary<string, string>();
         if (mChunks.Count == 0)
         {
            hashes[path] = GetTransferHash();
            return hashes;
         }
         for (int i = 0; i < mChunks.Count; i++)
         {
            hashes[ChunkName(path, i)] = mChunks[i].Hex;
         }
         return hashes;
      }

      public override bool CanRead { get { return true; } }
      public override bool CanSeek { get { return false; } }
      public override bool CanWrite { get { return false; } }
      public override long Length { get { throw new NotSupportedException(); } }

      public override long Position
      {
         get { return mPosition; }
         set { throw new NotSupportedException(); }
      }

      public override void Flush()
      {
      }

      public override long Seek(long offset, SeekOrigin origin)
      {
         throw new NotSupportedException();
      }

      public override void SetLength(long value)
      {
         throw new NotSupportedException();
      }

      public override void Write(byte[] buffer, int offset, int count)
      {
         throw new NotSupportedException();
      }
   }
}
