using System;
using System.Collections.Generic;
using QuabeVia;
using Vmomi;
using Vmomi.Dvs;

namespace VpxClient.DVS.DVSWizard.Engine
{
   /// <summary>
   /// Helpers of the switch wizard's configuration: copies of its collections (cloneable values
   /// are cloned, keys shared), the physical adapters a host update changes, and the uplink
   /// order a port group needs to carry iSCSI port binding.
   /// </summary>
   internal static class DVSWizardUtil
   {
      /// <summary>
      /// Puts the entries of source into target; a value that is ICloneable goes in as its clone.
      /// </summary>
      public static void CloneDictionary<TKey, TValue>(Dictionary<TKey, TValue> source, Dictionary<TKey, TValue> target)
      {
         if (source == null || target == null)
         {
            return;
         }
         foreach (KeyValuePair<TKey, TValue> entry in source)
         {
            ICloneable cloneable = entry.Value as ICloneable;
            target[entry.Key] = cloneable != null ? (TValue)cloneable.Clone() : entry.Value;
         }
      }

      /// <summary>
      /// Appends the items of source to target; an item that is ICloneable goes in as its clone.
      /// </summary>
      public static void CloneList<T>(List<T> source, List<T> target)
      {
         if (source == null || target == null)
         {
            return;
         }
         foreach (T item in source)
         {
            ICloneable cloneable = item as ICloneable;
            target.Add(cloneable != null ? (T)cloneable.Clone() : item);
         }
      }

      /// <summary>
      /// The physical adapters whose switch the host update changes (added, moved, removed),
      /// each once; empty for no update.
      /// </summary>
      public static StringArray GetMergedPnicUpdateArray(DvsWizardConfiguration.HostUpdateInfo hostUpdateInfo)
      {
         StringArray pnics = new StringArray();
         if (hostUpdateInfo == null)
         {
            return pnics;
         }
         List<string> devices = new List<string>(hostUpdateInfo.PnicsToAdd.Keys);
         devices.AddRange(hostUpdateInfo.PnicsToUpdate.Keys);
         devices.AddRange(hostUpdateInfo.PnicsToRemove);
         foreach (string device in devices)
         {
            if (!string.IsNullOrEmpty(device) && !pnics.Contains(device))
            {
               pnics.Append(device);
            }
         }
         return pnics;
      }

      public static bool IsEmptyUplinkPolicy(StringArray uplinks)
      {
         return uplinks == null || uplinks.Count == 0;
      }

      /// <summary>
      /// Whether a port group of this default port setting can carry an iSCSI bound adapter: its
      /// teaming names exactly one uplink, active or standby. Null when the setting gives no
      /// uplink order to tell by.
      /// </summary>
      public static bool? IsIscsiPortBindingPolicyCompatible(DistributedVirtualPort.Setting setting)
      {
         EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy policy = setting as EvtetoDistributedVirtualSwitch.EvtetoPortConfigPolicy;
         if (policy == null || policy.UplinkTeamingPolicy == null || policy.UplinkTeamingPolicy.UplinkPortOrder == null)
         {
            return null;
         }
         EvtetoDistributedVirtualSwitch.UplinkPortOrderPolicy order = policy.UplinkTeamingPolicy.UplinkPortOrder;
         int active = IsEmptyUplinkPolicy(order.ActiveUplinkPort) ? 0 : order.ActiveUplinkPort.Count;
         int standby = IsEmptyUplinkPolicy(order.StandbyUplinkPort) ? 0 : order.StandbyUplinkPort.Count;
         return active + standby == 1;
      }
   }
}
