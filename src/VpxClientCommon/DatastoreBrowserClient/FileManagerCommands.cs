using System;
using Vmomi;
using VmomiSupport;

namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// The file operations of the datastore browser, run by the server's file manager (plain files
   /// and folders) or its virtual disk manager (disks, whose descriptor and extents go together).
   /// Each reports the folders it changed through the clipboard once its task has ended.
   /// </summary>
   public static class FileManagerCommands
   {
      /// <summary>
      /// Copies (LibraryOp, Copy) or moves (Cut) the entry at sourcePath of sourceDc to destPath of
      /// destDc; an entry already at destPath is replaced only with force. Returns the task.
      /// </summary>
      public static Task CopyItem(VcService service, Datacenter sourceDc, string sourcePath, Datacenter destDc,
                                  string destPath, bool force, DatastoreBrowserClipboard.ItemType type,
                                  DatastoreBrowserClipboard.OperationType operation, DatastoreBrowserClipboard clipboard)
      {
         bool move = operation == DatastoreBrowserClipboard.OperationType.Cut;
         Task task;
         if (type == DatastoreBrowserClipboard.ItemType.VM_DISK)
         {
            VirtualDiskManager vdm = service.ServiceInstanceContent.VirtualDiskManager;
            task = move ? vdm.MoveVirtualDisk(sourcePath, sourceDc, destPath, destDc, force)
                        : vdm.CopyVirtualDisk(sourcePath, sourceDc, destPath, destDc, force);
         }
         else
         {
            FileManager fm = service.ServiceInstanceContent.FileManager;
            task = move ? fm.MoveDatastoreFile(sourcePath, sourceDc, destPath, destDc, force)
                        : fm.CopyDatastoreFile(sourcePath, sourceDc, destPath, destDc, force);
         }
         string name;
         string sourceFolder = DatastorePath.Split(sourcePath, out name);
         string destFolder = DatastorePath.Split(destPath, out name);
         Watch(task, clipboard, move ? new string[] { destFolder, sourceFolder } : new string[] { destFolder });
         return task;
      }

      /// <summary>
      /// Deletes the entry (a folder with all it holds). Returns the task.
      /// </summary>
      public static Task DeleteItem(VcService service, Datacenter dc, string path, DatastoreBrowserClipboard.ItemType type,
                                    DatastoreBrowserClipboard clipboard)
      {
         Task task = type == DatastoreBrowserClipboard.ItemType.VM_DISK
            ? service.ServiceInstanceContent.VirtualDiskManager.DeleteVirtualDisk(path, dc)
            : service.ServiceInstanceContent.FileManager.DeleteDatastoreFile(path, dc);
         string name;
         Watch(task, clipboard, new string[] { DatastorePath.Split(path, out name) });
         return task;
      }

      /// <summary>
      /// Makes the folder; its parent must be there.
      /// </summary>
      public static void MakeDirectory(VcService service, Datacenter dc, string path, DatastoreBrowserClipboard clipboard)
      {
         service.ServiceInstanceContent.FileManager.MakeDirectory(path, dc, false);
         string name;
         if (clipboard != null)
         {
            clipboard.NotifyFolderChanged(DatastorePath.Split(path, out name));
         }
      }

      private static void Watch(Task task, DatastoreBrowserClipboard clipboard, string[] folders)
      {
         TaskMonitor.Watch(task, delegate(TaskMonitor tm)
         {
            if (clipboard != null)
            {
               foreach (string folder in folders)
               {
                  clipboard.NotifyFolderChanged(folder);
               }
            }
         }, TaskMonitor.Options.None);
      }
   }
}
