using System.Collections.Generic;
using QuabeVia;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
   /// <summary>
   /// Sends the storage rescans the configuration pages ask for (all adapters, one adapter, the
   /// VMFS volumes) and keeps count of those still running per storage system, so that a page
   /// offers no second rescan while one runs. When the last rescan of a storage system ends,
   /// OnHostRescanComplete is raised with it; a failed rescan shows its fault.
   /// </summary>
   public static class StorageRescanRequestManager
   {
      public delegate void HostRescanCompleteHandler(Vmomi.Host.StorageSystem target);

      /// <summary>
      /// Raised for every storage system, so handlers compare the target with their own.
      /// </summary>
      public static event HostRescanCompleteHandler OnHostRescanComplete;

      private static readonly Dictionary<Vmomi.Host.StorageSystem, int> sPending =
         new Dictionary<Vmomi.Host.StorageSystem, int>();

      public static bool IsRescanInProgress(Vmomi.Host.StorageSystem storageSystem)
      {
         lock (sPending)
         {
            return storageSystem != null && sPending.ContainsKey(storageSystem);
         }
      }

      public static void RescanAllHba(Vmomi.Host.StorageSystem storageSystem)
      {
         Started(storageSystem);
         storageSystem.RescanAllHba(OnRescanDone);
      }

      public static void RescanHba(Vmomi.Host.StorageSystem storageSystem, string hbaDevice)
      {
         Started(storageSystem);
         storageSystem.RescanHba(hbaDevice, OnRescanDone);
      }

      public static void RescanVmfs(Vmomi.Host.StorageSystem storageSystem)
      {
         Started(storageSystem);
         storageSystem.RescanVmfs(OnRescanDone);
      }

      private static void Started(Vmomi.Host.StorageSystem storageSystem)
      {
         lock (sPending)
         {
            int count;
            sPending.TryGetValue(storageSystem, out count);
            sPending[storageSystem] = count + 1;
         }
      }

      private static void OnRescanDone(MethodInvocation mi)
      {
         Vmomi.Host.StorageSystem storageSystem = (Vmomi.Host.StorageSystem)mi.Target;
         bool last;
         lock (sPending)
         {
            int count;
            sPending.TryGetValue(storageSystem, out count);
            last = count <= 1;
            if (last)
            {
               sPending.Remove(storageSystem);
            }
            else
            {
               sPending[storageSystem] = count - 1;
            }
         }

         if (mi.Error != null)
         {
            Dialogs.ShowException(mi.Error);
         }

         if (last && OnHostRescanComplete != null)
         {
            OnHostRescanComplete(storageSystem);
         }
      }
   }
}
