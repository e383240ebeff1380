/*
 * Helpers for hard disk setup: one decides whether a LUN, passed as an untyped object, exceeds a
 * fixed capacity limit, and the other reads a datastore's VMFS major version, returning -1 when it
 * can't be found.
 */
using VpxClient.Common;


namespace VpxClient.VMConfig.HWzInternals.HardDisk
{
   internal class Utilities
   {
      public class RDMMapping
      {
         public static bool Is2TBPlusLun(object targetLunInfo)
         {
            // `as` gives null both for a null argument and for an object of any other type, so
            // both cases return false.
            VirtualDiskBuilder.TargetLunInfo targetLun = targetLunInfo as VirtualDiskBuilder.TargetLunInfo;

            if(targetLun == null)
            {
               return false;
            }

            // The comparison is strictly greater than, so a LUN of exactly this capacity returns
            // false.
            return targetLun.Capacity > 2199023255552m;
         }
      }

      public class Datastores
      {
         public const int VMFS_MAJOR_VERSION_UNKNOWN = -1;
         public const int VMFS_MAJOR_VERSION_3 = 3;
         public const int VMFS_MAJOR_VERSION_5 = 5;

         public static int GetDatastoreMajorVMFSVersion(Vmomi.Datastore datastore)
         {
            if(datastore == null)
            {
               return VMFS_MAJOR_VERSION_UNKNOWN;
            }

            // Get the datastore information.
            Vmomi.Datastore.Info datastoreInfo = VpxClient.Common.UiCommands.Datastore.GetDatastoreInfo(datastore);

            // Only VMFS datastore info carries a volume, so any other info type, or none, falls
            // through to unknown.
            if(datastoreInfo != null && datastoreInfo is Vmomi.Host.VmfsDatastoreInfo)
            {
               // Get the VMFS volume stored in this datastore.
               Vmomi.Host.VmfsVolume vmfsVolume = ((Vmomi.Host.VmfsDatastoreInfo)datastoreInfo).Vmfs;

               if(vmfsVolume != null)
               {
                  return vmfsVolume.MajorVersion;
               }
            }
            return VMFS_MAJOR_VERSION_UNKNOWN;
         }
      }
   }
}
