/*
 * Reads an OVF package from the local disk. The constructor splits the descriptor path into its
 * parent directory and file name, and builds the certificate and manifest names by swapping the
 * descriptor's extension for EXT_CERT and EXT_MF. The Open methods resolve names against that
 * directory and return read-only streams that the caller must dispose. A missing certificate or
 * manifest gives null. OpenFile sends a relative reference to the descriptor's directory, a file
 * URI to the local disk, and any other URI to OpenAbsoluteWebFile with no query and no headers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using EvteTo.Vim;

namespace VpxClient.Ovf.Import
{
   public class OvfFileReader : OvfReader
   {
      #region Private data members

      // Full path to the parent directory of the OVF file.
      private string mAbsolutePathPrefix;

      // Names of the OVF file and its associated files.
      private string mOvfFilename;
      private string mCertificateFilename;
      private string mManifestFilename;

      private string OvfPath {
         get { return GetFullPath(mOvfFilename); }
      }
      private string CertificatePath {
         get { return GetFullPath(mCertificateFilename); }
      }
      private string ManifestPath {
         get { return GetFullPath(mManifestFilename); }
      }

      private FileStream OpenStream(string path)
      {
         // FileShare.Read lets other readers open the same file at the same time but refuses
         // writers while this stream is open.
         return File.Open(path, FileMode.Open, FileAccess.Read, FileShare.Read);
      }

      #endregion

      #region Public methods

      public OvfFileReader(string absoluteOvfPath)
      {
         // Forward slashes are turned into the platform separator so Directory.GetParent and
         // Path.GetFileName split the path correctly, e.g. "C:/vms/a.ovf" gives prefix "C:\vms"
         // and name "a.ovf".
         string fixedPath = absoluteOvfPath.Replace('/', Path.DirectorySeparatorChar);
         mAbsolutePathPrefix = Directory.GetParent(fixedPath).FullName;

         mOvfFilename = Path.GetFileName(fixedPath);
         // Only the last dot is cut, so "disk.v1.ovf" gives prefix "disk.v1"; a name without a dot
         // keeps its whole name as the prefix.
         int index = mOvfFilename.LastIndexOf(".");
         string prefix = index == -1 ? mOvfFilename : mOvfFilename.Substring(0, index);
         mCertificateFilename = prefix + EXT_CERT;
         mManifestFilename = prefix + EXT_MF;
      }

      public override Stream OpenOvfStream()
      {
         return OpenStream(OvfPath);
      }

      public override Stream OpenCertificateStream()
      {
         // Only FileNotFoundException turns into null; a missing directory or an access error
         // still propagates to the caller.
         try {
            return OpenStream(CertificatePath);
         } catch (FileNotFoundException) {
            return null;
         }
      }

      public override Stream OpenManifestStream()
      {
         try {
            return OpenStream(ManifestPath);
         } catch (FileNotFoundException) {
            return null;
         }
      }

      public override Sha1Stream OpenFile(string path, 
                                          long? size,
                                          long? chunkSize, 
                                          string compressionMethod, 
                                          out long length)
      {
         if (!IsPathAbsolute(path)) {
            return OpenRelativeFile(path, size, chunkSize, compressionMethod, out length);
         }
         // An absolute Windows path such as "C:\disks\a.vmdk" parses with the file scheme, so
         // LocalPath gives the same path back.
         Uri uri = new Uri(path);
         if (Uri.UriSchemeFile == uri.Scheme) {
            return OpenAbsoluteFile(uri.LocalPath, size, chunkSize, compressionMethod, out length);
         }
         return OpenAbsoluteWebFile(path, string.Empty, null, size, chunkSize, compressionMethod, out length);
      }

      private Sha1Stream OpenRelativeFile(string path, 
                                          long? size,
                                          long? chunkSize, 
                                          string compressionMethod, 
                                          out long length)
      {
         // Turn reference into absolute path using the directory name of the URL of the OVF descriptor.
         string filepath = Path.Combine(mAbsolutePathPrefix, path);         
         return OpenAbsoluteFile(filepath, size, chunkSize, compressionMethod, out length);
      }

      private Sha1Stream OpenAbsoluteFile(string path, 
                                          long? size,
                                          long? chunkSize, 
                                          string compressionMethod, 
                                          out long length)
      {
         Sha1Stream stream;
         // With a chunk size, the reported length is the declared size, or -1 when no size is
         // given; without one, it is the real length of the opened file.
         if (chunkSize != null) {
            stream = new ChunkingFileStream(path, size, chunkSize.Value);
            length = size ?? -1;
         } else {
            FileStream file = OpenStream(path);
            stream = new BaseSha1Stream(file);
            length = stream.Length;
         }
         // CheckCompression may wrap the stream, so the type test must come after it.
         stream = StreamUtils.CheckCompression(stream, compressionMethod);
         if (stream is ZlibStream) {
            // The size of the decompressed data is unknown.
            length = -1;
         }
         return stream;
      }

      /// <summary>
      /// Used by the path properties above, so relative names always resolve against the
      /// descriptor's directory.
      /// </summary>
      public override string GetFullPath(string path)
      {
         if (IsPathAbsolute(path)) {
            return path;
         }
         return Path.Combine(mAbsolutePathPrefix, path);
      }

      public override string GetOvfFilename()
      {
         return mOvfFilename;
      }
   }

      #endregion
}
