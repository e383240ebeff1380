/*
 * Builds an OVA archive in stages. WriteFirstOvf takes the file order from the parsed descriptor.
 * Each disk goes through BeginWriteFile and EndWriteFile into a private temporary folder and is
 * hashed on the way. WriteFinalOvf keeps the descriptor bytes and their hash. WriteManifest then
 * packs everything into the archive and removes the folder. WriteManifest reads mOvf and every
 * disk hash, so it must come after WriteFinalOvf and after each EndWriteFile.
 */
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Vmomi;
using VpxClient.Ovf.Import;

namespace VpxClient.Ovf.Export
{
   /// <summary>
   /// Writes an export as one archive (name.ova): the descriptor first, then the manifest, then
   /// the files in the order the descriptor lists them. The files are downloaded into a folder of
   /// their own first, and the archive is put together when the manifest is written.
   /// </summary>
   public class OvaWriter : AbstractOvfWriter
   {
      private string mTempDirectory;
      private List<string> mFileOrder = new List<string>();
      private byte[] mOvf;
      private Stream mFile;
      private SHA1 mHasher;

      public OvaWriter(ManagedEntity managedEntity, string name, string directory)
         : base(managedEntity, name, directory)
      {
         // A random name under the temp path; the folder itself is created only when the first
         // file is written.
         mTempDirectory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
      }

      public override void WriteFirstOvf(OvfParser ovfParser)
      {
         mFileOrder = ovfParser.GetAllFilePaths();
      }

      public override void WriteFinalOvf(string ovfDescriptor)
      {
         // UTF-8 without a byte-order mark, so the hash covers exactly the bytes later stored in
         // the archive.
         mOvf = new UTF8Encoding(false).GetBytes(ovfDescriptor);
         mHashMap[OvfExportUtils.GetOvfFileName(mName)] = Sha1Utils.ToHexString(Sha1Utils.HashBytes(mOvf));
      }

      public override void WriteManifest()
      {
         byte[] manifest = Encoding.ASCII.GetBytes(new OvfManifest(mHashMap).ToString());
         string path = OvfExportUtils.GetOvaFilePath(mDirectory, mName);
         // The path is recorded before the file is created, so it is already listed even if
         // writing fails partway.
         mPathsToDelete.Add(path);
         using (Stream ova = File.Create(path))
         {
            WriteEntry(ova, OvfExportUtils.GetOvfFileName(mName), new MemoryStream(mOvf), mOvf.Length);
            WriteEntry(ova, OvfExportUtils.GetManifestFileName(mName), new MemoryStream(manifest), manifest.Length);
            foreach (string fileName in mFileOrder)
            {
               string file = Path.Combine(mTempDirectory, fileName);
               // Listed files that were never downloaded are skipped; they get no entry and have
               // no hash in the manifest.
               if (File.Exists(file))
               {
                  using (Stream input = File.OpenRead(file))
                  {
                     WriteEntry(ova, fileName, input, input.Length);
                  }
               }
            }
            // The archive ends with two empty blocks.
            ova.Write(new byte[OvaHeaderBlock.BlockSize * 2], 0, OvaHeaderBlock.BlockSize * 2);
         }
         // Runs only after the archive stream is closed, because the entries were copied from this
         // folder.
         DeleteTempDirectory();
      }

      public override Stream BeginWriteFile(string diskName, out string fileNameForProgress)
      {
         Directory.CreateDirectory(mTempDirectory);
         string path = Path.Combine(mTempDirectory, diskName);
         // Progress names the archive being built, not the temporary disk file.
         fileNameForProgress = OvfExportUtils.GetOvaFilePath(mDirectory, mName);
         mHasher = SHA1.Create();
         // Every byte written passes through SHA-1, so the disk's hash is ready without reading
         // the file again.
         mFile = new CryptoStream(File.Create(path), mHasher, CryptoStreamMode.Write);
         return mFile;
      }

      public override void EndWriteFile(string diskName)
      {
         // Closing the CryptoStream flushes its final block, and mHasher.Hash is complete only
         // after that.
         mFile.Close();
         mFile = null;
         mHashMap[diskName] = Sha1Utils.ToHexString(mHasher.Hash);
      }

      protected override List<string> CollectFiles()
      {
         return OvfExportUtils.GetOvaFiles(mDirectory, mName);
      }

      public override void Abort()
      {
         DeleteTempDirectory();
         base.Abort();
      }

      public override void Dispose()
      {
         // Closes a disk file left open when a download stops before EndWriteFile.
         if (mFile != null)
         {
            mFile.Close();
            mFile = null;
         }
      }

      /// <summary>
      /// One entry of the archive: its header block, its bytes, and padding to a whole block.
      /// </summary>
      private static void WriteEntry(Stream ova, string name, Stream content, long length)
      {
         new OvaHeaderBlock(name, length).Write(ova);
         content.CopyTo(ova);
         // If BlockSize is 512, a 1300-byte file leaves rest 276 and gets 236 zero bytes. A length
         // that fills whole blocks gets no padding.
         int rest = (int)(length % OvaHeaderBlock.BlockSize);
         if (rest != 0)
         {
            ova.Write(new byte[OvaHeaderBlock.BlockSize - rest], 0, OvaHeaderBlock.BlockSize - rest);
         }
      }

      private void DeleteTempDirectory()
      {
         try
         {
            if (Directory.Exists(mTempDirectory))
            {
               Directory.Delete(mTempDirectory, true);
            }
         }
         catch (IOException)
         {
         }
      }
   }
}
