/*
 * SHA1 helpers shared by the OVF code. Sha1Hasher feeds chunks into one SHA1 instance and
 * finalizes on the first GetHash. Sha1Utils hashes whole byte arrays, strings, streams or files
 * and renders digests as lower-case hex, which CheckHash compares without regard to case.
 */
namespace VpxClient.Ovf {
   using System.IO;
   using System.Security.Cryptography;
   using System.Text;

   /// <summary>
   ///    This is a class that makes using SHA1 much easier. It also makes it easy to
   ///    incrementally compute a hash.
   /// </summary>
   public class Sha1Hasher {
      /// <summary>
      /// Set by the first GetHash; after that, Update throws.
      /// </summary>
      bool mClosed;

      SHA1 mHasher;

      public Sha1Hasher() {
         mHasher = Sha1Utils.CreateHasher();
         mClosed = false;
      }

      /// <summary>
      ///    Updates the hash by a byte[]. If length is not the same as array size, then
      ///    only length bytes are hashed.
      /// </summary>
      public void Update(byte[] bytes, int length) {
         if (mClosed) {
            throw new System.InvalidOperationException();
         }

         // The input buffer also serves as the output buffer, so the bytes are copied onto
         // themselves and left unchanged.
         mHasher.TransformBlock(bytes, 0, length, bytes, 0);
      }

      /// <summary>
      ///    Finishes the hash on the first call and returns it. After that no more
      ///    updates are possible.
      /// </summary>
      public string GetHash() {
         if (!mClosed) {
            // An empty final block completes the hash without adding data; the Hash property is
            // only available after this step.
            byte[] buff = new byte[0];
            mHasher.TransformFinalBlock(buff, 0, 0);
            mClosed = true;
         }

         // Later calls return the same hex string, because the finished hash is kept.
         return Sha1Utils.ToHexString(mHasher.Hash);
      }
   }

   /// <summary>
   ///    This is a class that makes using SHA1 much easier.
   /// </summary>
   public class Sha1Utils {
      internal static string ToHexString(byte[] bytes) {
         StringBuilder builder = new StringBuilder();
         foreach (byte b in bytes) {
            // Two lower-case hex digits per byte, so a 20-byte SHA1 becomes 40 characters.
            builder.Append(b.ToString("x2"));
         }

         return builder.ToString();
      }

      /// <summary>
      ///    Creates a new SHA1 hasher.
      /// </summary>
      internal static SHA1 CreateHasher() {
         return SHA1.Create();
      }

      public static byte[] HashBytes(byte[] bytes) {
         SHA1 hasher = CreateHasher();
         using (hasher) {
            return hasher.ComputeHash(bytes);
         }
      }

      public static string HashString(string s) {
         SHA1 hasher = CreateHasher();
         // The string is hashed as its UTF-8 bytes.
         byte[] hash = hasher.ComputeHash(Encoding.UTF8.GetBytes(s));
         return ToHexString(hash);
      }

      public static string HashStream(Stream s) {
         Sha1Hasher hasher = new Sha1Hasher();

         byte[] bytes = new byte[8 * 1024];
         while (true) {
            // Reads 8 KB at a time until Read returns 0, and only the bytes actually read go into
            // the hash.
            int length = s.Read(bytes, 0, bytes.Length);
            if (length == 0) {
               break;
            }

            hasher.Update(bytes, length);
         }

         return hasher.GetHash();
      }

      public static string HashFile(string filePath) {
         using (FileStream stream = new FileStream(
            filePath, FileMode.Open, FileAccess.Read, FileShare.Read)) {
            return HashStream(stream);
         }
      }

      /// <summary>
      ///    Check hash ignoring case if not null.
      /// </summary>
      /// <returns>True if hashes matched.</returns>
      public static bool CheckHash(string h1, string h2) {
         // A missing hash on either side counts as a mismatch.
         if (h1 == null || h2 == null) {
            return false;
         }

         return string.Compare(h1, h2, true) == 0;
      }
   }
}
