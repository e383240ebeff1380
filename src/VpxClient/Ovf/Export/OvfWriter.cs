using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Vmomi;

namespace VpxClient.Ovf.Export
{
   /// <summary>
   /// Writes an export as a folder of files: the descriptor (name.ovf), the manifest (name.mf)
   /// and the disk and other files beside them.
   /// </summary>
   public class OvfWriter : AbstractOvfWriter
   {
      private Stream mFile;
      private SHA1 mHasher;

      public OvfWriter(ManagedEntity managedEntity, string name, string directory)
         : base(managedEntity, name, directory)
      {
      }

      public override void WriteFirstOvf(OvfParser ovfParser)
      {
         WriteFinalOvf(ovfParser.ToString());
      }

      public override void WriteFinalOvf(string ovfDescriptor)
      {
         WriteText(OvfExportUtils.GetOvfFileName(mName), ovfDescriptor);
      }

      public override void WriteManifest()
      {
         WriteText(OvfExportUtils.GetManifestFileName(mName), new OvfManifest(mHashMap).ToString());
      }

      public override Stream BeginWriteFile(string diskName, out string fileNameForProgress)
      {
         string path = Path.Combine(mDirectory, diskName);
         mPathsToDelete.Add(path);
         fileNameForProgress = path;
         mHasher = SHA1.Create();
         mFile = new CryptoStream(File.Create(path), mHasher, CryptoStreamMode.Write);
         return mFile;
      }

      public override void EndWriteFile(string diskName)
      {
         mFile.Close();
         mFile = null;
         mHashMap[diskName] = Sha1Utils.ToHexString(mHasher.Hash);
      }

      protected override List<string> CollectFiles()
      {
         return OvfExportUtils.GetOvfFiles(mDirectory, mName);
      }

      public override void Dispose()
      {
         if (mFile != null)
         {
            mFile.Close();
            mFile = null;
         }
      }

      /// <summary>
      /// Writes a text file of the package (UTF-8) and keeps its hash for the manifest, which
      /// lists every file but itself.
      /// </summary>
      private void WriteText(string fileName, string text)
      {
         string path = Path.Combine(mDirectory, fileName);
         if (!mPathsToDelete.Contains(path))
         {
            mPathsToDelete.Add(path);
         }
         byte[] bytes = new UTF8Encoding(false).GetBytes(text);
         File.WriteAllBytes(path, bytes);
         if (fileName != OvfExportUtils.GetManifestFileName(mName))
         {
            mHashMap[fileName] = Sha1Utils.ToHexString(Sha1Utils.HashBytes(bytes));
         }
      }
   }
}
