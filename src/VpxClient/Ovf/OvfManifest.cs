/*
 * Holds the file-to-SHA1 pairs of an OVF manifest and checks hashes computed for downloaded files
 * against them. The stream constructor buffers the manifest bytes and parses them line by line
 * into a dictionary. It also keeps the SHA1 of those exact bytes. The dictionary constructor takes
 * prepared pairs and leaves that hash null. ToString writes the pairs back in the same line format
 * that the parser accepts.
 */
namespace VpxClient.Ovf {
   using System;
   using System.Collections.Generic;
   using System.IO;
   using System.Text;
   using System.Text.RegularExpressions;
   using Common;
   using Common.Localization;

   public class OvfManifest {
      // Key = file name
      // Value = SHA1 hash
      private Dictionary<string, string> mFileHashes;

      // SHA1 of the manifest itself
      private byte[] mHash;

      /// <summary>
      /// Null for a manifest built from a dictionary.
      /// </summary>
      public byte[] Sha1Hash {
         get { return mHash; }
      }

      #region Line parsing

      private static string CreateLine(string fileName, string hash) {
         // Example: ("disk1.vmdk", "ff00") gives "SHA1(disk1.vmdk)= ff00", which ParseLine reads
         // back into the same pair.
         return "SHA1(" + fileName + ")= " + hash;
      }

      private static bool ParseLine(string line,
                                    out string filename,
                                    out string hash) {
         filename = null;
         hash = null;

         // Case-insensitive, with optional whitespace around the parentheses and the equals sign;
         // the hash must be word characters up to the end of the line. Example: "sha1(a.ovf) =
         // ff00" yields filename "a.ovf" and hash "ff00".
         Regex regex = new Regex(
            @"^SHA1\s*\(\s*(.+)\s*\)\s*=\s*(\w+)$", RegexOptions.IgnoreCase);

         Match match = regex.Match(line);
         if (!match.Success) { return false; }

         filename = match.Groups[1].Value;
         hash = match.Groups[2].Value;

         return true;
      }

      #endregion

      /// <returns>
      ///    A dictionary filled from the manifest file. Key is filename as
      ///    is (that is without url encoding), value is the SHA1 hash.
      /// </returns>
      private static Dictionary<string, string> ParseManifest(
         Stream manifestStream) {
         using (StreamReader reader = new StreamReader(manifestStream)) {
            Dictionary<string, string> mfs = new Dictionary<string, string>();

            string line;

            int lineNum = 0;
            while ((line = reader.ReadLine()) != null) {
               lineNum++;

               // The count includes blank lines, so a manifest of more than 1000 lines fails even
               // if most of them are empty.
               if (lineNum > 1000) {
                  string msg1 = Resource.GetString("vpxClient.OvfManifest.ManifestTooLarge");
                  throw new InvalidDataException(msg1);
               }

               line = line.Trim();
               if (line == string.Empty) { continue; }

               string filename;
               string hash;
               if (ParseLine(line, out filename, out hash)) {
                  // A file listed twice keeps the hash from its last line.
                  mfs[filename] = hash;
               } else {
                  #pragma warning disable 642
                  string msg
                     = Resource.GetString("vpxClient.OvfManifest.InvalidManifestLine");
                  #pragma warning restore 642
                  // Any non-blank line that is not a SHA1 entry makes the whole manifest invalid;
                  // the message reports its one-based line number.
                  throw new InvalidDataException(
                     string.Format(msg, lineNum, line));
               }
            }

            return mfs;
         }
      }

      /// <param name="hashes">Key = filename, value = hash.</param>
      public OvfManifest(Dictionary<string, string> hashes) {
         mFileHashes = hashes;
      }

      /// <summary>
      ///    Constructor that reads the manifest from the specified stream.
      /// </summary>
      public OvfManifest(Stream manifestStream) {

	   // Cannot reset streams to origin, so cache all manifest bytes
	  byte[] bytes = StreamUtils.GetBytes(manifestStream);

	  // Parsing reads from a MemoryStream over the buffered bytes, so the same bytes remain
	  // available for hashing the manifest itself.
	  mFileHashes = ParseManifest(new MemoryStream(bytes));
	  // Kept as the raw SHA1 digest bytes, not as a hex string.
	  mHash = Sha1Utils.HashBytes(bytes);
      }

      /// <param name="filename">Filename to check, as is in the descriptor.</param>
      public void CheckHash(string filename, string expectedHash) {
         // Skip unlisted files
         if (!mFileHashes.ContainsKey(filename)) { return; }

         // The comparison ignores case, so an upper-case hex hash in the manifest matches a
         // lower-case computed one; a null expectedHash counts as a mismatch and throws.
         if (!Sha1Utils.CheckHash(mFileHashes[filename], expectedHash)) {
            string msg = Resource.GetString("vpxClient.OvfManifest.CheckFailed");
            throw new InvalidDataException(string.Format(msg, filename));
         }
      }

      public override string ToString() {
         StringBuilder b = new StringBuilder();
         // The line order follows the dictionary's enumeration, not necessarily the order of the
         // original manifest.
         foreach (KeyValuePair<string, string> item in mFileHashes) {
            b.AppendLine(CreateLine(item.Key, item.Value));
         }

         return b.ToString();
      }
   }
}
