using System.Collections.Generic;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClient.VMConfig;

namespace VpxClient.Voe
{
   public static class StorageHelper
   {
      ///<summary>
      /// Find the datastore with the most free space from the list of datastore summary infos
      ///</summary>
      public static DSInfo GetDatastoreWithMostFreeSpace(List<DSInfo> dsList)
      {
         DSInfo largestDS = null;
         long largestFreeSpace = long.MinValue;
         foreach (DSInfo dsInfo in dsList)
         {
            if (dsInfo.FreeSpace > largestFreeSpace)
            {
               largestFreeSpace = dsInfo.FreeSpace;
               largestDS = dsInfo;
            }
         }
         return largestDS;
      }

      /// <summary>
      /// Greedy placement: each VM, in list order, goes to the datastore with the most free space
      /// left. Example: datastores A=100 and B=80 with VMs of 50, 40 and 30 give A, B, A, leaving
      /// A=20 and B=40. dsList must not be empty.
      /// </summary>
      public static void MapVMsToDatastores(
         Vmomi.OvfManager.ResourceMapArray resourceMapping, List<VMInfo> vmList, List<DSInfo> dsList)
      {
         foreach (VMInfo sourcePair in vmList)
         {
            DSInfo dsInfo = GetDatastoreWithMostFreeSpace(dsList);
            // This changes the caller's DSInfo objects, and free space may go below zero, since
            // nothing here checks for it.
            dsInfo.FreeSpace -= sourcePair.Size;
            Vmomi.OvfManager.ResourceMap resourceMap = new Vmomi.OvfManager.ResourceMap();
            // This is null if the entity is not a Datastore.
            resourceMap.Datastore = dsInfo.StorageSummaryInfo.Entity as Vmomi.Datastore;
            // Since the 'Source' is dependent on the archive we load in, we grab the name of
            // the virtual machine to match the 'Source' naming.
            resourceMap.Source = sourcePair.Source;
            resourceMapping.Append(resourceMap);
         }
      }

      /// <summary>
      /// Same placement as above, but for a clone, keyed by the source entity instead of its name.
      /// </summary>
      public static void MapVMsToDatastores(
         Vmomi.VApp.CloneSpec.ResourceMapArray resourceMapping, List<VMInfo> vmList, List<DSInfo> dsList)
      {
         foreach (VMInfo sourcePair in vmList)
         {
            DSInfo dsInfo = GetDatastoreWithMostFreeSpace(dsList);
            dsInfo.FreeSpace -= sourcePair.Size;
            Vmomi.VApp.CloneSpec.ResourceMap resourceMap = new Vmomi.VApp.CloneSpec.ResourceMap();
            resourceMap.Location = dsInfo.StorageSummaryInfo.Entity as Vmomi.Datastore;
            resourceMap.Source = sourcePair.SourceEntity;
            resourceMapping.Append(resourceMap);
         }
      }
   }

   // The DSInfo class performs the job of pairing a StorageSummaryInfo with the discovered
   // free space.  Allows us to transport them around together in a list and update the 
   // free space field.
   public class DSInfo
   {
      private long mFreeSpace;
      public long FreeSpace
      {
         get { return mFreeSpace; }
         set { mFreeSpace = value; }
      }

      private StorageSummaryInfo mStorageSummaryInfo;
      public StorageSummaryInfo StorageSummaryInfo
      {
         get { return mStorageSummaryInfo; }
      }

      public DSInfo(StorageSummaryInfo storageSummaryInfo, long freeSpace)
      {
         mFreeSpace = freeSpace;
         mStorageSummaryInfo = storageSummaryInfo;
      }
   }

   // The VMInfo class performs the job of pairing a virtual machine hint with the approximate size
   // of the virtual machine.  Allows us to transport them around together in a list and sort
   // them easily based on the size of the virtual machine.  
   public class VMInfo
   {
      private long mSize;
      public long Size { get { return mSize; } }

      // Used for importing OVFs
      private string mSource;
      public string Source { get { return mSource; } }

      // Used for cloning VApp
      private Vmomi.ManagedEntity mSourceEntity;
      public Vmomi.ManagedEntity SourceEntity { get { return mSourceEntity; } }

      /// <summary>
      /// Only one of Source and SourceEntity is set, depending on the constructor used.
      /// </summary>
      public VMInfo(string source, long size)
      {
         mSource = source;
         mSize = size;
      }

      public VMInfo(Vmomi.ManagedEntity sourceEntity, long size)
      {
         mSourceEntity = sourceEntity;
         mSize = size;
      }
   }

   // The VMSizeComparator takes two VMInfo sizes and compares them based on their sizes.
   public class VMSizeComparator: IComparer<VMInfo>
   {
      public int Compare(VMInfo vm1, VMInfo vm2)
      {
         // Sort in decreasing order
         if (vm1.Size < vm2.Size)
         {
            return 1;
         }
         else if (vm1.Size > vm2.Size)
         {
            return -1;
         }

         // Equal sizes compare as equal. List.Sort is not stable, so VMs of the same size may come
         // out in any order.
         return 0;
      }
   }
}
