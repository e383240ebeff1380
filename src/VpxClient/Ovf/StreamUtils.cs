/*
 * Turns streams into in-memory buffers, optionally refusing streams longer than a limit, and picks
 * the decompression wrapper for a Sha1Stream. The reading methods dispose the stream they are
 * given.
 */
namespace VpxClient.Ovf {
   using System.IO;
   using Ovf.Import;

   public class StreamUtils {
      /// <param name="s">Disposed after reading.</param>
      /// <returns>MemoryStream created from the stream.</returns>
      static MemoryStream CreateMemoryStream(Stream s) {
         return CreateMemoryStream(s, -1L);
      }

      /// <summary>
      /// A maxSize of -1 means no limit; otherwise the method returns null as soon as the bytes
      /// read would exceed maxSize. Example: with a 64-megabyte limit, a stream one byte longer
      /// returns null.
      /// </summary>
      private static MemoryStream CreateMemoryStream(Stream s, long maxSize) {
         using (s) {
            MemoryStream ms = new MemoryStream();
            int i;
            int start = 0;
            // Reads up to 1 MB per call; start stays 0, so each read fills the buffer from its
            // beginning.
            byte[] bytes = new byte[1024 * 1024];
            while ((i = s.Read(bytes, start, bytes.Length)) != 0) {
               if (maxSize > -1 && ms.Position + i > maxSize) {
                  return null; // Stream is longer than maxSize
               } else {
                  ms.Write(bytes, 0, i);
               }
            }

            // Rewound so that callers read from the first byte.
            ms.Position = 0;
            return ms;
         }
      }

      /// <param name="s">Disposed after reading.</param>
      public static byte[] GetBytes(Stream s) {
         return GetBytes(s, -1);
      }

      /// <param name="s">Disposed after reading.</param>
      /// <returns>null if too many bytes</returns>
      public static byte[] GetBytes(Stream s, long maxSize) {
         MemoryStream ms = CreateMemoryStream(s, maxSize);
         if (ms == null) {
            return null;
         }

         using (BinaryReader r = new BinaryReader(ms)) {
            // Reads the whole buffer back, and disposing the BinaryReader also disposes the
            // MemoryStream.
            return r.ReadBytes((int) ms.Length);
         }
      }

      public static Sha1Stream CheckCompression(Sha1Stream baseStream, string compressionMethod) {
         // A missing compression attribute and "identity" both mean the data is used as stored.
         if (string.IsNullOrEmpty(compressionMethod) || "identity" == compressionMethod) {
            return baseStream;
         }

         if ("gzip" == compressionMethod) {
            // For gzip, the base stream is wrapped in a ZlibStream; any other method throws.
            return new ZlibStream(baseStream);
         }

         throw new System.NotSupportedException("Unsupported compression method: " + compressionMethod);
      }
   }
}
