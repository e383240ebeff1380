using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Vmomi;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.Ovf.Export
{
   /// <summary>
   /// An abstract class for outputting ovf using an lro
   /// </summary>
   public abstract class AbstractOvfWriter : IDisposable
   {
      /// <summary>
      /// The entity to write an ovf from
      /// </summary>
      protected ManagedEntity mManagedEntity;

      /// <summary>
      /// The display name of the entity (if available)
      /// </summary>
      protected string mName;

      /// <summary>
      /// Directory to write files under
      /// </summary>
      protected string mDirectory;

      /// <summary>
      /// The paths that where created and can be deleted
      /// in case of cancellation or error.
      /// </summary>
      protected List<string> mPathsToDelete;

      /// <summary>
      /// The hash values for the written files
      /// </summary>
      protected Dictionary<string, string> mHashMap;

      /// <summary>
      /// Dispose 
      /// </summary>
      public abstract void Dispose();
     
      /// <summary>
      /// Write first envelope and temp ovf
      /// </summary>
      /// <param name="ovfParser">The ovfParser which generated temp ovf</param>
      public abstract void WriteFirstOvf(OvfParser ovfParser);

      /// <summary>
      /// Write the final ovf
      /// </summary>
      /// <param name="ovfDescriptor">The final ovf</param>
      public abstract void WriteFinalOvf(string ovfDescriptor);

      /// <summary>
      /// Write a manifest
      /// </summary>
      public abstract void WriteManifest();

      /// <summary>
      /// Get the stream for writing a disk file
      /// </summary>
      /// <param name="diskName">The name of the file to write to</param>
      /// <param name="fileNameForProgress">Complete filename for progress report</param>
      /// <returns>A stream that can receive the files contents</returns>
      public abstract Stream BeginWriteFile(string diskName, out string fileNameForProgress);

      /// <summary>
      /// Call when done writing file
      /// </summary>
      /// <param name="diskName">The name of the file to write to</param>
      public abstract void EndWriteFile(string diskName);

      /// <summary>
      /// Collect files generated so that they can be removed
      /// before overwriting existing files.
      /// </summary>
      /// <returns>A list of files that were generated in a previous pass.</returns>
      protected abstract List<string> CollectFiles();

      /// <summary>
      /// The Hash values for the written files
      /// </summary>
      public Dictionary<string, string> HashMap 
      {
         get { return mHashMap; } 
      }

      /// <summary>
      /// Constructor
      /// </summary>
      /// <param name="managedEntity">The entity to copy an ovf from</param>
      /// <param name="name">The name of the entity (may be null)</param>
      /// <param name="directory">Path to the location to store the ovf files</param>
      protected AbstractOvfWriter(ManagedEntity managedEntity, string name, string directory)
      {
         // Name may be null, so any use of mName must tolerate that.
         mManagedEntity = managedEntity;
         mName = name;
         mDirectory = directory;
         mHashMap = new Dictionary<string, string>();
         mPathsToDelete = new List<string>();
      }

      /// <summary>
      /// Cancel operation by removing directories and files
      /// written.
      /// </summary>
      public virtual void Abort()
      {
         // Reverse the order so that contents are removed before their directories
         mPathsToDelete.Reverse();
         // Every failure is swallowed so one locked or missing path does not stop the remaining
         // cleanup.
         foreach (string path in mPathsToDelete)
         {
            try
            {
               if (File.Exists(path))
               {
                  File.Delete(path);
               }
               else if (Directory.Exists(path))
               {
                  // Only remove directory if empty.
                  Directory.Delete(path, false);
               }
            }
            catch { }
         }
      }

      /// <summary>
      /// Check to see if the directory exists, if not
      /// add the path to the tracked paths and create it.
      /// If the directory exists, see if any ovf files exist, if so, 
      /// try to delete them to be replaced.
      /// </summary>
      /// <param name="error">The error message if any; otherwise, undefined.</param>
      /// <returns>true if the directory is available for writing</returns>
      public bool PrepareDirectory(out string error)
      {
         error = null;
         // Only a directory created here is tracked for deletion; an existing directory is never
         // removed on abort.
         if (!Directory.Exists(mDirectory))
         {
            // CreateDirectory exceptions are not caught here and propagate to the caller, unlike
            // the delete errors below.
            Directory.CreateDirectory(mDirectory);
            mPathsToDelete.Add(mDirectory);
         }
         else
         {
            // Files from a previous pass are removed first so new output does not mix with stale
            // files.
            List<string> paths = CollectFiles();
            try
            { 
               // The first failed delete stops the loop, so earlier files stay deleted and later
               // ones remain.
               foreach (string path in paths)
               {
                  // For instance .vmdk files may not exist, so avoid crashing here.
                  if (File.Exists(path))
                  {
                     File.Delete(path);
                  }
               }
            }
            catch (Exception ex)
            {
               String errorFormat = Resource.GetString("vpxClient.ExportAppliance.DeleteError");
               // The localized format receives the exception message as its only argument.
               error = String.Format(errorFormat, ex.Message);
               return false;
            }
         }
         return true;
      }
      
      /// <summary>
      /// Format a progress message to display in the LRO monitor
      /// </summary>
      /// <param name="currentItem">The current item being processed</param>
      /// <param name="totalItems">The total number of items to process</param>
      /// <param name="path">The path from which this file is being exported</param>
      /// <returns>A formated progress message</returns>
      public virtual string GetProgressDescription(int currentItem, int totalItems, string path)
      {
         // The localized format takes the current item, the total and the path as arguments 0, 1
         // and 2.
         return String.Format(Resource.GetString("vpxClient.ExportBackgroundWork.Progress"),
                              currentItem,  totalItems,  path);
      }
   }
}
